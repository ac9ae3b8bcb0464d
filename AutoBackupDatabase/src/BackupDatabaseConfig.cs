/*
 * Holds the backup settings as one shared instance that is stored in an XML file in the
 * application directory. The static constructor loads the file and falls back to a new object when
 * loading yields null. It writes the result straight back, then hooks the instance's change event
 * so every later setter change on Instance rewrites the file. Several getters substitute defaults
 * for empty or zero values, mostly by assigning through the setter so the default is saved too.
 */
using System;
using System.Collections.Generic;
using SyvaFen;
using System.Runtime.Serialization;
using FileFolder;
using XMLDataSerializer;
using System.ComponentModel;
namespace AutoBackupDatabase
{
    public class BackupDatabaseConfig
    {
        /// <summary>
        /// This initializer runs before the static constructor, which then replaces the object. Any
        /// first touch of a static member triggers the whole load.
        /// </summary>
        public static BackupDatabaseConfig Instance = new BackupDatabaseConfig();
        static BackupDatabaseConfig()
        { 
			Instance = XMLData<BackupDatabaseConfig>.GetEntity(PathConfig);
			// When the load yields nothing, the settings start from a fresh instance.
			if(Instance==null)
			{
				Instance = new BackupDatabaseConfig();
			}
			// Saving immediately means the file exists after the first run, even with all
			// defaults.
			XMLData<BackupDatabaseConfig>.SaveEntity(PathConfig,Instance );
			// The handler always saves Instance, whatever the sender, and only Instance gets it,
			// so changes to any other object of this class are not written by it.
			Instance.propertyChanged += (sender, e) =>
			{
				XMLData<BackupDatabaseConfig>.SaveEntity(PathConfig, Instance);
			};
        }
		/// <summary>
		/// The directory and file name are joined with no separator, so AppDirectory must end with
		/// one for the file to land inside that folder.
		/// </summary>
		private static string PathConfig { get { return FileFolder.AppInfo.AppDirectory + "AutoBackupDatabaseConfig.vm"; } }
        public static void ReadConfig()
        {
        }

        #region PropertyChangedEventHandler
		private PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// Raises the change event only when something is subscribed; on Instance that subscriber
        /// is the XML save handler.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.propertyChanged != null))
            {
                this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Custom accessors combine into the private delegate field, and Synchronized locks on this
        /// object so concurrent add and remove calls do not lose handlers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChanged = ((PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChanged, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChanged = ((PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChanged, value)));
            }
        }
        #endregion

        #region Public Properties

        [DataMember]
        private string _DatabaseName;
        public string DatabaseName
        {
            get
            {
                return this._DatabaseName;
            }
            set
            {
                // Each setter raises the change only when the value actually differs, so assigning
                // the same value causes no file write.
                if ((this._DatabaseName != value))
                {
                    this._DatabaseName = value;
                    this.SendPropertyChanged("DatabaseName");
                }
            }
        }
        [DataMember]
        private string _PathSaveBackupFile;
        public string PathSaveBackupFile
        {
            get
            {
                // An empty folder becomes the application directory through the setter, so on
                // Instance the first read also writes this default to the config file.
                if (string.IsNullOrEmpty(_PathSaveBackupFile ))
                {
                    PathSaveBackupFile = FileFolder.AppInfo.AppDirectory; 
                }
                return this._PathSaveBackupFile;
            }
            set
            {
                if ((this._PathSaveBackupFile != value))
                {
                    this._PathSaveBackupFile = value;
                    this.SendPropertyChanged("PathSaveBackupFile");
                }
            }
        }

        [DataMember]
        private Int64 _Minute4Backup;
        public Int64 Minute4Backup
        {
            get 
            {
                // Zero or negative intervals become 60; for example, a stored -5 reads as 60, and
                // the setter then saves 60.
                if (_Minute4Backup <= 0) Minute4Backup = 60;
                return this._Minute4Backup; }
            set
            {
                if ((this._Minute4Backup != value))
                {
                    this._Minute4Backup = value;
                    this.SendPropertyChanged("Minute4Backup");
                }
            }
        }

