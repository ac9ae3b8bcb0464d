/*
 * A window whose constructor builds one million eight-digit codes and passes them to Test, which
 * finds the largest four-digit tail the way the helper scans the database. SyncAutoCode builds the
 * next prefixed code from a query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;

namespace StringAuto
{
	/// <summary>
	/// Window1.xaml 的交互逻辑
	/// </summary>
	public partial class Window1 : Window
	{
		public Window1()
		{
			InitializeComponent();
			List<string> codes = new List<string>();
			for (int i = 0; i < 1000000; i++)
			{
				codes.Add(i.ToString("00000000"));
			}
			Test(codes.ToArray());
		}

		private void Test(string[] ss)
		{
			long max = 0L;
			foreach (string code  in ss)
			{
				long number;
				if (!string.IsNullOrEmpty(code) && code.Length - 4 > 0 && long.TryParse(code.Substring(code.Length - 4), out number) && (max < number))
				{
					max = number;
				}
			}
		}

		public string SyncAutoCode(IQueryable<Entity> query, Func<Entity, string> field, string startwith, int nLenghtExt)
		{
			Expression<Func<Entity, bool>> CheckAutoCode;
			int nCount;
			int nLenght = startwith.Length + nLenghtExt;
			string result;
			CheckAutoCode = e => !string.IsNullOrEmpty(field(e)) && field(e).StartsWith(startwith) && field(e).Length == nLenght;
			try
			{
				// If no code matches, nCount is 0, so "INV" with nLenghtExt 3 yields "INV001". Any
				// exception returns an empty string.
				if (query.Where(CheckAutoCode).Count() == 0)
				{
					nCount = 0;
				}
				else
				{
					nCount = (from e in query.Where(CheckAutoCode) select int.Parse(e.Code.Substring(e.Code.Length - nLenghtExt))).Max();
				}
				result = string.Format("{0}{1}", startwith, (nCount + 1).ToString(new string('0', nLenghtExt)));
			}
			catch
			{
				result = string.Empty;
			}
			return result;
		}
	}
}
