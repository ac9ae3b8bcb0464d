namespace WelviNix
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System;
    using System.Runtime.Serialization;
    /// <summary>
    /// Entity for dbo.MaterialPrice4Branch, which holds one sell price per branch and material
    /// code. The key is assigned by the caller.
    /// </summary>
    [Table(Name="dbo.MaterialPrice4Branch")]
    [DataContract()]
    public class MaterialPrice4Branch : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 私有变量定义
        /// <summary>
        /// The BranchId and MaterialCode pair is not a key in this mapping, so nothing here
        /// prevents two rows for the same branch and code.
        /// </summary>
        private long _ID;
        private long _BranchId;
        private string _MaterialCode;
        private decimal _SellPrice;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        public MaterialPrice4Branch()
        {
            this.Initialize();}
        #region 字段属性定义
        /// <summary>
        /// Supplied by the caller like any other column. With no value assigned it stays 0, so two
        /// new rows would share the key.
        /// </summary>
        [Column(Storage="_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        [Column(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long BranchId
        {
            get
            {
                return this._BranchId;
            }
            set
            {
                if ((this._BranchId != value))
                {
                    if (this._Branch.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BranchId = value;
                    this.SendPropertyChanged("BranchId");
                }
            }
        }
        [Column(Storage="_MaterialCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        [Column(Storage="_SellPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public Binary TimeStampCode
        {
            get
            {
                return this._TimeStampCode;
            }
            set
            {
                if ((this._TimeStampCode != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
                }
            }
        }
        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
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
        #endregion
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


        private string _MaterialName;
        /// <summary>
        /// Name of the material with MaterialCode, filled in by the price screen; not a column.
        /// </summary>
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
                    this._MaterialName = value;
                    this.SendPropertyChanged("MaterialName");
                }
            }
        }

        private string _Unit;
        /// <summary>
        /// Unit of the material with MaterialCode, filled in by the price screen; not a column.
        /// </summary>
        public string Unit
        {
            get
            {
                return this._Unit;
            }
            set
            {
                if ((this._Unit != value))
                {
                    this._Unit = value;
                    this.SendPropertyChanged("Unit");
                }
            }
        }

        #region Associations
        private EntityRef<Branch> _Branch;

        [Association(Name="Branch_MaterialPrice4Branch", Storage="_Branch", ThisKey="BranchId", OtherKey="BranchId", IsForeignKey=true)]
        public Branch Branch
        {
            get
            {
                return this._Branch.Entity;
            }
            set
            {
                Branch previousValue = this._Branch.Entity;
                if (((previousValue != value) 
                            || (this._Branch.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Branch.Entity = null;
                        previousValue.MaterialPrice4Branches.Remove(this);
                    }
                    this._Branch.Entity = value;
                    if ((value != null))
                    {
                        value.MaterialPrice4Branches.Add(this);
                        this._BranchId = value.BranchId;
                    }
                    else
                    {
                        this._BranchId = default(long);
                    }
                    this.SendPropertyChanged("Branch");
                }
            }
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            this._Branch = default(EntityRef<Branch>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        #endregion
    }
}