        [DataMember]
        private bool _RunSQLCommand;
        public bool RunSQLCommand
        {
            get
            {
                return this._RunSQLCommand;
            }
            set
            {
                if ((this._RunSQLCommand != value))
                {
                    this._RunSQLCommand = value;
                    this.SendPropertyChanged("RunSQLCommand");
                }
            }
        }

        [DataMember]
        private bool _ShowPathBeforeBackup;
        public bool ShowPathBeforeBackup
        {
            get
            {
                return this._ShowPathBeforeBackup;
            }
            set
            {
                if ((this._ShowPathBeforeBackup != value))
                {
                    this._ShowPathBeforeBackup = value;
                    this.SendPropertyChanged("ShowPathBeforeBackup");
                }
            }
        }
        [DataMember]
        private string _UserName;
        public string UserName
        {
            get
            {
                // An empty user name becomes sa through the setter, so the default is persisted on
                // Instance.
                if (string.IsNullOrEmpty(_UserName)) UserName = "sa";
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        [DataMember]
        private string _Password;
        public string Password
        {
            get
            { 
                if (string.IsNullOrEmpty(_Password))Password ="123456";
                return this._Password;
            }
            set
            {
                if ((this._Password != value))
                {
                    this._Password = value;
                    this.SendPropertyChanged("Password");
                }
            }
        }

        [DataMember]
        private string _ServerName;
        public string ServerName
        {
            get
            {
                // An empty server name falls back to the local sqlexpress instance, again through
                // the setter.
                if (string.IsNullOrEmpty(_ServerName)) ServerName = ".\\sqlexpress";
                return this._ServerName;
            }
            set
            {
                if ((this._ServerName != value))
                {
                    this._ServerName = value;
                    this.SendPropertyChanged("ServerName");
                }
            }
        }

        [DataMember]
        private bool _JustRunOne;
        public bool JustRunOne
        {
            get
            {
                return this._JustRunOne;
            }
            set
            {
                if ((this._JustRunOne != value))
                {
                    this._JustRunOne = value;
                    this.SendPropertyChanged("JustRunOne");
                }
            }
        }
		[DataMember]
        private bool _UseGZip;
        public bool UseGZip
        {
            get
            {
                return this._UseGZip;
            }
            set
            {
                if ((this._UseGZip != value))
                {
                    this._UseGZip = value;
                    this.SendPropertyChanged("UseGZip");
                }
            }
        }

        [DataMember]
        private bool _Use7Zip;
        public bool Use7Zip
        {
            get
            {
                return this._Use7Zip;
            }
            set
            {
                if ((this._Use7Zip != value))
                {
                    this._Use7Zip = value;
                    this.SendPropertyChanged("Use7Zip");
                }
            }
        }

        [DataMember]
        private int _NumberOffFileWillBeRemain;
        public int NumberOffFileWillBeRemain
        {
            get
            { 
                // Only exactly 0 is replaced by 7, and negative values come back as stored. The
                // field is written directly, so no change event fires and this default is not
                // saved here.
                if (_NumberOffFileWillBeRemain == 0) _NumberOffFileWillBeRemain = 7;
                return this._NumberOffFileWillBeRemain;
            }
            set
            {
                if ((this._NumberOffFileWillBeRemain != value))
                {
                    this._NumberOffFileWillBeRemain = value;
                    this.SendPropertyChanged("NumberOffFileWillBeRemain");
                }
            }
        }

        #endregion

		/// <summary>
		/// Saves the shared Instance on demand, independent of the change event, which catches
		/// values such as the file-count default that bypass it.
		/// </summary>
		internal static void Save()
		{
			 XMLData<BackupDatabaseConfig>.SaveEntity(PathConfig, Instance);
		}
    }
}
