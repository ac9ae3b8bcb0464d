namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.Client as the views read it: the columns of Client without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.Client")]
    [DataContract()]
    public class ClientInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-named args: the changing event only signals that the row is about to
        /// change, so one instance serves every setter.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ClientId;
        private string _ClientCode;
        private string _CounterName;
        private string _BranchName;
        private string _Note;
        private bool _IsActive;
        private string _IPLAN;
        private string _ConputerName;
        private string _SyncCode;

        /// <summary>
        /// There are no association holders, so nothing needs setting up here and no
        /// deserialization hook is needed.
        /// </summary>
        public ClientInfo()
        {
        }

        /// <summary>
        /// The database assigns the id from its IDENTITY, and AutoSync.OnInsert reads the new value
        /// back into this property after the insert is submitted. Every column uses
        /// UpdateCheck.Never and there is no version column, so an update matches on ClientId alone
        /// and the last submit wins.
        /// </summary>
        [Column(Storage="_ClientId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long ClientId
        {
            get
            {
                return this._ClientId;
            }
            set
            {
                if ((this._ClientId != value))
                {
                    this.SendPropertyChanging();
                    this._ClientId = value;
                    this.SendPropertyChanged("ClientId");
                }
            }
        }

        /// <summary>
        /// ClientCode and SyncCode allow 255 characters, while the other text columns here allow
        /// 250. A longer value is rejected by the database when changes are submitted.
        /// </summary>
        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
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

        [Column(Storage="_CounterName", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string CounterName
        {
            get
            {
                return this._CounterName;
            }
            set
            {
                if ((this._CounterName != value))
                {
                    this.SendPropertyChanging();
                    this._CounterName = value;
                    this.SendPropertyChanged("CounterName");
                }
            }
        }

        [Column(Storage="_BranchName", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public string BranchName
        {
            get
            {
                return this._BranchName;
            }
            set
            {
                if ((this._BranchName != value))
                {
                    this.SendPropertyChanging();
                    this._BranchName = value;
                    this.SendPropertyChanged("BranchName");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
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
        /// The column is Bit NOT NULL, so a new row that was never given a value is saved as false.
        /// </summary>
        [Column(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                if ((this._IsActive != value))
                {
                    this.SendPropertyChanging();
                    this._IsActive = value;
                    this.SendPropertyChanged("IsActive");
                }
            }
        }

        [Column(Storage="_IPLAN", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public string IPLAN
        {
            get
            {
                return this._IPLAN;
            }
            set
            {
                if ((this._IPLAN != value))
                {
                    this.SendPropertyChanging();
                    this._IPLAN = value;
                    this.SendPropertyChanged("IPLAN");
                }
            }
        }

        [Column(Storage="_ConputerName", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public string ConputerName
        {
            get
            {
                return this._ConputerName;
            }
            set
            {
                if ((this._ConputerName != value))
                {
                    this.SendPropertyChanging();
                    this._ConputerName = value;
                    this.SendPropertyChanged("ConputerName");
                }
            }
        }

        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object is built per call because the property name differs each time.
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
