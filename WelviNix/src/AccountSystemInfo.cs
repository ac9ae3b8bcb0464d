namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.AccountSystem as the views read it: the columns of AccountSystem without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.AccountSystem")]
    [DataContract()]
    public class AccountSystemInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared args with an empty name. PropertyChanging listeners are not told which member
        /// changes, and no args are allocated for that event.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _AccountSystemId;
        private string _AccountCode;
        private string _AccountName;
        private int _AccountType;
        private string _Note;

        public AccountSystemInfo()
        {
        }

        /// <summary>
        /// Primary key. AutoSync.OnInsert reloads it from the database after an insert.
        /// </summary>
        [Column(Storage="_AccountSystemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long AccountSystemId
        {
            get
            {
                return this._AccountSystemId;
            }
            set
            {
                // Unchanged values return before any event, so assigning the same value again does
                // not mark the row modified.
                if ((this._AccountSystemId != value))
                {
                    this.SendPropertyChanging();
                    this._AccountSystemId = value;
                    this.SendPropertyChanged("AccountSystemId");
                }
            }
        }

        /// <summary>
        /// The Order values 1 to 5 fix the serialized order of members. Only members marked
        /// DataMember are written, so the events are never serialized.
        /// </summary>
        [Column(Storage="_AccountCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public string AccountCode
        {
            get
            {
                return this._AccountCode;
            }
            set
            {
                if ((this._AccountCode != value))
                {
                    this.SendPropertyChanging();
                    this._AccountCode = value;
                    this.SendPropertyChanged("AccountCode");
                }
            }
        }

        /// <summary>
        /// NOT NULL with CanBeNull=false, like Note. A null fails only when changes are submitted.
        /// </summary>
        [Column(Storage="_AccountName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string AccountName
        {
            get
            {
                return this._AccountName;
            }
            set
            {
                if ((this._AccountName != value))
                {
                    this.SendPropertyChanging();
                    this._AccountName = value;
                    this.SendPropertyChanged("AccountName");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, so an unset type is stored as 0.
        /// </summary>
        [Column(Storage="_AccountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public int AccountType
        {
            get
            {
                return this._AccountType;
            }
            set
            {
                if ((this._AccountType != value))
                {
                    this.SendPropertyChanging();
                    this._AccountType = value;
                    this.SendPropertyChanged("AccountType");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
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
        /// Stays null until a listener subscribes, and until then the Send methods raise nothing.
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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
