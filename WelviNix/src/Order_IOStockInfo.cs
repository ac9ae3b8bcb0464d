namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.Order_IOStock as the views read it: the columns of Order_IOStock without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.Order_IOStock")]
    [DataContract()]
    public class Order_IOStockInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging event. Its empty name means the event
        /// never says which member changes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _Order_IOStockId;
        private string _IOStockNumber;
        private string _OrderNumber;
        private System.DateTime _DateOrder;
        private System.DateTime _DateProcess;

        /// <summary>
        /// With no associations there is nothing to set up, so fields keep their defaults.
        /// </summary>
        public Order_IOStockInfo()
        {
        }

        /// <summary>
        /// The key is not generated by the database, so the caller must set it before insert. If it
        /// is left at 0 or duplicates an existing row, the insert fails at submit.
        /// </summary>
        [Column(Storage="_Order_IOStockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long Order_IOStockId
        {
            get
            {
                return this._Order_IOStockId;
            }
            set
            {
                // Assigning the current value raises no events and does not mark the row modified.
                if ((this._Order_IOStockId != value))
                {
                    this.SendPropertyChanging();
                    this._Order_IOStockId = value;
                    this.SendPropertyChanged("Order_IOStockId");
                }
            }
        }

        [Column(Storage="_IOStockNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public string IOStockNumber
        {
            get
            {
                return this._IOStockNumber;
            }
            set
            {
                if ((this._IOStockNumber != value))
                {
                    this.SendPropertyChanging();
                    this._IOStockNumber = value;
                    this.SendPropertyChanged("IOStockNumber");
                }
            }
        }

        [Column(Storage="_OrderNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string OrderNumber
        {
            get
            {
                return this._OrderNumber;
            }
            set
            {
                if ((this._OrderNumber != value))
                {
                    this.SendPropertyChanging();
                    this._OrderNumber = value;
                    this.SendPropertyChanged("OrderNumber");
                }
            }
        }

        /// <summary>
        /// Both dates are NOT NULL. An unset DateTime keeps DateTime.MinValue, which lies below SQL
        /// datetime's range, so it fails at submit.
        /// </summary>
        [Column(Storage="_DateOrder", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public System.DateTime DateOrder
        {
            get
            {
                return this._DateOrder;
            }
            set
            {
                if ((this._DateOrder != value))
                {
                    // Changing fires before the write so the DataContext can keep the original
                    // value.
                    this.SendPropertyChanging();
                    this._DateOrder = value;
                    this.SendPropertyChanged("DateOrder");
                }
            }
        }

        [Column(Storage="_DateProcess", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public System.DateTime DateProcess
        {
            get
            {
                return this._DateProcess;
            }
            set
            {
                if ((this._DateProcess != value))
                {
                    this.SendPropertyChanging();
                    this._DateProcess = value;
                    this.SendPropertyChanged("DateProcess");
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
