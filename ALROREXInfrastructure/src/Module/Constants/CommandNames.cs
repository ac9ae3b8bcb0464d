/*
 * Defines string keys for three system log commands: the memory viewer, the local database viewer
 * and the filter manager.
 */
namespace ALROREX.Infrastructure.Module.Constants
{
    /// <summary>
    /// These are const fields, so their values are copied into calling assemblies at compile time,
    /// and changing one means rebuilding those callers.
    /// </summary>
    public class CommandNames
    {
        /// <summary>
        /// 系统日志内存查看器. 
        /// </summary>
        public const string SystemLogMemoryViewer = "c_System_Log_MemoryViewer";

        /// <summary>
        /// 系统日志本地数据库查看器. 
        /// </summary>
        public const string SystemLogLocalDatabaseViewer = "c_System_Log_LocalDatabaseViewer";

        /// <summary>
        /// 系安日志过滤器
        /// </summary>
        public const string SystemLogFilterManager = "c_System_Log_FilterManager";
    }
}
