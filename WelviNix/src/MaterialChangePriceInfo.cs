namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.MaterialChangePrice as the views read it: the columns of MaterialChangePrice without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.MaterialChangePrice")]
    [DataContract()]
    public class MaterialChangePriceInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging notice.
        /// The change tracker only needs to know that some value is about to change, so no
        /// allocation is made per setter call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _MaterialChangePriceId;
        private long _MaterialId;
        private string _MaterialCode;
        private string _MaterialName;
        private decimal _BuyPrice;
        private decimal _Wholesale;
        private decimal _SellPrice;
        private System.DateTime _EffectDate;
        private bool _IsFinish;
        private string _Note;

        /// <summary>
        /// The class has no association holders, so the constructor has nothing to set up and
        /// deserialization needs no hook, unlike the other entities of this table family.
        /// </summary>
        public MaterialChangePriceInfo()
        {
        }

        /// <summary>
        /// The database generates the key, and AutoSync.OnInsert reads it back after insert, so a
        /// new row holds 0 until it is submitted. Every column uses UpdateCheck.Never and there is
        /// no version column, so an update compares no original values and the last submit
        /// overwrites a concurrent edit.
        /// </summary>
        [Column(Storage="_MaterialChangePriceId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long MaterialChangePriceId
        {
            get
            {
                return this._MaterialChangePriceId;
            }
            set
            {
                // The events are raised only on a real change, so an unchanged assignment does not
                // mark the row modified. The same check guards every setter below.
                if ((this._MaterialChangePriceId != value))
                {
                    // Must run before the field is written so the tracker can copy the original
                    // values first. Raised afterwards, it would record the new value as the
                    // original, and the change would not be saved.
                    this.SendPropertyChanging();
                    this._MaterialChangePriceId = value;
                    this.SendPropertyChanged("MaterialChangePriceId");
                }
            }
        }

        [Column(Storage="_MaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long MaterialId
        {
            get
            {
                return this._MaterialId;
            }
            set
            {
                if ((this._MaterialId != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialId = value;
                    this.SendPropertyChanged("MaterialId");
                }
            }
        }

        /// <summary>
        /// NOT NULL with CanBeNull=false, but the field starts null, so it must be set before
        /// insert. The same holds for MaterialName and Note. At most 50 characters here, while
        /// MaterialInfo maps MaterialCode as NVarChar(100).
        /// </summary>
        [Column(Storage="_MaterialCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string MaterialCode
        {
            get
            {
                return this._MaterialCode;
            }
            set
            {
                if ((this._MaterialCode != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialCode = value;
                    this.SendPropertyChanged("MaterialCode");
                }
            }
        }

        [Column(Storage="_MaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public string MaterialName
        {
            get
            {
                return this._MaterialName;
            }
            set
            {
                if ((this._MaterialName != value))
                {
                    this.SendPropertyChanging();
                    this._MaterialName = value;
                    this.SendPropertyChanged("MaterialName");
                }
            }
        }

        /// <summary>
        /// BuyPrice, Wholesale and SellPrice are separate Money columns with four decimal places.
        /// Nothing in this class derives one from another.
        /// </summary>
        [Column(Storage="_BuyPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public decimal BuyPrice
        {
            get
            {
                return this._BuyPrice;
            }
            set
            {
                if ((this._BuyPrice != value))
                {
                    this.SendPropertyChanging();
                    this._BuyPrice = value;
                    this.SendPropertyChanged("BuyPrice");
                }
            }
        }

        [Column(Storage="_Wholesale", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public decimal Wholesale
        {
            get
            {
                return this._Wholesale;
            }
            set
            {
                if ((this._Wholesale != value))
                {
                    this.SendPropertyChanging();
                    this._Wholesale = value;
                    this.SendPropertyChanged("Wholesale");
                }
            }
        }

        [Column(Storage="_SellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public decimal SellPrice
        {
            get
            {
                return this._SellPrice;
            }
            set
            {
                if ((this._SellPrice != value))
                {
                    this.SendPropertyChanging();
                    this._SellPrice = value;
                    this.SendPropertyChanged("SellPrice");
                }
            }
        }

        /// <summary>
        /// SQL datetime starts in the year 1753. A value left at default(DateTime), which is the
        /// year 1, cannot be stored, and the save fails.
        /// </summary>
        [Column(Storage="_EffectDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public System.DateTime EffectDate
        {
            get
            {
                return this._EffectDate;
            }
            set
            {
                if ((this._EffectDate != value))
                {
                    this.SendPropertyChanging();
                    this._EffectDate = value;
                    this.SendPropertyChanged("EffectDate");
                }
            }
        }

        [Column(Storage="_IsFinish", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public bool IsFinish
        {
            get
            {
                return this._IsFinish;
            }
            set
            {
                if ((this._IsFinish != value))
                {
                    this.SendPropertyChanging();
                    this._IsFinish = value;
                    this.SendPropertyChanged("IsFinish");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        /// New args are created on every call so each notice carries its name. The names passed in
        /// must match the property names exactly for bindings to react.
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
