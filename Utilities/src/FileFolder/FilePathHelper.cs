/*
 * Gives the current application domain's base directory as a static property.
 */
using System;

namespace Utilities.FileFolder
{
    public static class FilePathHelper
    {
        public static string ExeDirectory { get { return AppDomain.CurrentDomain.BaseDirectory; } }

    }
}
