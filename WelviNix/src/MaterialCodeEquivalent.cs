namespace WelviNix
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System;
    using System.Runtime.Serialization;
    /// <summary>
    /// Entity for dbo.MaterialCodeEquivalent. The key is assigned by the caller, not by the
    /// database.
    /// </summary>
    [Table(Name="dbo.MaterialCodeEquivalent")]
    [DataContract()]
    public class MaterialCodeEquivalent : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 私有变量定义
        private long _MaterialCodeEquivalentId;
        private long _MaterialId;
        private string _Code;
        private bool _Invalid;
        private bool _Disable;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;
        /// <summary>
        /// One shared instance with an empty property name. PropertyChanging only tells the change
        /// tracker that some value is about to change, so the tracker can copy the original values
        /// first. Allocating one per call would add nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        public MaterialCodeEquivalent()
        {
            this.Initialize();}
        #region 字段属性定义
        /// <summary>
        /// No IsDbGenerated here, so the caller must set a unique key before inserting. A new
        /// object keeps the default 0, and a second unset insert would collide on that key.
        /// </summary>
        [Column(Storage="_MaterialCodeEquivalentId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long MaterialCodeEquivalentId
        {
            get
            {
                return this._MaterialCodeEquivalentId;
            }
            set
            {
                // Raising the events only on a real change keeps an unchanged assignment from
                // marking the entity modified and issuing a needless UPDATE.
                if ((this._MaterialCodeEquivalentId != value))
                {
                    // Must run before the field is written. The tracker snapshots the original
                    // values on this event, and raising it afterwards would record the new value
                    // as the original, so the change would go unsaved.
                    this.SendPropertyChanging();
                    this._MaterialCodeEquivalentId = value;
                    this.SendPropertyChanged("MaterialCodeEquivalentId");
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
                    if (this._Material.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MaterialId = value;
                    this.SendPropertyChanged("MaterialId");
                }
            }
        }
        /// <summary>
        /// NVarChar(255): text longer than 255 characters is rejected when saved. Null is allowed.
        /// </summary>
        [Column(Storage="_Code", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                // String != compares by value. A new instance with the same text counts as
                // unchanged, while null and empty count as different.
                if ((this._Code != value))
                {
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }
        [Column(Storage="_Invalid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public bool Invalid
        {
            get
            {
                return this._Invalid;
            }
            set
            {
                if ((this._Invalid != value))
                {
                    this.SendPropertyChanging();
                    this._Invalid = value;
                    this.SendPropertyChanged("Invalid");
                }
            }
        }
        [Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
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
        /// <summary>
        /// Every column but this one uses UpdateCheck.Never, so optimistic concurrency rests only
        /// on this rowversion. An update fails if the row changed since it was read.
        /// AutoSync.Always reloads the new server value after each insert and update.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                // Binary overloads != to compare byte contents. Assigning an equal copy therefore
                // raises no change events.
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }
        /// <summary>
        /// VarBinary(8) matches the 8-byte size of a rowversion, so this column can hold a copy of
        /// another row's TimeStamp value.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
        [DataMember(Order = 8)]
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
        #endregion
        /// <summary>
        /// LINQ to SQL subscribes to these events when the entity is attached to a DataContext, and
        /// uses them for change tracking.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so that a subclass can hook change notification. An override that skips the base
        /// call stops change tracking for every property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <summary>
        /// PropertyChanged carries the property name, unlike PropertyChanging. The names passed in
        /// must match the property names exactly for bindings to react.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Associations
        private EntityRef<Material> _Material;

        [Association(Name="Material_MaterialCodeEquivalent", Storage="_Material", ThisKey="MaterialId", OtherKey="MaterialId", IsForeignKey=true)]
        public Material Material
        {
            get
            {
                return this._Material.Entity;
            }
            set
            {
                Material previousValue = this._Material.Entity;
                if (((previousValue != value) 
                            || (this._Material.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Material.Entity = null;
                        previousValue.MaterialCodeEquivalents.Remove(this);
                    }
                    this._Material.Entity = value;
                    if ((value != null))
                    {
                        value.MaterialCodeEquivalents.Add(this);
                        this._MaterialId = value.MaterialId;
                    }
                    else
                    {
                        this._MaterialId = default(long);
                    }
                    this.SendPropertyChanged("Material");
                }
            }
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            this._Material = default(EntityRef<Material>);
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
