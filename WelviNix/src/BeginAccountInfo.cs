namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.BeginAccount as the views read it: the columns of BeginAccount without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.BeginAccount")]
    [DataContract()]
    public class BeginAccountInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared args with an empty name. Listeners learn only that the row is about to change,
        /// and no args are allocated per call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _BeginAccountId;
        private long _CompanyId;
        private System.DateTime _EntDate;
        private string _AccountCode;
        private decimal _MoneyDebit;
        private decimal _MoneyCredit;
        private long _UserId;

        public BeginAccountInfo()
        {
        }

        /// <summary>
        /// Identity key generated by the database. AutoSync.OnInsert reloads it after an insert, so
        /// a value assigned before submit is not the one stored.
        /// </summary>
        [Column(Storage="_BeginAccountId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long BeginAccountId
        {
            get
            {
                return this._BeginAccountId;
            }
            set
            {
                if ((this._BeginAccountId != value))
                {
                    this.SendPropertyChanging();
                    this._BeginAccountId = value;
                    this.SendPropertyChanged("BeginAccountId");
                }
            }
        }

        /// <summary>
        /// NOT NULL with no default here, so an unassigned CompanyId is stored as 0. UserId behaves
        /// the same way.
        /// </summary>
        [Column(Storage="_CompanyId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long CompanyId
        {
            get
            {
                return this._CompanyId;
            }
            set
            {
                if ((this._CompanyId != value))
                {
                    this.SendPropertyChanging();
                    this._CompanyId = value;
                    this.SendPropertyChanged("CompanyId");
                }
            }
        }

        /// <summary>
        /// NOT NULL. An unset value is DateTime.MinValue, which lies before the earliest date a SQL
        /// DateTime column accepts, so the submit fails.
        /// </summary>
        [Column(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public System.DateTime EntDate
        {
            get
            {
                return this._EntDate;
            }
            set
            {
                if ((this._EntDate != value))
                {
                    this.SendPropertyChanging();
                    this._EntDate = value;
                    this.SendPropertyChanged("EntDate");
                }
            }
        }

        /// <summary>
        /// Limited to 50 characters, while AccountSystem.AccountCode allows 255, so a code longer
        /// than 50 from that table does not fit here. A null fails at submit.
        /// </summary>
        [Column(Storage="_AccountCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
        /// Debit and credit are separate NOT NULL money columns, so an unset side is 0. This class
        /// sets neither from the other, and both may be non-zero at once.
        /// </summary>
        [Column(Storage="_MoneyDebit", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public decimal MoneyDebit
        {
            get
            {
                return this._MoneyDebit;
            }
            set
            {
                if ((this._MoneyDebit != value))
                {
                    this.SendPropertyChanging();
                    this._MoneyDebit = value;
                    this.SendPropertyChanged("MoneyDebit");
                }
            }
        }

        [Column(Storage="_MoneyCredit", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public decimal MoneyCredit
        {
            get
            {
                return this._MoneyCredit;
            }
            set
            {
                if ((this._MoneyCredit != value))
                {
                    this.SendPropertyChanging();
                    this._MoneyCredit = value;
                    this.SendPropertyChanged("MoneyCredit");
                }
            }
        }

        [Column(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public long UserId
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
