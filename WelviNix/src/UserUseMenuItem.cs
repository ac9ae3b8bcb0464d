namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.UserUseMenuItem: the menu items (names joined in MenuItemName) one user may use.
    /// </summary>
    [Table(Name = "dbo.UserUseMenuItem")]
    [DataContract()]
    public class UserUseMenuItem : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance. PropertyChanging listeners always get an empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _UserUseMenuItemId;
        private string _UserName;
        private string _MenuItemName;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;

        /// <summary>
        /// There are no associations to set up, so this class needs no Initialize and no
        /// deserialization hooks.
        /// </summary>
        public UserUseMenuItem()
        {
        }

        /// <summary>
        /// Identity column copied back by AutoSync.OnInsert. A new row reads 0 until it is
        /// inserted.
        /// </summary>
        [Column(Storage="_UserUseMenuItemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long UserUseMenuItemId
        {
            get
            {
                return this._UserUseMenuItemId;
            }
            set
            {
                if ((this._UserUseMenuItemId != value))
                {
                    this.SendPropertyChanging();
                    this._UserUseMenuItemId = value;
                    this.SendPropertyChanged("UserUseMenuItemId");
                }
            }
        }

        /// <summary>
        /// Nullable and part of no mapped association, so the row refers to its user only by this
        /// text.
        /// </summary>
        [Column(Storage="_UserName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX), so the mapping puts no length limit on the joined names.
        /// </summary>
        [Column(Storage="_MenuItemName", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string MenuItemName
        {
            get
            {
                return this._MenuItemName;
            }
            set
            {
                if ((this._MenuItemName != value))
                {
                    this.SendPropertyChanging();
                    this._MenuItemName = value;
                    this.SendPropertyChanged("MenuItemName");
                }
            }
        }

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public string ClientCode
        {
            get
            {
                return this._ClientCode;
            }
            set
            {
                if ((this._ClientCode != value))
                {
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    this.SendPropertyChanged("ClientCode");
                }
            }
        }

        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string SyncCode
        {
            get
            {
                return this._SyncCode;
            }
            set
            {
                if ((this._SyncCode != value))
                {
                    this.SendPropertyChanging();
                    this._SyncCode = value;
                    this.SendPropertyChanged("SyncCode");
                }
            }
        }

        /// <summary>
        /// The rowversion is the only concurrency check, since the other columns have
        /// UpdateCheck.Never. AutoSync.Always reloads it after each insert and update.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        /// <summary>
        /// Not a version column and not database generated, so saving never refreshes it. It keeps
        /// whatever was last assigned, or null.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public Binary TimeStampCode
        {
            get
            {
                return this._TimeStampCode;
            }
            set
            {
                if ((this._TimeStampCode != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
