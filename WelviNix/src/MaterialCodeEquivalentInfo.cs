namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.MaterialCodeEquivalent as the views read it: the columns of MaterialCodeEquivalent without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.MaterialCodeEquivalent")]
    [DataContract()]
    public class MaterialCodeEquivalentInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared empty-name instance. PropertyChanging only signals that some value is about
        /// to change, so it needs no per-call allocation.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _MaterialCodeEquivalentId;
        private long _MaterialId;
        private string _Code;
        private bool _Invalid;
        private bool _Disable;
        /// <summary>
        /// The MaterialInfo property carries no [DataMember], so the linked record is not
        /// serialized. A default holder is neither loaded nor assigned, which leaves MaterialId
        /// writable.
        /// </summary>
        private EntityRef<MaterialInfo> _MaterialInfo;

        public MaterialCodeEquivalentInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// No IsDbGenerated, so the caller must set a unique key before inserting. A new object
        /// holds 0.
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
                if ((this._MaterialCodeEquivalentId != value))
                {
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
                    // Once MaterialInfo is loaded or assigned, change the material through
                    // MaterialInfo. Changing the id alone would leave the two out of step.
                    if (this._MaterialInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MaterialId = value;
                    this.SendPropertyChanged("MaterialId");
                }
            }
        }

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

        [Association(Name="MaterialInfo_MaterialCodeEquivalentInfo", Storage="_MaterialInfo", ThisKey="MaterialId", OtherKey="MaterialId", IsForeignKey=true)]
        public MaterialInfo MaterialInfo
        {
            get
            {
                return this._MaterialInfo.Entity;
            }
            set
            {
                MaterialInfo previousValue = this._MaterialInfo.Entity;
                // This also runs for an unchanged value while the reference is unloaded. Assigning
                // null to a new record still marks the reference as assigned and sets the id to 0.
                if (((previousValue != value) 
                            || (this._MaterialInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first. When Remove finds this record, it runs MaterialInfo's
                        // detach handler, which sets this property to null. With null already
                        // stored and the reference assigned, that nested call does nothing.
                        this._MaterialInfo.Entity = null;
                        previousValue.MaterialCodeEquivalentInfos.Remove(this);
                    }
                    this._MaterialInfo.Entity = value;
                    if ((value != null))
                    {
                        // Add runs MaterialInfo's attach handler, which sets this property back to
                        // the same value. The reference is already assigned at that point, so the
                        // nested call does nothing.
                        value.MaterialCodeEquivalentInfos.Add(this);
                        // Written to the field directly, because the MaterialId setter would throw
                        // once the reference is assigned. No "MaterialId" notice is raised.
                        this._MaterialId = value.MaterialId;
                    }
                    else
                    {
                        // The column is NOT NULL, so having no material means the id is 0.
                        this._MaterialId = default(long);
                    }
                    this.SendPropertyChanged("MaterialInfo");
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
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            this._MaterialInfo = default(EntityRef<MaterialInfo>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
