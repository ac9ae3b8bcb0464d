namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.IOType as the views read it: the columns of IOType without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.IOType")]
    [DataContract()]
    public class IOTypeInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args object with an empty name is shared by every setter, so a PropertyChanging
        /// listener learns only that some field is about to change, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _IOTypeId;
        private string _IOTypeCode;
        private string _IOTypeName;
        private string _Type;

        public IOTypeInfo()
        {
        }

        /// <summary>
        /// This is the key that rows are matched on. It is not marked as generated, so the IOTypeId
        /// held in memory is the value written and compared.
        /// </summary>
        [Column(Storage="_IOTypeId", DbType="Int NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public int IOTypeId
        {
            get
            {
                return this._IOTypeId;
            }
            set
            {
                // The events fire only for a real change, so assigning the same value again raises
                // nothing.
                if ((this._IOTypeId != value))
                {
                    this.SendPropertyChanging();
                    this._IOTypeId = value;
                    this.SendPropertyChanged("IOTypeId");
                }
            }
        }

        [Column(Storage="_IOTypeCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public string IOTypeCode
        {
            get
            {
                return this._IOTypeCode;
            }
            set
            {
                if ((this._IOTypeCode != value))
                {
                    this.SendPropertyChanging();
                    this._IOTypeCode = value;
                    this.SendPropertyChanged("IOTypeCode");
                }
            }
        }

        [Column(Storage="_IOTypeName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string IOTypeName
        {
            get
            {
                return this._IOTypeName;
            }
            set
            {
                if ((this._IOTypeName != value))
                {
                    this.SendPropertyChanging();
                    this._IOTypeName = value;
                    this.SendPropertyChanged("IOTypeName");
                }
            }
        }

        [Column(Storage="_Type", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before the field is assigned, so a listening tracker can still read the old
        /// value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after the assignment, so listeners read the new value.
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
