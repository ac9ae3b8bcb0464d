namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.Log4SyncClient as the views read it: the columns of Log4SyncClient without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.Log4SyncClient")]
    [DataContract()]
    public class Log4SyncClientInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This single instance is passed on every changing event, so PropertyChanging never names
        /// the member about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// These are the columns of Log4SyncClient without TimeStamp and TimeStampCode. With no
        /// version member and UpdateCheck.Never throughout, an update through this type is matched
        /// on Id alone.
        /// </summary>
        private long _Id;
        private long _ObjectId;
        private int _ObjectType;
        private string _ObjectUniqueOld;
        private string _ObjectUniqueNew;
        private int _ActionType;
        private string _ClientCode;
        private System.DateTime _ActionDate;
        private bool _Status;
        private string _Note;
        private int _NumOfSendClient;
        private string _SyncCode;
        private string _RefSyncCode;
        private string _ReasonFail;
        private string _ObjectRefFail;
        private System.Nullable<long> _UserId;
        private string _UserName;
        private string _ObjectDescription;

        /// <summary>
        /// DataContractSerializer creates instances without running this constructor or the
        /// instance field initializers, so setup added here would not reach deserialized objects. A
        /// query also fills the Storage fields directly.
        /// </summary>
        public Log4SyncClientInfo()
        {
        }

        /// <summary>
        /// DataMember Order fixes the element order of the serialized form, and the numbers follow
        /// the column order from 1 to 18. Renumbering or inserting a member changes what both ends
        /// of the contract exchange.
        /// </summary>
        [Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // This class has no partial hooks. A setter compares, raises PropertyChanging,
                // writes and raises PropertyChanged, and skips all of it when the value is
                // unchanged.
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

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

        [Column(Storage="_ObjectUniqueOld", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public string ObjectUniqueOld
        {
            get
            {
                return this._ObjectUniqueOld;
            }
            set
            {
                if ((this._ObjectUniqueOld != value))
                {
                    this.SendPropertyChanging();
                    this._ObjectUniqueOld = value;
                    this.SendPropertyChanged("ObjectUniqueOld");
                }
            }
        }

        /// <summary>
        /// NChar(255) pads stored values with trailing spaces to 255 characters, so a value read
        /// back is longer than the one assigned and compares unequal to it.
        /// </summary>
        [Column(Storage="_ObjectUniqueNew", DbType="NChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string ObjectUniqueNew
        {
            get
            {
                return this._ObjectUniqueNew;
            }
            set
            {
                if ((this._ObjectUniqueNew != value))
                {
                    this.SendPropertyChanging();
                    this._ObjectUniqueNew = value;
                    this.SendPropertyChanged("ObjectUniqueNew");
                }
            }
        }

        [Column(Storage="_ActionType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        [Column(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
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

        /// <summary>
        /// SQL datetime only holds dates from 1753 onward, so an ActionDate left at
        /// DateTime.MinValue is rejected on insert.
        /// </summary>
        [Column(Storage="_ActionDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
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
        [DataMember(Order = 9)]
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

        [Column(Storage="_Note", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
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

        [Column(Storage="_NumOfSendClient", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
        public int NumOfSendClient
        {
            get
            {
                return this._NumOfSendClient;
            }
            set
            {
                if ((this._NumOfSendClient != value))
                {
                    this.SendPropertyChanging();
                    this._NumOfSendClient = value;
                    this.SendPropertyChanged("NumOfSendClient");
                }
            }
        }

        [Column(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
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
        [DataMember(Order = 13)]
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
        /// ReasonFail, ObjectRefFail, UserId, UserName and ObjectDescription are the only members
        /// that may be null. Every other string must be set before insert.
        /// </summary>
        [Column(Storage="_ReasonFail", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 14)]
        public string ReasonFail
        {
            get
            {
                return this._ReasonFail;
            }
            set
            {
                if ((this._ReasonFail != value))
                {
                    this.SendPropertyChanging();
                    this._ReasonFail = value;
                    this.SendPropertyChanged("ReasonFail");
                }
            }
        }

        [Column(Storage="_ObjectRefFail", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 15)]
        public string ObjectRefFail
        {
            get
            {
                return this._ObjectRefFail;
            }
            set
            {
                if ((this._ObjectRefFail != value))
                {
                    this.SendPropertyChanging();
                    this._ObjectRefFail = value;
                    this.SendPropertyChanged("ObjectRefFail");
                }
            }
        }

        [Column(Storage="_UserId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 16)]
        public System.Nullable<long> UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                // Null and a value compare unequal and two nulls compare equal, so clearing an
                // already null UserId raises nothing.
                if ((this._UserId != value))
                {
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        [Column(Storage="_UserName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 17)]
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

        [Column(Storage="_ObjectDescription", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 18)]
        public string ObjectDescription
        {
            get
            {
                return this._ObjectDescription;
            }
            set
            {
                if ((this._ObjectDescription != value))
                {
                    this.SendPropertyChanging();
                    this._ObjectDescription = value;
                    this.SendPropertyChanged("ObjectDescription");
                }
            }
        }

        /// <summary>
        /// Events are not data members, so they are not serialized and a deserialized object starts
        /// with no subscribers.
        /// </summary>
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
                // A new args object is built for each raise because it carries the member name;
                // the name must match the property exactly for bindings to refresh.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
