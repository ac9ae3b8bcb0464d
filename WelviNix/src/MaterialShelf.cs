namespace WelviNix
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System;
    using System.Runtime.Serialization;
    /// <summary>
    /// Entity for dbo.MaterialShelf. Here the database assigns the key on insert.
    /// </summary>
    [Table(Name="dbo.MaterialShelf")]
    [DataContract()]
    public class MaterialShelf : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region 私有变量定义
        private long _MaterialShelfId;
        private long _MaterialId;
        /// <summary>
        /// MaterialCode and MaterialName repeat values also reachable through MaterialId. Nothing
        /// here keeps them in step.
        /// </summary>
        private string _MaterialCode;
        private string _MaterialName;
        private long _ShelfId;
        private string _Note;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;
        /// <summary>
        /// Shared with an empty name, so PropertyChanging listeners cannot tell which member is
        /// changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
        public MaterialShelf()
        {
            this.Initialize();}
        #region 字段属性定义
        [Column(Storage="_MaterialShelfId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long MaterialShelfId
        {
            // This key is database-generated: LINQ to SQL leaves it out of the INSERT, and
            // OnInsert reads the new identity back into this field. Any value set here before
            // inserting is ignored, so copying a source key into this table does not keep that
            // key.
            get
            {
                return this._MaterialShelfId;
            }
            set
            {
                if ((this._MaterialShelfId != value))
                {
                    // Raised before the write, so LINQ to SQL's change tracker keeps the original
                    // value. Reversing these two lines drops the edit from the next submit.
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
                    // While Material is loaded or assigned, MaterialId is taken from it. Setting
                    // the key alone would split the two, so change Material instead.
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
        /// NOT NULL and at most 255 characters: a null or longer value makes the submit fail.
        /// </summary>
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
        /// <summary>
        /// Same rule as MaterialCode: a null or more than 255 characters fails on submit.
        /// </summary>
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
                    // ShelfId follows Shelf once that reference is loaded or assigned. Change
                    // Shelf instead.
                    if (this._Shelf.HasLoadedOrAssignedValue)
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
        /// Note is NOT NULL in this table, unlike Note in MaterialLogPrice, so a null here makes
        /// the insert fail.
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
        /// <summary>
        /// IsVersion makes this rowversion the concurrency check for the whole row. LINQ to SQL
        /// adds it to the condition of every update and delete, so a row changed elsewhere since it
        /// was read fails with a ChangeConflictException, even though each column says
        /// UpdateCheck.Never. AutoSync.Always reads the new value back after each insert and
        /// update.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
        /// <summary>
        /// A plain nullable 8-byte column that the database does not generate. It holds only what
        /// the code writes, and nothing here ties it to TimeStamp.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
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
        /// <summary>
        /// ClientCode and SyncCode are nullable and are not mapped in MaterialShelfInfo, which uses
        /// the same table, so rows inserted through that class leave both to the database.
        /// </summary>
        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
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
        [DataMember(Order = 10)]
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

        #region Associations
        private EntityRef<Material> _Material;
        private EntityRef<Shelf> _Shelf;

        [Association(Name="Material_MaterialShelf", Storage="_Material", ThisKey="MaterialId", OtherKey="MaterialId", IsForeignKey=true)]
        public Material Material
        {
            get
            {
                return this._Material.Entity;
            }
            set
            {
                Material previousValue = this._Material.Entity;
                // This also runs when the reference is neither loaded nor assigned, so assigning
                // null still zeroes MaterialId and marks the reference as assigned.
                if (((previousValue != value) 
                            || (this._Material.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before leaving the old list, so a removal handler that sets this
                        // property back to null finds nothing to change.
                        this._Material.Entity = null;
                        previousValue.MaterialShelfs.Remove(this);
                    }
                    this._Material.Entity = value;
                    if ((value != null))
                    {
                        // The reference is already set, so an add handler that assigns this
                        // property back meets the same Material and does nothing.
                        value.MaterialShelfs.Add(this);
                        this._MaterialId = value.MaterialId;
                    }
                    else
                    {
                        // NOT NULL column: left like this, the row is submitted with 0 as
                        // MaterialId.
                        this._MaterialId = default(long);
                    }
                    this.SendPropertyChanged("Material");
                }
            }
        }

        [Association(Name="Shelf_MaterialShelf", Storage="_Shelf", ThisKey="ShelfId", OtherKey="ShelfId", IsForeignKey=true)]
        public Shelf Shelf
        {
            get
            {
                return this._Shelf.Entity;
            }
            set
            {
                Shelf previousValue = this._Shelf.Entity;
                if (((previousValue != value) 
                            || (this._Shelf.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Shelf.Entity = null;
                        previousValue.MaterialShelfs.Remove(this);
                    }
                    this._Shelf.Entity = value;
                    if ((value != null))
                    {
                        value.MaterialShelfs.Add(this);
                        this._ShelfId = value.ShelfId;
                    }
                    else
                    {
                        // As with Material, a null Shelf leaves 0 as ShelfId on submit.
                        this._ShelfId = default(long);
                    }
                    this.SendPropertyChanged("Shelf");
                }
            }
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            // A default EntityRef holds nothing, loaded or assigned. The references carry no
            // DataMember, so after deserialization they are empty and MaterialId and ShelfId can
            // be set directly.
            this._Material = default(EntityRef<Material>);
            this._Shelf = default(EntityRef<Shelf>);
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
