using System;
using System.IO;

namespace ALROREX.Infrastructure.Module.Utilities.General
{
	/// <summary>
	/// Resolves paths against the application base directory, not the current working directory.
	/// </summary>
	public static class PathHelper
	{
		#region AppDirectory 的摘要
		/// <summary>
		/// The file excution path
		/// </summary>
		public static String AppDirectory
		{
			get 
			{
				return AppDomain.CurrentDomain.BaseDirectory;
			}
		}
		#endregion

		#region create FullPath 的摘要
		/// <summary>
		/// create full path
		/// </summary>
		/// <param name="relativePath">file relative path</param>
		/// <returns>file full path</returns>
		public static string CreateFullPath(string relativePath)
		{
			// If relativePath is rooted, Path.Combine returns it unchanged.
			return Path.Combine(AppDirectory, relativePath);
		}
		#endregion
	}
}
