/*
 * Builds LogEntry objects from title, details, priority and user-priority arguments and hands them
 * to an IAddLogSupport writer, so callers never construct entries themselves. TestAddLog overloads
 * ask the writer's own TestAddLog whether an entry with the given priorities would be logged.
 * AddLog overloads pass the entry to the writer's AddLogAction with false and discard its result.
 * AddLogBlock overloads pass true and return that result as an IDisposable for a using statement.
 * Overloads taking bConditional do nothing when it is false, and the block variants then return a
 * shared do-nothing disposable instead.
 */
using System;
using System.Diagnostics;

namespace ALROREX.Infrastructure.Interface.Log
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these thin wrappers and go straight into
    /// the writer's methods.
    /// </summary>
    [DebuggerStepThrough]
    public static class AddLogExtension
    {
        /// <summary>
        /// Stands in for a real block when a conditional AddLogBlock is skipped, so the caller's
        /// using statement still has something to dispose.
        /// </summary>
        [DebuggerStepThrough]
        private class FakeBlockLog : IDisposable
        {
            #region IDisposable Members
            /// <summary>
            /// Empty because the instance holds no state, so disposing it any number of times has
            /// no effect, which is what lets one instance be shared.
            /// </summary>
            void IDisposable.Dispose()
            {
                
            }
            #endregion
        }

        /// <summary>
        /// One shared instance serves every skipped conditional block, and since Dispose does
        /// nothing, sharing it across callers needs no coordination.
        /// </summary>
        static private readonly FakeBlockLog fakeBlockLog = new FakeBlockLog();
        
        /// <summary>
        /// Probes with a default LogEntry, so the writer judges whatever priority and user priority
        /// a new LogEntry starts with.
        /// </summary>
        public static bool TestAddLog(this IAddLogSupport writer)
        {
            return writer.TestAddLog(new LogEntry());
        }

        /// <summary>
        /// Only Priority is set and UserPriority keeps its LogEntry default; for example,
        /// TestAddLog(p) checks an entry of priority p with the default user priority.
        /// </summary>
        public static bool TestAddLog(this IAddLogSupport writer, LogEntryPriority nPriority)
        {
            return writer.TestAddLog(new LogEntry
                                         {
                                             Priority = nPriority,
                                         });
        }

        /// <summary>
        /// Sets both priority fields, matching what the AddLog and AddLogBlock overloads taking
        /// nUserPriority would send.
        /// </summary>
        public static bool TestAddLog(this IAddLogSupport writer, LogEntryPriority nPriority, int nUserPriority)
        {
            return writer.TestAddLog(new LogEntry
                                         {
                                             Priority = nPriority,
                                             UserPriority = nUserPriority
                                         });
        }

        /// <summary>
        /// The given entry is passed straight through; false marks it as a single entry rather than
        /// the start of a block, and AddLogAction's return value is dropped.
        /// </summary>
        public static void AddLog(this IAddLogSupport writer, LogEntry entry)
        {
            writer.AddLogAction(entry, false);
        }

        /// <summary>
        /// Every field not named in the initializer, here everything but Title, keeps the default
        /// that LogEntry gives it.
        /// </summary>
        public static void AddLog(this IAddLogSupport writer, string sTitle)
        {
            writer.AddLogAction(new LogEntry
            {
                Title = sTitle,
            }, false);
        }

        public static void AddLog(this IAddLogSupport writer, string sTitle, string sDetails)
        {
            writer.AddLogAction(new LogEntry
            {
                Title = sTitle,
                Details = sDetails
            }, false);
        }

        public static void AddLog(this IAddLogSupport writer, string sTitle, LogEntryPriority nPriority)
        {
            writer.AddLogAction(new LogEntry
            {
                Title = sTitle,
                Priority = nPriority
            }, false);
        }

        public static void AddLog(this IAddLogSupport writer, string sTitle, string sDetails, LogEntryPriority nPriority)
        {
            writer.AddLogAction(new LogEntry
            {
                Title = sTitle,
                Details = sDetails,
                Priority = nPriority
            }, false);
        }

        /// <summary>
        /// Fullest of the plain overloads; each shorter one is this call with fewer initializer
        /// fields.
        /// </summary>
        public static void AddLog(this IAddLogSupport writer, string sTitle, string sDetails, LogEntryPriority nPriority, int nUserPriority)
        {
            writer.AddLogAction(new LogEntry
            {
                Title = sTitle,
                Details = sDetails,
                Priority = nPriority,
                UserPriority = nUserPriority
            }, false);
        }

        /// <summary>
        /// The caller evaluates all arguments before this check, so a false bConditional skips only
        /// the writer call, not the work of computing the entry.
        /// </summary>
        public static void AddLog(this IAddLogSupport writer, bool bConditional, LogEntry entry)
        {
            if (bConditional)
                writer.AddLogAction(entry, false);
        }

        /// <summary>
        /// When bConditional is false no LogEntry is created and the writer is not touched at all.
        /// </summary>
        public static void AddLog(this IAddLogSupport writer, bool bConditional, string sTitle)
        {
            if (bConditional)
                writer.AddLogAction(new LogEntry
                {
                    Title = sTitle,
                }, false);
        }

        public static void AddLog(this IAddLogSupport writer, bool bConditional, string sTitle, string sDetails)
        {
            if (bConditional)
                writer.AddLogAction(new LogEntry
                {
                    Title = sTitle,
                    Details = sDetails
                }, false);
        }

        public static void AddLog(this IAddLogSupport writer, bool bConditional, string sTitle, LogEntryPriority nPriority)
        {
            if (bConditional)
                writer.AddLogAction(new LogEntry
                {
                    Title = sTitle,
                    Priority = nPriority
                }, false);
        }

        public static void AddLog(this IAddLogSupport writer, bool bConditional, string sTitle, string sDetails, LogEntryPriority nPriority)
        {
            if (bConditional)
                writer.AddLogAction(new LogEntry
                {
                    Title = sTitle,
                    Details = sDetails,
                    Priority = nPriority
                }, false);
        }

        public static void AddLog(this IAddLogSupport writer, bool bConditional, string sTitle, string sDetails, LogEntryPriority nPriority, int nUserPriority)
        {
            if (bConditional)
                writer.AddLogAction(new LogEntry
                {
                    Title = sTitle,
                    Details = sDetails,
                    Priority = nPriority,
                    UserPriority = nUserPriority
                }, false);
        }

        /// <summary>
        /// true asks AddLogAction to open a block; the caller owns the returned IDisposable and
        /// should dispose it, typically through using, when the block's work ends.
        /// </summary>
        public static IDisposable AddLogBlock(this IAddLogSupport writer, LogEntry entry)
        {
            return writer.AddLogAction(entry, true);
        }

        /// <summary>
        /// Example: using (writer.AddLogBlock("Load")) { ... } sends an entry with Title "Load" and
        /// default priorities, and the using statement disposes the result after the body.
        /// </summary>
        public static IDisposable AddLogBlock(this IAddLogSupport writer, string sTitle)
        {
            return writer.AddLogAction(new LogEntry
                                           {
                                               Title = sTitle,
                                           }, true);
        }

        public static IDisposable AddLogBlock(this IAddLogSupport writer, string sTitle, string sDetails)
        {
            return writer.AddLogAction(new LogEntry
                                           {
                                               Title = sTitle,
                                               Details = sDetails
                                           }, true);
        }

        public static IDisposable AddLogBlock(this IAddLogSupport writer, string sTitle, LogEntryPriority nPriority)
        {
            return writer.AddLogAction(new LogEntry
                                           {
                                               Title = sTitle,
                                               Priority = nPriority
                                           }, true);
        }

        public static IDisposable AddLogBlock(this IAddLogSupport writer, string sTitle, string sDetails, LogEntryPriority nPriority)
        {
            return writer.AddLogAction(new LogEntry
                                           {
                                               Title = sTitle,
                                               Details = sDetails,
                                               Priority = nPriority
                                           }, true);
        }

        public static IDisposable AddLogBlock(this IAddLogSupport writer, string sTitle, string sDetails, LogEntryPriority nPriority, int nUserPriority)
        {
            return writer.AddLogAction(new LogEntry
                                           {
                                               Title = sTitle,
                                               Details = sDetails,
                                               Priority = nPriority,
                                               UserPriority = nUserPriority
                                           }, true);
        }

        /// <summary>
        /// With bConditional false the writer is never called and fakeBlockLog is returned, so the
        /// same using statement works either way.
        /// </summary>
        public static IDisposable AddLogBlock(this IAddLogSupport writer, bool bConditional, LogEntry entry)
        {
            return bConditional ? writer.AddLogAction(entry, true) : fakeBlockLog;
        }

        /// <summary>
        /// Same conditional pattern as above; with bConditional false, sTitle is still evaluated by
        /// the caller but no entry is built.
        /// </summary>
        public static IDisposable AddLogBlock(this IAddLogSupport writer, bool bConditional, string sTitle)
        {
            return bConditional ? writer.AddLogAction(new LogEntry
                                                           {
                                                               Title = sTitle,
                                                           }, true) : fakeBlockLog;
        }

        public static IDisposable AddLogBlock(this IAddLogSupport writer, bool bConditional, string sTitle, string sDetails)
        {
            return bConditional ? writer.AddLogAction(new LogEntry
                                                           {
                                                               Title = sTitle,
                                                               Details = sDetails
                                                           }, true) : fakeBlockLog;
        }

        public static IDisposable AddLogBlock(this IAddLogSupport writer, bool bConditional, string sTitle, LogEntryPriority nPriority)
        {
            return bConditional ? writer.AddLogAction(new LogEntry
                                                           {
                                                               Title = sTitle,
                                                               Priority = nPriority
                                                           }, true) : fakeBlockLog;
        }

        public static IDisposable AddLogBlock(this IAddLogSupport writer, bool bConditional, string sTitle, string sDetails, LogEntryPriority nPriority)
        {
            return bConditional ? writer.AddLogAction(new LogEntry
                                                           {
                                                               Title = sTitle,
                                                               Details = sDetails,
                                                               Priority = nPriority
                                                           }, true) : fakeBlockLog;
        }

        /// <summary>
        /// Fullest conditional block form: either every field is set and sent, or only the shared
        /// no-op disposable comes back.
        /// </summary>
        public static IDisposable AddLogBlock(this IAddLogSupport writer, bool bConditional, string sTitle, string sDetails, LogEntryPriority nPriority, int nUserPriority)
        {
            return bConditional ? writer.AddLogAction(new LogEntry
                                                           {
                                                               Title = sTitle,
                                                               Details = sDetails,
                                                               Priority = nPriority,
                                                               UserPriority = nUserPriority
                                                           }, true) : fakeBlockLog;
        }
    }
}
