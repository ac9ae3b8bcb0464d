using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using ALROREX.Infrastructure.Interface.Log.Storages;

namespace ALROREX.Infrastructure.Interface.Log
{
    /// <summary>
    /// Importance of a log entry, from the least to the most important.
    /// </summary>
    public enum LogEntryPriority
    {
        Verbose,
        Low,
        BelowNormal,
        Information,
        Normal,
        MediumHigh,
        High,
        Warning,
        Error,
        Highest,
    }

    /// <summary>
    /// Something log entries can be written to (a category).
    /// </summary>
    public interface IAddLogSupport
    {
        /// <summary>Whether an entry like entryTest would be stored anywhere.</summary>
        bool TestAddLog(LogEntry entryTest);

        /// <summary>
        /// Writes the entry; when bBlocking, the entry opens a block that lasts until the returned
        /// object is disposed, and the entries written meanwhile in the same session go under it.
        /// </summary>
        IDisposable AddLogAction(LogEntry entry, bool bBlocking);
    }

    /// <summary>
    /// Base of a project's list of log categories: each category is a static field initialised by
    /// Register, and AssureLog makes sure they are all registered.
    /// </summary>
    [DebuggerStepThrough]
    public abstract class LogCategoriesBase<T> where T : LogCategoriesBase<T>
    {
        /// <summary>
        /// The category of that name, registered with the log manager (the one already registered
        /// under the name, if any).
        /// </summary>
        protected static LogCategory Register(string sName, string sDescription)
        {
            return LogManager.Instance.RegisterCategory(new LogCategory(sName, sDescription));
        }

        public static void AssureLog()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }

    /// <summary>
    /// The log categories of Infrastructure.Interface.
    /// </summary>
    public class II_LogCategories : LogCategoriesBase<II_LogCategories>
    {
        public static readonly LogCategory ActionItem = Register("Infrastructure.Interface.ActionItem", "Action items and their calls into the UI thread");
        public static readonly LogCategory TaskItem = Register("Infrastructure.Interface.TaskItem", "Task items");
        public static readonly LogCategory ALROREX_UserControl = Register("Infrastructure.Interface.ALROREX_UserControl", "Views being created and closed");
        public static readonly LogCategory Debugger = Register("Infrastructure.Interface.Debugger", "Errors noticed by the debugger");
    }

    /// <summary>
    /// Where log entries go: it knows the categories and the storages (the memory storage, and
    /// the local database when it can be opened) and passes each entry to the storages whose
    /// filter settings let it through.
    /// </summary>
    [DebuggerStepThrough]
    public sealed class LogManager
    {
        private const string sSessionPrefix = "urn:uuid:";
        private const string FilterSettingsFileName = "ALROREX.LogFilters.xml";

        private static readonly object InstanceLock = new object();
        private static LogManager _Instance;

        [ThreadStatic]
        private static string ThreadSession;

        private readonly List<LogStorage> storages = new List<LogStorage>();
        private readonly Dictionary<string, Stack<LogEntry>> BlocksBySession = new Dictionary<string, Stack<LogEntry>>();

        private LogManager()
        {
            Categories = new Dictionary<string, LogCategory>();
            FilterSettings = LogFilterSettings.Load(Path.Combine(GetLocalPath(), FilterSettingsFileName));
            MemoryStorage = new LogMemoryStorage();
            AddStorage(MemoryStorage);
            AddStorage(new LogLocalDatabaseStorage());
        }

        public static LogManager Instance
        {
            get
            {
                if (_Instance == null)
                    lock (InstanceLock)
                        if (_Instance == null)
                            _Instance = new LogManager();
                return _Instance;
            }
        }

        /// <summary>
        /// The categories by name; lock the manager while reading them.
        /// </summary>
        public Dictionary<string, LogCategory> Categories { get; private set; }

        /// <summary>
        /// The storages that could be opened, by index.
        /// </summary>
        public IList<LogStorage> Storages
        {
            get { lock (this) return storages.AsReadOnly(); }
        }

