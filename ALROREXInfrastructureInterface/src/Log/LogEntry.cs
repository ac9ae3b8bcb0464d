/*
 * Holds one log message as public fields; priority defaults to Information, session and details to
 * empty, while time, session and parent entry stay internal.
 */
using System;

namespace ALROREX.Infrastructure.Interface.Log
{
    [System.Diagnostics.DebuggerStepThrough]
    public class LogEntry
    {
        internal DateTime Time;
        public LogCategory Category;
        public LogEntryPriority Priority = LogEntryPriority.Information;
        public int UserPriority;
        internal LogEntry ParentLogEntry;
        internal string Session = "";
        public string Title;
        public string Details = "";
    }
}
