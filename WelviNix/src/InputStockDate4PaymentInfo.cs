namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.InputStockDate4Payment as the views read it: the columns of InputStockDate4Payment without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.InputStockDate4Payment")]
    [DataContract()]
    public class InputStockDate4PaymentInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all setters. The empty name says only that some field is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// No TimeStamp is mapped and every column has UpdateCheck.Never, so an update through this
        /// type matches the row on Id alone.
        /// </summary>
        private long _Id;
        private long _IOStockId;
        private System.DateTime _DateWillPayment;
        private bool _IsPayment;
        private string _Note;

        /// <summary>
        /// There are no partial hooks here, so nothing runs on creation, and a change raises only
        /// the two events.
        /// </summary>
        public InputStockDate4PaymentInfo()
        {
        }

        /// <summary>
        /// IDENTITY appears in DbType but IsDbGenerated is not set, so an insert through this type
        /// sends the Id held in memory.
        /// </summary>
        [Column(Storage="_Id", DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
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
        /// A row read from the table always carries a non-null Note. A new object holds null until
        /// one is set, and submitting it that way fails.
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before the field is written, so a tracker can keep the original value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after the field is written, so listeners read the new value.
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