        internal LogMemoryStorage MemoryStorage { get; private set; }

        public LogFilterSettings FilterSettings { get; private set; }

        /// <summary>
        /// The session of the caller of a UIThreadCall while its action runs in the UI thread.
        /// </summary>
        public string InUIThreadCall { get; set; }

        /// <summary>
        /// The session the current thread logs under: its own, or, inside a UIThreadCall, the
        /// caller's.
        /// </summary>
        public static string QuerySession()
        {
            string inUIThreadCall = Instance.InUIThreadCall;
            if (inUIThreadCall != null && InUIThread())
                return inUIThreadCall;
            if (ThreadSession == null)
                ThreadSession = sSessionPrefix + Guid.NewGuid();
            return ThreadSession;
        }

        private static bool InUIThread()
        {
            return Application.Current == null || Application.Current.Dispatcher.CheckAccess();
        }

        /// <summary>
        /// The folder of the local log files (created when missing).
        /// </summary>
        public static string GetLocalPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ALROREX", "Log");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Registers the category with every storage; a category of a name already registered is
        /// not registered again, and the registered one is returned.
        /// </summary>
        public LogCategory RegisterCategory(LogCategory category)
        {
            lock (this)
            {
                LogCategory registered;
                if (Categories.TryGetValue(category.Name, out registered))
                    return registered;
                Categories.Add(category.Name, category);
                foreach (LogStorage storage in storages)
                    TryStorage(() => storage.RegisterLogCategory(category));
                return category;
            }
        }

        private void AddStorage(LogStorage storage)
        {
            bool ready = false;
            TryStorage(() => ready = storage.Init());
            if (!ready)
                return;
            lock (this)
            {
                storages.Add(storage);
                foreach (LogCategory category in Categories.Values)
                    TryStorage(() => storage.RegisterLogCategory(category));
            }
        }

        public bool TestAddLog(LogEntry entryTest)
        {
            lock (this)
                return Enumerable.Range(0, storages.Count).Any(i => FilterSettings.Passes(i, entryTest));
        }

        /// <summary>
        /// Stamps the entry and passes it to the storages whose filters let it through. For a
        /// block entry, the returned object closes the block in those storages; otherwise it is
        /// null.
        /// </summary>
        public IDisposable AddLog(LogEntry entry, bool bBlocking)
        {
            entry.Time = DateTime.Now;
            List<LogStorage> accepted = new List<LogStorage>();
            lock (this)
            {
                Stack<LogEntry> blocks;
                if (BlocksBySession.TryGetValue(entry.Session, out blocks))
                    entry.ParentLogEntry = blocks.Peek();
                for (int i = 0; i < storages.Count; i++)
                    if (FilterSettings.Passes(i, entry))
                        accepted.Add(storages[i]);
                if (bBlocking)
                {
                    if (blocks == null)
                        BlocksBySession.Add(entry.Session, blocks = new Stack<LogEntry>());
                    blocks.Push(entry);
                }
            }
            foreach (LogStorage storage in accepted)
                TryStorage(() => storage.Log(entry, bBlocking));
            if (!bBlocking)
                return null;
            return new Disposable(() => CloseBlock(entry, accepted));
        }

        private void CloseBlock(LogEntry entry, List<LogStorage> accepted)
        {
            foreach (LogStorage storage in accepted)
                TryStorage(() => storage.CloseBlock(entry));
            lock (this)
            {
                Stack<LogEntry> blocks;
                if (BlocksBySession.TryGetValue(entry.Session, out blocks) && blocks.Contains(entry))
                {
                    while (blocks.Pop() != entry) { }
                    if (blocks.Count == 0)
                        BlocksBySession.Remove(entry.Session);
                }
            }
        }

        /// <summary>
        /// A storage that fails is reported in the debug output; logging never throws.
        /// </summary>
        private static void TryStorage(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Log storage error: " + ex.Message);
            }
        }
    }
}
