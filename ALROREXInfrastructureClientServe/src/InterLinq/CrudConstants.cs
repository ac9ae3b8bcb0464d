using System;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
    /// <summary>
    /// Contains constant values relevant for CRUD operations.
    /// </summary>
    public static class CrudConstants
    {
        /// <summary>
        /// Sets the threshold for a query result before WCF throws a warning.
        /// </summary>
        public const long WarningWCFSizeThreshold = 1048576;

        /// <summary>
        /// Throw Exception if unhancled exception is raised
        /// </summary>
        public const bool ThrowExceptionByDefault = false;
    }
}
