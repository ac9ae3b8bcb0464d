namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.MaterialShelf as the views read it: the columns of MaterialShelf without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.MaterialShelf")]
    [DataContract()]
    public class MaterialShelfInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared with an empty name, so PropertyChanging never says which member changes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// TimeStamp is not mapped here, so updates through this class carry no version check. With
        /// UpdateCheck.Never on every column, they overwrite whatever another writer saved since
        /// the read.
        /// </summary>
        private long _MaterialShelfId;
        private long _MaterialId;
        private string _MaterialCode;
        private string _MaterialName;
        private long _ShelfId;
        private string _Note;
        private EntityRef<MaterialInfo> _MaterialInfo;
        private EntityRef<ShelfInfo> _ShelfInfo;

        public MaterialShelfInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// The same IDENTITY key as MaterialShelf: a value set before inserting is ignored, and the
        /// new identity is read back on insert.
        /// </summary>
        [Column(Storage="_MaterialShelfId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long MaterialShelfId
        {
            get
            {
                return this._MaterialShelfId;
            }
            set
            {
                if ((this._MaterialShelfId != value))
                {
                    // Must come before the write, so LINQ to SQL's change tracker keeps the
                    // original value.
                    this.SendPropertyChanging();
                    this._MaterialShelfId = value;
                    this.SendPropertyChanged("MaterialShelfId");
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
                    // While MaterialInfo is loaded or assigned, MaterialId follows it. Change
                    // MaterialInfo instead of the key.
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

        [Column(Storage="_ShelfId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public long ShelfId
        {
            get
            {
                return this._ShelfId;
            }
            set
            {
                if ((this._ShelfId != value))
                {
                    // ShelfId follows ShelfInfo once that reference is loaded or assigned. Change
                    // ShelfInfo instead.
                    if (this._ShelfInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ShelfId = value;
                    this.SendPropertyChanged("ShelfId");
                }
            }
        }

        /// <summary>
        /// NOT NULL here as well: a null Note makes the insert fail.
        /// </summary>
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        [Association(Name="MaterialInfo_MaterialShelfInfo", Storage="_MaterialInfo", ThisKey="MaterialId", OtherKey="MaterialId", IsForeignKey=true)]
        public MaterialInfo MaterialInfo
        {
            get
            {
                return this._MaterialInfo.Entity;
            }
            set
            {
                MaterialInfo previousValue = this._MaterialInfo.Entity;
                // This also runs when nothing is loaded or assigned, so assigning null still
                // zeroes MaterialId and marks the reference as assigned.
                if (((previousValue != value) 
                            || (this._MaterialInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first, so a removal handler that sets this property back to null
                        // finds nothing to change.
                        this._MaterialInfo.Entity = null;
                        previousValue.MaterialShelfInfos.Remove(this);
                    }
                    this._MaterialInfo.Entity = value;
                    if ((value != null))
                    {
                        // The reference is set before the add, so a handler that assigns it back
                        // sees the same MaterialInfo and does nothing.
                        value.MaterialShelfInfos.Add(this);
                        this._MaterialId = value.MaterialId;
                    }
                    else
                    {
                        // The column is NOT NULL, so the row is submitted with 0 unless another
                        // MaterialInfo is assigned.
                        this._MaterialId = default(long);
                    }
                    this.SendPropertyChanged("MaterialInfo");
                }
            }
        }

        [Association(Name="ShelfInfo_MaterialShelfInfo", Storage="_ShelfInfo", ThisKey="ShelfId", OtherKey="ShelfId", IsForeignKey=true)]
        public ShelfInfo ShelfInfo
        {
            get
            {
                return this._ShelfInfo.Entity;
            }
            set
            {
                ShelfInfo previousValue = this._ShelfInfo.Entity;
                if (((previousValue != value) 
                            || (this._ShelfInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ShelfInfo.Entity = null;
                        previousValue.MaterialShelfInfos.Remove(this);
                    }
                    this._ShelfInfo.Entity = value;
                    if ((value != null))
                    {
                        value.MaterialShelfInfos.Add(this);
                        this._ShelfId = value.ShelfId;
                    }
                    else
                    {
                        // A null ShelfInfo likewise leaves 0 as ShelfId on submit.
                        this._ShelfId = default(long);
                    }
                    this.SendPropertyChanged("ShelfInfo");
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
            // The references have no DataMember, so after deserialization nothing is loaded or
            // assigned, and MaterialId and ShelfId can be set directly.
            this._MaterialInfo = default(EntityRef<MaterialInfo>);
            this._ShelfInfo = default(EntityRef<ShelfInfo>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
