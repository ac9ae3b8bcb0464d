namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.LoginUserList as the views read it: the columns of LoginUserList without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.LoginUserList")]
    [DataContract()]
    public class LoginUserListInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _LoginId;
        private string _UserName;
        private string _Password;
        private int _RuleId;
        private bool _InValid;
        private bool _Disable;
        private EntitySet<UserLoginByStockInfo> _UserLoginByStockInfos;
        private EntitySet<CheckStockInfo> _CheckStockInfos;
        private EntitySet<UserLoginByGrpMaterialInfo> _UserLoginByGrpMaterialInfos;
        private EntitySet<UserLoginBySupplierInfo> _UserLoginBySupplierInfos;
        private EntityRef<RuleUserInfo> _RuleUserInfo;
        /// <summary>
        /// True only between OnSerializing and OnSerialized. The child-set getters read it to hand
        /// out null for sets that were never loaded.
        /// </summary>
        private bool serializing;

        public LoginUserListInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// LoginId comes from the IDENTITY column and is read back after insert. All four child
        /// sets link rows whose UserId equals this LoginId.
        /// </summary>
        [Column(Storage="_LoginId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long LoginId
        {
            get
            {
                return this._LoginId;
            }
            set
            {
                if ((this._LoginId != value))
                {
                    this.SendPropertyChanging();
                    this._LoginId = value;
                    this.SendPropertyChanged("LoginId");
                }
            }
        }

        /// <summary>
        /// UserName and Password are NOT NULL and limited to 50 characters by their columns.
        /// </summary>
        [Column(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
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

        [Column(Storage="_Password", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                if ((this._Password != value))
                {
                    this.SendPropertyChanging();
                    this._Password = value;
                    this.SendPropertyChanged("Password");
                }
            }
        }

        [Column(Storage="_RuleId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public int RuleId
        {
            get
            {
                return this._RuleId;
            }
            set
            {
                if ((this._RuleId != value))
                {
                    // Once RuleUserInfo is loaded or assigned, the key may change only through
                    // that reference. Setting RuleId directly then throws
                    // ForeignKeyReferenceAlreadyHasValueException, so the key and the reference
                    // cannot disagree.
                    if (this._RuleUserInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._RuleId = value;
                    this.SendPropertyChanged("RuleId");
                }
            }
        }

        [Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public bool InValid
        {
            get
            {
                return this._InValid;
            }
            set
            {
                if ((this._InValid != value))
                {
                    this.SendPropertyChanging();
                    this._InValid = value;
                    this.SendPropertyChanged("InValid");
                }
            }
        }

        [Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public bool Disable
        {
            get
            {
                return this._Disable;
            }
            set
            {
                if ((this._Disable != value))
                {
                    this.SendPropertyChanging();
                    this._Disable = value;
                    this.SendPropertyChanged("Disable");
                }
            }
        }

        [Association(Name="LoginUserListInfo_UserLoginByStockInfo", Storage="_UserLoginByStockInfos", ThisKey="LoginId", OtherKey="UserId")]
        [DataMember(Order = 7, EmitDefaultValue = false)]
        public EntitySet<UserLoginByStockInfo> UserLoginByStockInfos
        {
            get
            {
                // While serializing, an unloaded set reads as null. With EmitDefaultValue=false
                // the member is then left out, and serialization does not trigger a deferred load
                // of child rows.
                if ((this.serializing && (this._UserLoginByStockInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._UserLoginByStockInfos;
            }
            set
            {
                // Assign fills this object's own EntitySet, which keeps its attach and detach
                // handlers, instead of swapping in the set passed.
                this._UserLoginByStockInfos.Assign(value);
            }
        }

        [Association(Name="LoginUserListInfo_CheckStockInfo", Storage="_CheckStockInfos", ThisKey="LoginId", OtherKey="UserId")]
        [DataMember(Order = 8, EmitDefaultValue = false)]
        public EntitySet<CheckStockInfo> CheckStockInfos
        {
            get
            {
                if ((this.serializing && (this._CheckStockInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._CheckStockInfos;
            }
            set
            {
                this._CheckStockInfos.Assign(value);
            }
        }

        [Association(Name="LoginUserListInfo_UserLoginByGrpMaterialInfo", Storage="_UserLoginByGrpMaterialInfos", ThisKey="LoginId", OtherKey="UserId")]
        [DataMember(Order = 9, EmitDefaultValue = false)]
        public EntitySet<UserLoginByGrpMaterialInfo> UserLoginByGrpMaterialInfos
        {
            get
            {
                if ((this.serializing && (this._UserLoginByGrpMaterialInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._UserLoginByGrpMaterialInfos;
            }
            set
            {
                this._UserLoginByGrpMaterialInfos.Assign(value);
            }
        }

        [Association(Name="LoginUserListInfo_UserLoginBySupplierInfo", Storage="_UserLoginBySupplierInfos", ThisKey="LoginId", OtherKey="UserId")]
        [DataMember(Order = 10, EmitDefaultValue = false)]
        public EntitySet<UserLoginBySupplierInfo> UserLoginBySupplierInfos
        {
            get
            {
                if ((this.serializing && (this._UserLoginBySupplierInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._UserLoginBySupplierInfos;
            }
            set
            {
                this._UserLoginBySupplierInfos.Assign(value);
            }
        }

        /// <summary>
        /// There is no DataMember here, so the parent rule is not serialized and only RuleId
        /// carries the link.
        /// </summary>
        [Association(Name="RuleUserInfo_LoginUserListInfo", Storage="_RuleUserInfo", ThisKey="RuleId", OtherKey="RuleId", IsForeignKey=true)]
        public RuleUserInfo RuleUserInfo
        {
            get
            {
                return this._RuleUserInfo.Entity;
            }
            set
            {
                RuleUserInfo previousValue = this._RuleUserInfo.Entity;
                // The second test lets the first assignment through even when it equals the
                // current null. Assigning null to a fresh object still marks the reference as
                // assigned and sets RuleId to 0.
                if (((previousValue != value) 
                            || (this._RuleUserInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before this object leaves the old parent's collection.
                        // If that removal calls back into this setter, it finds null already in
                        // place and an assigned reference, and does nothing.
                        this._RuleUserInfo.Entity = null;
                        previousValue.LoginUserListInfos.Remove(this);
                    }
                    // Entity is set before this object joins the new parent's collection, for the
                    // same reason: a callback from Add finds the value already there and stops.
                    this._RuleUserInfo.Entity = value;
                    if ((value != null))
                    {
                        value.LoginUserListInfos.Add(this);
                        // Written to the field rather than through RuleId, whose setter would
                        // throw now that a reference is assigned.
                        this._RuleId = value.RuleId;
                    }
                    else
                    {
                        // With no parent, RuleId falls back to 0.
                        this._RuleId = default(int);
                    }
                    this.SendPropertyChanged("RuleUserInfo");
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

        /// <summary>
        /// Called by the EntitySet when a child is added. The child's reference is pointed back
        /// here, after this row is announced as changing.
        /// </summary>
        private void attach_UserLoginByStockInfos(UserLoginByStockInfo entity)
        {
            this.SendPropertyChanging();
            entity.LoginUserListInfo = this;
        }

        /// <summary>
        /// Called by the EntitySet when a child is removed. The child's reference is cleared.
        /// </summary>
        private void detach_UserLoginByStockInfos(UserLoginByStockInfo entity)
        {
            this.SendPropertyChanging();
            entity.LoginUserListInfo = null;
        }

        private void attach_CheckStockInfos(CheckStockInfo entity)
        {
            this.SendPropertyChanging();
            entity.LoginUserListInfo = this;
        }

        private void detach_CheckStockInfos(CheckStockInfo entity)
        {
            this.SendPropertyChanging();
            entity.LoginUserListInfo = null;
        }

        private void attach_UserLoginByGrpMaterialInfos(UserLoginByGrpMaterialInfo entity)
        {
            this.SendPropertyChanging();
            entity.LoginUserListInfo = this;
        }

        private void detach_UserLoginByGrpMaterialInfos(UserLoginByGrpMaterialInfo entity)
        {
            this.SendPropertyChanging();
            entity.LoginUserListInfo = null;
        }

        private void attach_UserLoginBySupplierInfos(UserLoginBySupplierInfo entity)
        {
            this.SendPropertyChanging();
            entity.LoginUserListInfo = this;
        }

        private void detach_UserLoginBySupplierInfos(UserLoginBySupplierInfo entity)
        {
            this.SendPropertyChanging();
            entity.LoginUserListInfo = null;
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            this._UserLoginByStockInfos = new EntitySet<UserLoginByStockInfo>(new Action<UserLoginByStockInfo>(this.attach_UserLoginByStockInfos), new Action<UserLoginByStockInfo>(this.detach_UserLoginByStockInfos));
            this._CheckStockInfos = new EntitySet<CheckStockInfo>(new Action<CheckStockInfo>(this.attach_CheckStockInfos), new Action<CheckStockInfo>(this.detach_CheckStockInfos));
            this._UserLoginByGrpMaterialInfos = new EntitySet<UserLoginByGrpMaterialInfo>(new Action<UserLoginByGrpMaterialInfo>(this.attach_UserLoginByGrpMaterialInfos), new Action<UserLoginByGrpMaterialInfo>(this.detach_UserLoginByGrpMaterialInfos));
            this._UserLoginBySupplierInfos = new EntitySet<UserLoginBySupplierInfo>(new Action<UserLoginBySupplierInfo>(this.attach_UserLoginBySupplierInfos), new Action<UserLoginBySupplierInfo>(this.detach_UserLoginBySupplierInfos));
            // An empty EntityRef. HasLoadedOrAssignedValue stays false until a load or an
            // assignment, and that is the state the RuleId guard checks.
            this._RuleUserInfo = default(EntityRef<RuleUserInfo>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Without this the four EntitySets would be null after deserialization, and their
            // setters would fail on Assign.
            this.Initialize();
        }

        [OnSerializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            // Opens the window in which unloaded child sets read as null. OnSerialized closes it
            // again.
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }
    }
}
