namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.OutputStockDate4Payment: the date an output stock bill is due to be paid.
    /// </summary>
    [Table(Name = "dbo.OutputStockDate4Payment")]
    [DataContract()]
    public class OutputStockDate4Payment : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging event. Its empty name means the event
        /// never says which member changes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _Id;
        private long _IOStockId;
        private System.DateTime _DateWillPayment;
        private bool _IsPayment;
        private string _Note;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;

        public OutputStockDate4Payment()
        {
        }

        /// <summary>
        /// The key comes from the IDENTITY column and is not written on insert. AutoSync.OnInsert
        /// copies it back after submit.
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
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// IOStockId is a plain column with no mapped association. Nothing here checks that it
        /// refers to an existing row.
        /// </summary>
        [Column(Storage="_IOStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long IOStockId
        {
            get
            {
                return this._IOStockId;
            }
            set
            {
                if ((this._IOStockId != value))
                {
                    this.SendPropertyChanging();
                    this._IOStockId = value;
                    this.SendPropertyChanged("IOStockId");
                }
            }
        }

        /// <summary>
        /// An unset DateTime is DateTime.MinValue, which lies below SQL datetime's range, so the
        /// insert fails at submit.
        /// </summary>
        [Column(Storage="_DateWillPayment", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public System.DateTime DateWillPayment
        {
            get
            {
                return this._DateWillPayment;
            }
            set
            {
                if ((this._DateWillPayment != value))
                {
                    this.SendPropertyChanging();
                    this._DateWillPayment = value;
                    this.SendPropertyChanged("DateWillPayment");
                }
            }
        }

        [Column(Storage="_IsPayment", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public bool IsPayment
        {
            get
            {
                return this._IsPayment;
            }
            set
            {
                if ((this._IsPayment != value))
                {
                    this.SendPropertyChanging();
                    this._IsPayment = value;
                    this.SendPropertyChanged("IsPayment");
                }
            }
        }

        /// <summary>
        /// The column and the mapping both forbid null, yet the constructor leaves Note null. It
        /// must be set, even to a blank string, before insert.
        /// </summary>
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

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 6)]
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
        [DataMember(Order = 7)]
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
        /// This is the concurrency token. UPDATE and DELETE compare it in their WHERE clause, and a
        /// row changed elsewhere causes a ChangeConflictException. AutoSync.Always refreshes it
        /// after every insert and update.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                // Binary compares its bytes, so assigning an equal copy raises no events.
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        /// <summary>
        /// This is an ordinary nullable column, not the version column. It takes part in no
        /// concurrency check and is written as given. Its 8 bytes match the size of a rowversion
        /// value.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public Binary TimeStampCode
        {
            get
            {
                return this._TimeStampCode;
            }
            set
            {
                // Binary compares its bytes, so assigning an equal copy raises no events.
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
                // Changing fires before the field is written so the DataContext can copy the
                // original values first.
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
