/*
 * Keeps per-key grid layout settings in memory and persists them to one file in the user's local
 * application data folder. ALROREXDatagridCachedSettings holds a list of SettingPair entries, each
 * mapping a key to an ALROREXSettingsRepository, and saves or loads the whole list through a
 * SettingSerializer under a reader/writer lock. The repository has the Xceed settings framework
 * build ALROREXDataGridControlSettings and ALROREXColumnSettings, which carry extra grid and
 * column properties, and writes them field by field through ISerializable. XML and surrogate-based
 * serializers are also offered, and the surrogate reader limits which types it will bind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using ALROREX.Infrastructure.Interface;
using System.IO;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using Xceed.Wpf.DataGrid.Settings;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Views;
using System.Windows;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Xml.Serialization;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    [Serializable]
    public class ALROREXDatagridCachedSettings
    {
        #region Public Members

        #region Properties
        /// <summary>
        /// Set by the constructor and only read here as a guard (Save) or an existence check
        /// (Load); the serializer received its own copy of the path at construction, so assigning a
        /// new FilePath later does not change where data is written or read.
        /// </summary>
        public string FilePath { get; set; }
        public SettingsView SettingsView { get; set; }
        public SettingSerializer<List<SettingPair>> SettingSerializer { get; set; }
        /// <summary>
        /// Replaced as a whole by a successful Load, so references to the previous list go stale
        /// after loading.
        /// </summary>
        public List<SettingPair> Items { get; set; }

        /// <summary>
        /// Returns null both when no pair has the key and when the pair's Value is null.
        /// </summary>
        public ALROREXSettingsRepository GetSetting(string key)
        {
            SettingPair pair = GetPair(key);

            return pair != null ? pair.Value : null;
        }

        public SettingPair GetPair(string key)
        {
            // Linear search; with duplicate keys the first pair in list order wins, and a null key
            // argument matches nothing because Equals(null) is false for a string.
            return Items.FirstOrDefault(s => s.Key.Equals(key));
        }
        #endregion
        #endregion
        /// <summary>
        /// Resolved once per process; every instance stores its file in the same folder.
        /// </summary>
        private static string LocalApplicationData = Environment.GetFolderPath(
            Environment.SpecialFolder.LocalApplicationData);
        /// <summary>
        /// Recursion is allowed, so a thread already holding the lock can re-enter it.
        /// </summary>
        private ReaderWriterLockSlim ResourceLocker = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public ALROREXDatagridCachedSettings()
        {

            // Every instance targets the same file name, so two instances saving will overwrite
            // each other's data.
            FilePath = Path.Combine(LocalApplicationData, "ALROREXDatagridCachedSettings.txt");

            // Binary is the default format; XmlSettingSerializer can be assigned instead through
            // the public SettingSerializer property.
            SettingSerializer = new BinarySettingSerializer<List<SettingPair>>(FilePath);

            Items = new List<SettingPair>();
        }

        public void Save()
        {
            if (SettingSerializer == null)
                return;
            // The work runs through ActionItem.UIThreadCall, and the write lock is taken inside
            // that call, not on the calling thread.
            ActionItem.UIThreadCall(new DSubActionNoParam(() =>
                {
                    ResourceLocker.EnterWriteLock();
                    try
                    {
                        // The whole Items list is written in one call, replacing whatever the file
                        // held before.
                        if (!String.IsNullOrEmpty(FilePath))
                            SettingSerializer.Serialize(Items);
                    }
                    catch
                    {
                        // Any failure, including a repository whose settings are not one of the
                        // two ALROREX types, is swallowed here and only reported to debug output.
                        Debug.WriteLine("File can not open!");
                    }
                    finally
                    {
                        ResourceLocker.ExitWriteLock();
                    }
                }));
        }

        public void Load()
        {
            if (SettingSerializer == null)
                return;
            ActionItem.UIThreadCall(new DSubActionNoParam(() =>
                {
                    // Holds a read lock while replacing Items; with the read lock held no writer
                    // can be serializing the list at the same time.
                    ResourceLocker.EnterReadLock();
                    //be careful when loading to avoid null problems...
                    if (File.Exists(FilePath))
                    {
                        try
                        {
                            // BinarySettingSerializer already returns null on a read failure, so
                            // the catch below mainly covers serializers that throw.
                            List<SettingPair> items = SettingSerializer.Deserialize();

                            // A missing file, a null result or an exception all leave the current
                            // Items unchanged rather than clearing them.
                            if (items != null)
                                Items = items;
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                    ResourceLocker.ExitReadLock();
                }));
        }
    }

    /// <summary>
    /// One entry of the cached list; Key is matched with string equality by GetPair.
    /// </summary>
    [Serializable]
    public class SettingPair
    {
        public string Key { get; set; }
        public ALROREXSettingsRepository Value { get; set; }
    }

    [Serializable]//Note: Xceed.Wpf.DataGrid.Settings.SettingsRepository base class isn't serializable
    public class ALROREXSettingsRepository : SettingsRepository, ISerializable
    {
        public ALROREXSettingsRepository()
        {
        }
        /// <summary>
        /// The base builds a default column settings object and Clone copies it into the subtype,
        /// so every column entry stored in Settings is an ALROREXColumnSettings, which
        /// GetObjectData requires.
        /// </summary>
        protected override ColumnSettings	CreateColumnSettings	() 
		{
            ColumnSettings columnSetting = base.CreateColumnSettings();

            return ALROREXColumnSettings.Clone(columnSetting);
		}
        /// <summary>
        /// Same idea as for columns: the stored grid entry is always the subtype, which the
        /// ISerializable code can write.
        /// </summary>
        protected override DataGridControlSettings CreateDataGridControlSettings()
        {
            DataGridControlSettings dataGridControlSettings = base.CreateDataGridControlSettings();

            return ALROREXDataGridControlSettings.Clone(dataGridControlSettings);
        }
        /// <summary>
        /// Deserialization constructor; it reads back exactly the names GetObjectData wrote, so a
        /// name changed on one side must change on the other or GetValue throws
        /// SerializationException.
        /// </summary>
        public ALROREXSettingsRepository(SerializationInfo info, StreamingContext context)
        {
            Settings = new Dictionary<string, SettingsBase>();

            string key = string.Empty;

            #region DataGridControlSettings
            ALROREXDataGridControlSettings alrorexDataGridControlSettings = new ALROREXDataGridControlSettings();

            // Only one grid entry can be read, under a fixed name; GetObjectData likewise writes
            // that name once, since a second AddValue with the same name throws.
            key = info.GetString("ALROREXDataGridControlSettingsKey");

            alrorexDataGridControlSettings.CardWidth =
                (double?)info.GetValue(string.Format("CardWidth{0}", key), typeof(double?));
            alrorexDataGridControlSettings.ColumnStretchMode =
                (ColumnStretchMode)info.GetValue(string.Format("ColumnStretchMode{0}", key), typeof(ColumnStretchMode));
            alrorexDataGridControlSettings.FilterMode =
                (FilterEnum)info.GetValue(string.Format("FilterMode{0}", key), typeof(FilterEnum));
            alrorexDataGridControlSettings.FixedColumnCount =
                (int?)info.GetValue(string.Format("FixedColumnCount{0}", key), typeof(int?));
            alrorexDataGridControlSettings.GroupByControlVisibility =
                (Visibility)info.GetValue(string.Format("GroupByControlVisibility{0}", key), typeof(Visibility));
            alrorexDataGridControlSettings.GroupPropertyNames =
                (string[])info.GetValue(string.Format("GroupPropertyNames{0}", key), typeof(string[]));
            alrorexDataGridControlSettings.IsAutoFittedWidth =
                info.GetBoolean(string.Format("IsAutoFittedWidth{0}", key));
            alrorexDataGridControlSettings.IsAutoNumberColumnVisible =
                info.GetBoolean(string.Format("IsAutoNumberColumnVisible{0}", key));
            alrorexDataGridControlSettings.ShowStatisticRow =
                info.GetBoolean(string.Format("ShowStatisticRow{0}", key));
            alrorexDataGridControlSettings.SettingsKey =
                info.GetString(string.Format("SettingsKey{0}", key));
            alrorexDataGridControlSettings.ShowFixedColumnSplitter =
                info.GetBoolean(string.Format("ShowFixedColumnSplitter{0}", key));
            // Sort descriptions are not written, so they always come back empty.
            alrorexDataGridControlSettings.SortDescriptions = new SortDescription[] { };

            // The grid entry is added first, so a column entry whose key equals the grid key makes
            // Add throw ArgumentException.
            Settings.Add(key, alrorexDataGridControlSettings);
            #endregion
            #region ALROREXColumnSettings
            double width;
            // Despite its name this holds the number of column entries written, and drives the
            // loop below.
            int count = info.GetInt32("StatisticCreatorCount");

            for (int c = 0; c < count; c++)
            {
                // The column's dictionary key and its SettingsKey are read by position c, while
                // all its other fields are read under names suffixed with that key.
                key = info.GetString(string.Format("ALROREXColumnSettingsKey{0}", c));
                ALROREXColumnSettings alrorexColumnSetting = new ALROREXColumnSettings();
                alrorexColumnSetting.SettingsKey = 
                    info.GetString(string.Format("SettingsKey{0}", c));
                // Width is stored as three values: a has-value flag, the number and the unit type;
                // for example a flag of true, 120 and Pixel becomes a width of 120 pixels, while a
                // false flag gives null and the stored NaN is ignored.
                width = info.GetDouble(string.Format("Width.Value{0}", key));

                ColumnWidthUnitType t =
                    (ColumnWidthUnitType)info.GetValue(
                    string.Format("Width.UnitType{0}", key), typeof(ColumnWidthUnitType));

                bool b = info.GetBoolean(string.Format("Width{0}", key));

                alrorexColumnSetting.Width = b ? new XmlColumnWidth { Value = width, UnitType = t } : (XmlColumnWidth?)null;
                alrorexColumnSetting.Visible = (bool?)info.GetValue(string.Format("Visible{0}", key), typeof(bool?));
                alrorexColumnSetting.VisiblePosition = (int?)info.GetValue(string.Format("VisiblePosition{0}", key), typeof(int?));
                alrorexColumnSetting.StatisticCreator = (StatisticCreatorAttribute)info.GetValue(
                    string.Format("StatisticCreator{0}", key), typeof(StatisticCreatorAttribute));

                // The width value and unit are read even when the flag is false, which is why
                // GetObjectData always writes placeholders for them.
                Settings.Add(key, alrorexColumnSetting);
            }
            #endregion
        }
        /// <summary>
        /// Note: dictionary is not ordered...
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {

            // Copies the dictionary entries into an array; their order is whatever the dictionary
            // enumerates, which is why column positions are counted separately in index.
            var list = Settings.ToArray();
            // Both counters advance only for column entries, so the final count and the largest
            // index always agree.
            int ALROREXColumnSettingsCount = 0;
            int index = 0;

            for (int c = 0; c < list.Length; c++)
            {
                var item = list[c];

                string _key = item.Key;

                // OK now we can use the 'is' keyword...
                if (item.Value is ALROREXColumnSettings)
                {
                    ALROREXColumnSettings alrorexColumnSetting = item.Value as ALROREXColumnSettings;

                    ALROREXColumnSettingsCount++;

                    // Position-based names let the reader rebuild the columns in a 0..count-1 loop
                    // without knowing their keys beforehand.
                    info.AddValue(string.Format("ALROREXColumnSettingsKey{0}", index), _key);
                    info.AddValue(string.Format("SettingsKey{0}", index), alrorexColumnSetting.SettingsKey);
                    // For a null width a false flag, NaN and unit type 0 are written so the reader
                    // always finds all three names.
                    info.AddValue(string.Format("Width{0}", _key), alrorexColumnSetting.Width.HasValue);
                    info.AddValue(string.Format("Width.Value{0}", _key),
                        alrorexColumnSetting.Width.HasValue ? alrorexColumnSetting.Width.Value.Value : double.NaN);
                    info.AddValue(string.Format("Width.UnitType{0}", _key),
                        (ColumnWidthUnitType)(alrorexColumnSetting.Width.HasValue ?
                        alrorexColumnSetting.Width.Value.UnitType : 0));
                    info.AddValue(string.Format("Visible{0}", _key), alrorexColumnSetting.Visible);
                    info.AddValue(string.Format("VisiblePosition{0}", _key), alrorexColumnSetting.VisiblePosition);
                    info.AddValue(string.Format("StatisticCreator{0}", _key), alrorexColumnSetting.StatisticCreator);

                    index++;
                }
                else if (item.Value is ALROREXDataGridControlSettings)
                {
                    ALROREXDataGridControlSettings alrorexDataGridControlSetting = item.Value as ALROREXDataGridControlSettings;

                    // Fixed name with no suffix; the reader looks the grid entry up through it
                    // before reading the suffixed fields.
                    info.AddValue("ALROREXDataGridControlSettingsKey", _key);
                    info.AddValue(string.Format("CardWidth{0}", _key), alrorexDataGridControlSetting.CardWidth);
                    info.AddValue(string.Format("ColumnStretchMode{0}", _key), alrorexDataGridControlSetting.ColumnStretchMode);
                    info.AddValue(string.Format("FilterMode{0}", _key), alrorexDataGridControlSetting.FilterMode);
                    info.AddValue(string.Format("FixedColumnCount{0}", _key), alrorexDataGridControlSetting.FixedColumnCount);
                    info.AddValue(string.Format("GroupByControlVisibility{0}", _key), 
                        alrorexDataGridControlSetting.GroupByControlVisibility);
                    info.AddValue(string.Format("GroupPropertyNames{0}", _key), alrorexDataGridControlSetting.GroupPropertyNames);
                    info.AddValue(string.Format("IsAutoFittedWidth{0}", _key), alrorexDataGridControlSetting.IsAutoFittedWidth);
                    info.AddValue(string.Format("IsAutoNumberColumnVisible{0}", _key), 
                        alrorexDataGridControlSetting.IsAutoNumberColumnVisible);
                    info.AddValue(string.Format("ShowStatisticRow{0}", _key), alrorexDataGridControlSetting.ShowStatisticRow);
                    info.AddValue(string.Format("ShowFixedColumnSplitter{0}", _key), 
                        alrorexDataGridControlSetting.ShowFixedColumnSplitter);
                    info.AddValue(string.Format("SettingsKey{0}", _key), alrorexDataGridControlSetting.SettingsKey);
                }
                else
                {
                    // Any settings entry of another type aborts the whole write; Save catches that
                    // and the file is not rewritten.
                    throw new ArgumentOutOfRangeException();
                }
            }

            // Written after the loop because the number of columns is only known once every entry
            // has been visited.
            info.AddValue("StatisticCreatorCount", ALROREXColumnSettingsCount);
        }
    }

    /// <summary>
    /// Extends the Xceed grid settings with the ALROREX grid's own properties so they are captured
    /// and restored together with the standard ones.
    /// </summary>
    public class ALROREXDataGridControlSettings : DataGridControlSettings
    {
        public ALROREXDataGridControlSettings()
        {
        }

        public bool IsAutoNumberColumnVisible { get; set; }
        public bool ShowStatisticRow { get; set; }
        public bool IsAutoFittedWidth { get; set; }
        public bool ShowFixedColumnSplitter { get; set; }
        public Visibility GroupByControlVisibility { get; set; }
        public ColumnStretchMode ColumnStretchMode { get; set; }
        public FilterEnum FilterMode { get; set; }

        /// <summary>
        /// The base restores the standard settings first; the extra properties are only set when
        /// the target is an ALROREXDataGrid and are otherwise ignored.
        /// </summary>
        protected override void ApplyTo(Object obj)
        {
            base.ApplyTo(obj);

            ALROREXDataGrid dataGrid = obj as ALROREXDataGrid;

            if (dataGrid != null)
            {
                dataGrid.IsAutoNumberColumnVisible = IsAutoNumberColumnVisible;
                dataGrid.ShowStatisticRow = ShowStatisticRow;
                dataGrid.GroupByControlVisibility = GroupByControlVisibility;
                dataGrid.ColumnStretchMode = ColumnStretchMode;
                dataGrid.IsAutoFittedWidth = IsAutoFittedWidth;
                dataGrid.ShowFixedColumnSplitter = ShowFixedColumnSplitter;
                dataGrid.FilterMode = FilterMode;
            }
        }

        /// <summary>
        /// Mirror of ApplyTo: the base captures the standard values, then the extra properties are
        /// read from an ALROREXDataGrid.
        /// </summary>
        protected override void PersistFrom(Object obj)
        {
            base.PersistFrom(obj);

            ALROREXDataGrid dataGrid = obj as ALROREXDataGrid;

            if (dataGrid != null)
            {
                IsAutoNumberColumnVisible = dataGrid.IsAutoNumberColumnVisible;
                ShowStatisticRow = dataGrid.ShowStatisticRow;
                GroupByControlVisibility = dataGrid.GroupByControlVisibility;
                ColumnStretchMode = dataGrid.ColumnStretchMode;
                IsAutoFittedWidth = dataGrid.IsAutoFittedWidth;
                ShowFixedColumnSplitter = dataGrid.ShowFixedColumnSplitter;
                FilterMode = dataGrid.FilterMode;
            }
        }

        protected override void Cleanup(UserSettings userSettings)
        {
            base.Cleanup(userSettings);
        }

        /// <summary>
        /// Copies only values that are set, leaving the new object's defaults in place for null
        /// sources; the extra ALROREX properties are not copied and keep their defaults.
        /// </summary>
        public static ALROREXDataGridControlSettings Clone(DataGridControlSettings dataGridControlSettings)
        {
            ALROREXDataGridControlSettings alrorexDataGridControlSetting = new ALROREXDataGridControlSettings();

            // For example a source with CardWidth null and FixedColumnCount 2 yields a clone with
            // the default CardWidth and FixedColumnCount 2.
            if (dataGridControlSettings.CardWidth.HasValue)
                alrorexDataGridControlSetting.CardWidth = dataGridControlSettings.CardWidth;
            if (dataGridControlSettings.FixedColumnCount.HasValue)
                alrorexDataGridControlSetting.FixedColumnCount = dataGridControlSettings.FixedColumnCount;
            if (dataGridControlSettings.GroupPropertyNames != null)
                alrorexDataGridControlSetting.GroupPropertyNames = dataGridControlSettings.GroupPropertyNames;
            if (dataGridControlSettings.SettingsKey != null)
                alrorexDataGridControlSetting.SettingsKey = dataGridControlSettings.SettingsKey;
            // The array is shared with the source, not copied.
            if (dataGridControlSettings.SortDescriptions != null)
                alrorexDataGridControlSetting.SortDescriptions = dataGridControlSettings.SortDescriptions;

            return alrorexDataGridControlSetting;
        }
    }

    /// <summary>
    /// Adds a StatisticCreator to the Xceed column settings so it is captured from and restored to
    /// BColumn instances.
    /// </summary>
    public class ALROREXColumnSettings : ColumnSettings
    {
        public ALROREXColumnSettings()
        {
        }

        public StatisticCreatorAttribute StatisticCreator { get; set; }

        /// <summary>
        /// The statistic creator is only applied to BColumn targets; for other columns only the
        /// base settings apply.
        /// </summary>
        protected override void ApplyTo(object obj)
        {
            base.ApplyTo(obj);

            BColumn column = obj as BColumn;

            if (column != null)
                column.StatisticCreator = StatisticCreator;
        }

        /// <summary>
        /// The captured StatisticCreator is the column's own instance, not a copy.
        /// </summary>
        protected override void PersistFrom(object obj)
        {
            base.PersistFrom(obj);

            BColumn column = obj as BColumn;

            if (column != null)
            {
                StatisticCreator = column.StatisticCreator;

                // Handlers are cleared on that shared instance; BinaryFormatter serializes
                // delegate targets together with an object, so attached handlers would otherwise
                // become part of the saved data.
                if (StatisticCreator != null)
                    StatisticCreator.ClearEventHandlers();
            }
        }

        protected override void Cleanup(UserSettings userSettings)
        {
            base.Cleanup(userSettings);
        }

        /// <summary>
        /// Visible, VisiblePosition and Width are copied even when null, while SettingsKey is
        /// copied only when set; StatisticCreator is not copied.
        /// </summary>
        public static ALROREXColumnSettings Clone(ColumnSettings columnSettings)
        {
            ALROREXColumnSettings alrorexColumnSetting = new ALROREXColumnSettings();
            alrorexColumnSetting.Visible = columnSettings.Visible;
            alrorexColumnSetting.VisiblePosition = columnSettings.VisiblePosition;
            alrorexColumnSetting.Width = columnSettings.Width;

            if (columnSettings.SettingsKey != null)
                alrorexColumnSetting.SettingsKey = columnSettings.SettingsKey;

            return alrorexColumnSetting;
        }
    }

    /// <summary>
    /// Common base for file-backed serializers; the instance methods read from and write to
    /// OutputPath.
    /// </summary>
    public abstract class SettingSerializer<T>
    {
        public string OutputPath { get; set; }

        public abstract void Serialize(T data);

        public abstract T Deserialize();

        public SettingSerializer()
        {

        }

        public SettingSerializer(string outputPath)
        {
            OutputPath = outputPath;
        }
    }

    /// <summary>
    /// Note: System.FormatException: Type ALROREX.Infrastructure.Module.SettingPair in Assembly
    /// Can occur when persisted settings in an assembly don't match the assembly binaries
    /// </summary>
    public class BinarySettingSerializer<T> : SettingSerializer<T>
    {
        public BinarySettingSerializer()
            : base()
        {

        }

        public BinarySettingSerializer(string outputPath) : base(outputPath)
        {

        }

        public override void Serialize(T data)
        {
            BinarySettingSerializer<T>.Serialize(OutputPath, data);
        }

        public override T Deserialize()
        {
            return BinarySettingSerializer<T>.Deserialize(OutputPath);
        }

        /// <summary>
        /// Creates an empty file first when none exists, then opens it with FileMode.Open for
        /// writing.
        /// </summary>
        public static void Serialize(string filePath, T data)
        {
            if (!File.Exists(filePath))
            {
                // Closed straight away so the FileStream below can open the file without a sharing
                // conflict.
                var stream0 = File.Create(filePath);
                stream0.Close();
                stream0.Dispose();
            }

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite))
            {
                // The File context state is passed to any ISerializable type in the graph, such as
                // ALROREXSettingsRepository.
                BinaryFormatter serializer = new BinaryFormatter(null,
                    new StreamingContext(StreamingContextStates.File));

                serializer.Serialize(fs, data);
                fs.Close();
                fs.Dispose();
            }
        }

        public static T Deserialize(string pathFile)
        {
            // A missing file yields default(T), which is null for the List used by
            // ALROREXDatagridCachedSettings.
            if (!File.Exists(pathFile))
                return default(T);

            using (FileStream fs = new FileStream(pathFile, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                try
                {
                    BinaryFormatter deserializer = new BinaryFormatter(null,
                        new StreamingContext(StreamingContextStates.File));

                    object returnObject = deserializer.Deserialize(fs);

                    fs.Close();
                    fs.Dispose();

                    return (T)returnObject;
                }
                catch
                {
                    fs.Close();
                    fs.Dispose();
                    return default(T);
                }
            }
        }
    }

    public class XmlSettingSerializer<T> : SettingSerializer<T>
    {
        public XmlSettingSerializer()
            : base()
        {

        }

        public XmlSettingSerializer(string outputPath) : base(outputPath)
        {

        }

        public override void Serialize(T data)
        {
            XmlSettingSerializer<T>.Serialize(OutputPath, data);
        }

        public override T Deserialize()
        {
            return XmlSettingSerializer<T>.Deserialize(OutputPath);
        }

        public static void Serialize(string pathFile, T data)
        {
            // FileMode.Create truncates an existing file, so each save fully replaces the previous
            // content.
            using (FileStream fileStream = new FileStream(pathFile, FileMode.Create, FileAccess.ReadWrite))
            {
                // XmlSerializer writes only public read/write members, not the ISerializable data
                // the binary path uses.
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                serializer.Serialize(fileStream, data);

                fileStream.Close();
                fileStream.Dispose();
            }
        }

        /// <summary>
        /// Returns default(T) for a missing file and for any read or parse failure.
        /// </summary>
        public static T Deserialize(string pathFile)
        {
            if (!System.IO.File.Exists(pathFile))
                return default(T);

            FileStream fileStream = new FileStream(
            pathFile, FileMode.Open, FileAccess.Read);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                T model = (T)serializer.Deserialize(fileStream);

                fileStream.Close();
                fileStream.Dispose();

                return model;
            }
            catch
            {
                fileStream.Close();
                fileStream.Dispose();
                return default(T);
            }
            finally
            {
                fileStream.Dispose();
            }
        }
    }

    public class ExternalSerializer
    {
        /// <summary>
        /// The surrogate is registered for the runtime type of data, so it replaces that type's own
        /// serialization logic when the object is written.
        /// </summary>
        public static void Serialize(string filePath, ISerializationSurrogate serializationSurrogate, object data)
        {
            IFormatter formatter = new BinaryFormatter();

            using (Stream stream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                SurrogateSelector surrogateSelector = new SurrogateSelector();
                // StreamingContextStates.All makes the surrogate apply whatever context the
                // formatter uses.
                surrogateSelector.AddSurrogate(data.GetType(),
                    new StreamingContext(StreamingContextStates.All), serializationSurrogate);
                formatter.SurrogateSelector = surrogateSelector;

                try
                {
                    formatter.Serialize(stream, data);
                }
                catch (SerializationException)
                {
                    throw;
                }
            }
        }

        public static T Deserialize<T>(string filePath, ISerializationSurrogate serializationSurrogate)
        {
            IFormatter formatter = new BinaryFormatter();

            // OpenOrCreate creates an empty file when none exists, and deserializing an empty
            // stream throws SerializationException, which is rethrown to the caller.
            using (Stream stream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                SurrogateSelector surrogateSelector = new SurrogateSelector();
                surrogateSelector.AddSurrogate(typeof(T),
                    new StreamingContext(StreamingContextStates.All), serializationSurrogate);
                formatter.SurrogateSelector = surrogateSelector;
                // Each type name in the stream goes through the binder, which rejects any type
                // outside the allowed set before it is loaded.
                formatter.Binder = new RestrictedBinder(typeof(T));

                try
                {
                    return (T)formatter.Deserialize(stream);
                }
                catch (SerializationException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Allows the root type's own assemblies plus a fixed set of core types; anything else is
        /// refused during deserialization.
        /// </summary>
        private sealed class RestrictedBinder : SerializationBinder
        {
            private readonly List<Assembly> allowedAssemblies = new List<Assembly>();

            public RestrictedBinder(Type rootType)
            {
                AddAssemblies(rootType);
            }

            // The root type's assembly and those of its type arguments, so a List<X> root also
            // lets X's assembly through; mscorlib's types pass only as IsAllowed names them.
            private void AddAssemblies(Type type)
            {
                if (type.Assembly != typeof(object).Assembly)
                    allowedAssemblies.Add(type.Assembly);
                foreach (Type argument in type.GetGenericArguments())
                    AddAssemblies(argument);
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // An unresolvable name gives null and is reported the same way as a refused type.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Type not permitted: " + typeName);
                return type;
            }

            private bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type, so string[] passes because string does.
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                // A constructed generic passes only if its definition and every argument pass; for
                // a List<SettingPair> root, List`1 passes through the namespace check below and
                // SettingPair through its allowed assembly.
                if (type.IsGenericType && !type.IsGenericTypeDefinition)
                    return IsAllowed(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsAllowed);
                // The open Nullable<> check lets definitions such as Nullable<int> pass, with the
                // int argument then allowed as a primitive.
                if (allowedAssemblies.Contains(type.Assembly) || type.IsEnum || type.IsPrimitive || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(Nullable<>))
                    return true;
                // Other core-library types are only accepted from System.Collections.Generic, such
                // as List<T> and Dictionary<TKey, TValue> definitions.
                return type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic";
            }
        }
    }

    public class SettingsView
    {
        public SettingsView()
        {
        }
    }
}
