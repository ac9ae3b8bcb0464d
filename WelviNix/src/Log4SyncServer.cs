namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.Log4SyncServer: one change made on the server, waiting to be sent to the clients.
    /// NumOfSendServer counts the attempts; Status turns true once it has gone through.
    /// </summary>
    [Table(Name = "dbo.Log4SyncServer")]
    [DataContract()]
    public class Log4SyncServer : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared args with an empty property name. PropertyChanging never says which property is
        /// changing, so every setter uses this one instance and no object is allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// LINQ to SQL reads and writes these fields directly through each column's Storage.
        /// Loading a row therefore fills them without going through the setters or raising change
        /// events.
        /// </summary>
        private long _Id;
        private long _ObjectId;
        private int _ObjectType;
        private int _ActionType;
        private System.DateTime _ActionDate;
        private bool _Status;
        private string _Note;
        private int _NumOfSendServer;
        private string _SyncCode;
        private string _RefSyncCode;
        private System.Nullable<long> _UserId;
        private string _UserName;

        public Log4SyncServer()
        {
        }

        /// <summary>
        /// Id comes from the IDENTITY column. It is left out of the insert and read back into _Id
        /// afterwards (AutoSync.OnInsert), so a value set before insert is not what gets stored.
        /// </summary>
        [Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Equality guard: assigning the value already held raises no events, so the row is
                // not marked as changed.
                if ((this._Id != value))
                {
                    // Changing is raised before the field is written, so a listener can still read
                    // the old value. Changed follows with the property name.
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never on this and every other column leaves old values out of the update's
        /// WHERE clause. A concurrent change by another writer is overwritten rather than reported
        /// as a conflict. The DataMember Order numbers fix the element order on the wire and must
        /// stay in step with the peer's contract.
        /// </summary>
        [Column(Storage="_ObjectId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long ObjectId
        {
            get
            {
                return this._ObjectId;
            }
            set
            {
                if ((this._ObjectId != value))
                {
                    this.SendPropertyChanging();
                    this._ObjectId = value;
                    this.SendPropertyChanged("ObjectId");
                }
            }
        }

        [Column(Storage="_ObjectType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public int ObjectType
        {
            get
            {
                return this._ObjectType;
            }
            set
            {
                if ((this._ObjectType != value))
                {
                    this.SendPropertyChanging();
                    this._ObjectType = value;
                    this.SendPropertyChanged("ObjectType");
                }
            }
        }

        [Column(Storage="_ActionType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public int ActionType
        {
            get
            {
                return this._ActionType;
            }
            set
            {
                if ((this._ActionType != value))
                {
                    this.SendPropertyChanging();
                    this._ActionType = value;
                    this.SendPropertyChanged("ActionType");
                }
            }
        }

        /// <summary>
        /// SQL DateTime holds only dates from 1753 onward. An ActionDate left at default(DateTime),
        /// year 1, cannot be stored.
        /// </summary>
        [Column(Storage="_ActionDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public System.DateTime ActionDate
        {
            get
            {
                return this._ActionDate;
            }
            set
            {
                if ((this._ActionDate != value))
                {
                    this.SendPropertyChanging();
                    this._ActionDate = value;
                    this.SendPropertyChanged("ActionDate");
                }
            }
        }

        [Column(Storage="_Status", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public bool Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if ((this._Status != value))
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// NOT NULL with CanBeNull=false: Note must hold a non-null string before the row is
        /// inserted or updated.
        /// </summary>
        [Column(Storage="_Note", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                if ((this._Note != value))
                {
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
                }
            }
        }

        /// <summary>
        /// An int field starts at 0, so a new row goes in with NumOfSendServer 0 unless it is set.
        /// </summary>
        [Column(Storage="_NumOfSendServer", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public int NumOfSendServer
        {
            get
            {
                return this._NumOfSendServer;
            }
            set
            {
                if ((this._NumOfSendServer != value))
                {
                    this.SendPropertyChanging();
                    this._NumOfSendServer = value;
                    this.SendPropertyChanged("NumOfSendServer");
                }
            }
        }

        /// <summary>
        /// SyncCode and RefSyncCode are both NOT NULL and limited to 255 characters by the column.
        /// </summary>
        [Column(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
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

        [Column(Storage="_RefSyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
        public string RefSyncCode
        {
            get
            {
                return this._RefSyncCode;
            }
            set
            {
                if ((this._RefSyncCode != value))
                {
                    this.SendPropertyChanging();
                    this._RefSyncCode = value;
                    this.SendPropertyChanged("RefSyncCode");
                }
            }
        }

        /// <summary>
        /// UserId and UserName are the only columns that may be left null.
        /// </summary>
        [Column(Storage="_UserId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
        public System.Nullable<long> UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        [Column(Storage="_UserName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the shared empty-name args. When no handler is attached, nothing is raised.
        /// Virtual, so a subclass can hook in.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Each call builds new args carrying the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
