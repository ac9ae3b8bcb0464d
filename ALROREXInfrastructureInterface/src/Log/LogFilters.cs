using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ALROREX.Infrastructure.Interface.Log
{
    /// <summary>
    /// Which entries of a category a storage keeps. LogStorageId -1 is the default for every
    /// storage, CategoryName "" the default for every category; Enabled null leaves the choice
    /// to those defaults.
    /// </summary>
    [DebuggerStepThrough]
    public class LogFilterStorageSettingsItem
    {
        public int LogStorageId;
        public string CategoryName = "";
        public bool? Enabled;
        public LogEntryPriority MinPriority = LogEntryPriority.Information;
        public int MinUserPriority;

        internal bool Passes(LogEntry entry)
        {
            return Enabled.Value && entry.Priority >= MinPriority && entry.UserPriority >= MinUserPriority;
        }
    }

    /// <summary>
    /// Which entries of a category a viewer shows; Enabled null leaves the choice to the default
    /// category ("").
    /// </summary>
    [DebuggerStepThrough]
    public class LogFilterViewerProfileItem
    {
        public bool? Enabled;
        public LogEntryPriority MinPriority = LogEntryPriority.Warning;
        public int MinUserPriority;

        public LogFilterViewerProfileItem Clone()
        {
            return (LogFilterViewerProfileItem)MemberwiseClone();
        }
    }

    /// <summary>
    /// A named set of viewer filters, one per category, and whether the viewer shows the entries
    /// as a tree of blocks.
    /// </summary>
    [DebuggerStepThrough]
    public class LogFilterViewerProfile
    {
        public string ProfileName = "";
        public bool Hierachical;
        public Dictionary<string, LogFilterViewerProfileItem> Indexes = new Dictionary<string, LogFilterViewerProfileItem>();

        /// <summary>
        /// The profile saved as "Default", or else the built-in default.
        /// </summary>
        public static LogFilterViewerProfile TryGetDefaultProfile()
        {
            LogFilterViewerProfile profile;
            if (LogManager.Instance.FilterSettings.ViewerIndexes.TryGetValue("Default", out profile))
                return profile.Clone();
            return CreateProfile_Default();
        }

        /// <summary>
        /// A flat profile named "Default" that shows every entry.
        /// </summary>
        public static LogFilterViewerProfile CreateProfile_Default()
        {
            LogFilterViewerProfile profile = new LogFilterViewerProfile { ProfileName = "Default" };
            profile.Set("", true, LogEntryPriority.Verbose, 0);
            return profile;
        }

        /// <summary>
        /// The item of the category; a new undefined one when bCreate and there is none, else null.
        /// </summary>
        public LogFilterViewerProfileItem Get(string sCategory, bool bCreate)
        {
            LogFilterViewerProfileItem item;
            if (!Indexes.TryGetValue(sCategory, out item) && bCreate)
                Indexes.Add(sCategory, item = new LogFilterViewerProfileItem());
            return item;
        }

        public void Set(string sCategory, bool bEnabled, LogEntryPriority nMinPriority, int nMinUserPriority)
        {
            Indexes[sCategory] = new LogFilterViewerProfileItem { Enabled = bEnabled, MinPriority = nMinPriority, MinUserPriority = nMinUserPriority };
        }

        public LogFilterViewerProfile Clone()
        {
            return new LogFilterViewerProfile
            {
                ProfileName = ProfileName,
                Hierachical = Hierachical,
                Indexes = Indexes.ToDictionary(i => i.Key, i => i.Value.Clone()),
            };
        }

        /// <summary>
        /// Whether the viewer shows the entry: the rule of its category if defined, else that of
        /// the default category, else every entry is shown.
        /// </summary>
        public bool CheckPassRule(LogEntryViewItem item)
        {
            LogFilterViewerProfileItem rule = Defined(item.Category != null ? item.Category.Name : "") ?? Defined("");
            if (rule == null)
                return true;
            return rule.Enabled.Value && item.Priority >= rule.MinPriority && item.UserPriority >= rule.MinUserPriority;
        }

        private LogFilterViewerProfileItem Defined(string sCategory)
        {
            LogFilterViewerProfileItem item;
            return Indexes.TryGetValue(sCategory, out item) && item.Enabled.HasValue ? item : null;
        }
    }

    /// <summary>
    /// The filter settings of the storages and the viewer profiles, saved in a file.
    /// <para>A storage keeps an entry by the first defined rule of: its own rule for the
    /// category, the all-storage rule for the category, its own default-category rule, the
    /// all-storage default-category rule; with none defined, entries of Information priority and
    /// above are kept.</para>
    /// </summary>
    [DebuggerStepThrough]
    public class LogFilterSettings
    {
        private static readonly LogFilterStorageSettingsItem BuiltInRule = new LogFilterStorageSettingsItem
        {
            LogStorageId = -1,
            Enabled = true,
            MinPriority = LogEntryPriority.Information,
        };

        private readonly List<LogFilterStorageSettingsItem> items = new List<LogFilterStorageSettingsItem>();
        private readonly string FileName;

        public LogFilterSettings(string FileName)
        {
            this.FileName = FileName;
            ViewerIndexes = new Dictionary<string, LogFilterViewerProfile>();
        }

        public Dictionary<string, LogFilterViewerProfile> ViewerIndexes { get; private set; }

        /// <summary>
        /// The item of the storage and category; a new undefined one when bCreate and there is
        /// none, else null.
        /// </summary>
        public LogFilterStorageSettingsItem Get(int nStorageId, string sCategoryName, bool bCreate)
        {
            lock (items)
            {
                LogFilterStorageSettingsItem item = items.FirstOrDefault(i => i.LogStorageId == nStorageId && i.CategoryName == sCategoryName);
                if (item == null && bCreate)
                    items.Add(item = new LogFilterStorageSettingsItem { LogStorageId = nStorageId, CategoryName = sCategoryName });
                return item;
            }
        }

        /// <summary>
        /// Puts the item in place of the one of the same storage and category.
        /// </summary>
        public void Set(LogFilterStorageSettingsItem item)
        {
            lock (items)
            {
                items.RemoveAll(i => i.LogStorageId == item.LogStorageId && i.CategoryName == item.CategoryName);
                items.Add(item);
            }
        }

        internal bool Passes(int nStorageId, LogEntry entry)
        {
            string sCategory = entry.Category != null ? entry.Category.Name : "";
            LogFilterStorageSettingsItem rule = Defined(nStorageId, sCategory) ?? Defined(-1, sCategory)
                ?? Defined(nStorageId, "") ?? Defined(-1, "") ?? BuiltInRule;
            return rule.Passes(entry);
        }

        private LogFilterStorageSettingsItem Defined(int nStorageId, string sCategory)
        {
            LogFilterStorageSettingsItem item = Get(nStorageId, sCategory, false);
            return item != null && item.Enabled.HasValue ? item : null;
        }

        /// <summary>
        /// Writes the settings to their file; false when it cannot be written.
        /// </summary>
        public bool SaveSettings()
        {
            try
            {
                XElement root = new XElement("LogFilters");
                lock (items)
                    foreach (LogFilterStorageSettingsItem item in items.Where(i => i.Enabled.HasValue))
                        root.Add(new XElement("Storage",
                            new XAttribute("Id", item.LogStorageId),
                            new XAttribute("Category", item.CategoryName),
                            new XAttribute("Enabled", item.Enabled.Value),
                            new XAttribute("MinPriority", item.MinPriority),
                            new XAttribute("MinUserPriority", item.MinUserPriority)));
                foreach (KeyValuePair<string, LogFilterViewerProfile> profile in ViewerIndexes)
                {
                    XElement xProfile = new XElement("Profile",
                        new XAttribute("Name", profile.Key),
                        new XAttribute("Hierachical", profile.Value.Hierachical));
                    foreach (KeyValuePair<string, LogFilterViewerProfileItem> index in profile.Value.Indexes.Where(i => i.Value.Enabled.HasValue))
                        xProfile.Add(new XElement("Category",
                            new XAttribute("Name", index.Key),
                            new XAttribute("Enabled", index.Value.Enabled.Value),
                            new XAttribute("MinPriority", index.Value.MinPriority),
                            new XAttribute("MinUserPriority", index.Value.MinUserPriority)));
                    root.Add(xProfile);
                }
                root.Save(FileName);
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Cannot save the log filter settings: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The settings saved in the file; empty ones when it is missing or unreadable.
        /// </summary>
        public static LogFilterSettings Load(string FileName)
        {
            LogFilterSettings settings = new LogFilterSettings(FileName);
            if (!File.Exists(FileName))
                return settings;
            try
            {
                XElement root = XElement.Load(FileName);
                foreach (XElement x in root.Elements("Storage"))
                    settings.Set(new LogFilterStorageSettingsItem
                    {
                        LogStorageId = (int)x.Attribute("Id"),
                        CategoryName = (string)x.Attribute("Category"),
                        Enabled = (bool)x.Attribute("Enabled"),
                        MinPriority = (LogEntryPriority)Enum.Parse(typeof(LogEntryPriority), (string)x.Attribute("MinPriority")),
                        MinUserPriority = (int)x.Attribute("MinUserPriority"),
                    });
                foreach (XElement x in root.Elements("Profile"))
                {
                    LogFilterViewerProfile profile = new LogFilterViewerProfile
                    {
                        ProfileName = (string)x.Attribute("Name"),
                        Hierachical = (bool)x.Attribute("Hierachical"),
                    };
                    foreach (XElement c in x.Elements("Category"))
                        profile.Set((string)c.Attribute("Name"), (bool)c.Attribute("Enabled"),
                            (LogEntryPriority)Enum.Parse(typeof(LogEntryPriority), (string)c.Attribute("MinPriority")),
                            (int)c.Attribute("MinUserPriority"));
                    settings.ViewerIndexes[profile.ProfileName] = profile;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Cannot read the log filter settings: " + ex.Message);
            }
            return settings;
        }
    }
}
