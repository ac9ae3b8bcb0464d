/*
 * Computes the next sequential code for an entity table by reading every stored code from the
 * configured SQL Server database, taking the last few characters of each as a number, and adding
 * one to the largest. GetNewCode calls GetMaxNumAtEndTheStringInDB, optionally with a filter, and
 * zero-pads the sum.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;

namespace StringAuto
{
	public static class StringAutoHelper
	{
		public static long GetMaxNumAtEndTheStringInDB<TEntity>(Func<TEntity, string> fieldName, Expression<Func<TEntity, bool>> filter = null, int len = 4) where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
		{
			long result = 0L;
			try
			{
				using (DataContext db = new DataContext(DBMLHelper.DataConfigurations.SQLServerAddress))
				{
					if (filter == null)
					{
						foreach (string code  in ((from e in db.GetTable<TEntity>() select fieldName(e))))
						{
							long number;
							// A code counts only if it is at least len characters long and its
							// last len characters parse as a long. With len 4, "INV0042" gives 42,
							// while "AB" and "INV00X2" are skipped. Because result starts at 0,
							// negative tails never win.
							if (!string.IsNullOrEmpty(code) && code.Length - len >= 0 && long.TryParse(code.Substring(code.Length - len), out number) && (result < number))
							{
								result = number;
							}
						}
					}
					else
					{
						foreach (string code  in ((from e in db.GetTable<TEntity>().Where(filter) select fieldName(e))))
						{
							long number;
							if (!string.IsNullOrEmpty(code) && code.Length - len >= 0 && long.TryParse(code.Substring(code.Length - len), out number) && (result < number))
							{
								result = number;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Any failure is only written to the console, and the largest value found so far,
				// or 0, is still returned.
				Console.WriteLine(e.Message);
			}
			return result;
		}

		public static string GetNewCode<TEntity>(Func<TEntity, string> fieldName, Expression<Func<TEntity, bool>> filter = null, int digitAuto = 4) where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
		{
			// The custom format pads to digitAuto digits, e.g. max 41 with digitAuto 4 gives "0042";
			// values needing more digits are not truncated.
			return (GetMaxNumAtEndTheStringInDB<TEntity>(fieldName, filter, digitAuto) + 1L).ToString(new string('0', digitAuto));
		}
	}
}
