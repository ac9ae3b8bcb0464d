/*
 * Maps a row of dbo.TypeGoods for LINQ to SQL and data-contract serialization. It links the row to
 * one parent TradeGoodInfo through TradeGoodsId and to two child collections, GrpMaterialInfos and
 * BuildDetailInfos. Scalar setters raise PropertyChanging and PropertyChanged around each real
 * change. The TradeGoodInfo setter keeps both ends of the parent link in step: it moves this
 * object between parents' TypeGoodInfos collections and copies the parent key into TradeGoodsId.
 * Initialize must run before any association is touched, so both the constructor and
 * OnDeserializing call it. A serializing flag, set and cleared by the serialization callbacks,
 * makes the collection getters return null for sets never loaded.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

namespace WelviNix
{
    [Table(Name="dbo.TypeGoods")]
    [DataContract]
    public class TypeGoodInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Database identity key, 0 until the insert's generated value is synced back. Both child
        /// associations join on it.
        /// </summary>
        private long _TypeGoodsId = 0;

        /// <summary>
        /// Foreign key to the parent row. The TradeGoodInfo setter writes this field directly to
        /// keep it equal to the referenced parent's key.
        /// </summary>
        private long _TradeGoodsId = 0;

        /// <summary>
        /// Starts null although its column is NOT NULL with CanBeNull=false; the same holds for
        /// TypeGoodsName and Note, so all three need values before insert.
        /// </summary>
        private string _TypeGoodsCode = null;

        private string _TypeGoodsName = null;

        private string _Note = null;

        private bool _InValid = false;

        private bool _Disable = false;

        /// <summary>
        /// Children whose TypeGoodsId equals this row's key. Initialize creates the set with attach
        /// and detach callbacks, so adding or removing an item updates that item's back-reference.
        /// </summary>
        private EntitySet<GrpMaterialInfo> _GrpMaterialInfos;

        /// <summary>
        /// Children are joined through their TypeMaterialId column, as the association attribute
        /// below declares.
        /// </summary>
        private EntitySet<BuildDetailInfo> _BuildDetailInfos;

        /// <summary>
        /// Deferred reference to the parent. Its default state means nothing has been loaded or
        /// assigned yet, which both the TradeGoodsId and TradeGoodInfo setters test.
        /// </summary>
        private EntityRef<TradeGoodInfo> _TradeGoodInfo;

        public TypeGoodInfo()
        {
            this.Initialize();
        }

        [Column(Storage="_TypeGoodsId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=1)]
        public long TypeGoodsId
        {
            get
            {
                return this._TypeGoodsId;
            }
            set
            {
                if ((this._TypeGoodsId != value))
                {
                    this.SendPropertyChanging();
                    this._TypeGoodsId = value;
                    this.SendPropertyChanged("TypeGoodsId");
                }
            }
        }

        [Column(Storage="_TradeGoodsId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=2)]
        public long TradeGoodsId
        {
            get
            {
                return this._TradeGoodsId;
            }
            set
            {
                if ((this._TradeGoodsId != value))
                {
                    // Once the parent object is loaded or assigned, the key may change only by
                    // assigning TradeGoodInfo. Changing the id alone would leave it disagreeing
                    // with the referenced parent, so LINQ to SQL's exception is thrown instead.
                    if (this._TradeGoodInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TradeGoodsId = value;
                    this.SendPropertyChanged("TradeGoodsId");
                }
            }
        }

        [Column(Storage="_TypeGoodsCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=3)]
        public string TypeGoodsCode
        {
            get
            {
                return this._TypeGoodsCode;
            }
            set
            {
                if ((this._TypeGoodsCode != value))
                {
                    this.SendPropertyChanging();
                    this._TypeGoodsCode = value;
                    this.SendPropertyChanged("TypeGoodsCode");
                }
            }
        }

        [Column(Storage="_TypeGoodsName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=4)]
        public string TypeGoodsName
        {
            get
            {
                return this._TypeGoodsName;
            }
            set
            {
                if ((this._TypeGoodsName != value))
                {
                    this.SendPropertyChanging();
                    this._TypeGoodsName = value;
                    this.SendPropertyChanged("TypeGoodsName");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=5)]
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

        [Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=6)]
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
        [DataMember(Order=7)]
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

        [Association(Name="TypeGoodInfo_GrpMaterialInfo", Storage="_GrpMaterialInfos", ThisKey="TypeGoodsId", OtherKey="TypeGoodsId")]
        [DataMember(Order=8, EmitDefaultValue=false)]
        public EntitySet<GrpMaterialInfo> GrpMaterialInfos
        {
            get
            {
                // While serializing, a set that was never loaded or assigned is reported as null.
                // With EmitDefaultValue=false it is then omitted, and reading it does not start a
                // deferred database load. Outside serialization the set itself is returned.
                if (serializing && !_GrpMaterialInfos.HasLoadedOrAssignedValues) return null;
                return this._GrpMaterialInfos;
            }
            set
            {
                // Assign replaces the set's contents with the given items. The detach callback
                // runs for removed items and the attach callback for added ones, so each item's
                // back-reference follows.
                this._GrpMaterialInfos.Assign(value);
            }
        }

        [Association(Name="TypeGoodInfo_BuildDetailInfo", Storage="_BuildDetailInfos", ThisKey="TypeGoodsId", OtherKey="TypeMaterialId")]
        [DataMember(Order=9, EmitDefaultValue=false)]
        public EntitySet<BuildDetailInfo> BuildDetailInfos
        {
            get
            {
                // Same rule as GrpMaterialInfos: an unloaded set becomes null only while
                // serializing.
                if (serializing && !_BuildDetailInfos.HasLoadedOrAssignedValues) return null;
                return this._BuildDetailInfos;
            }
            set
            {
                this._BuildDetailInfos.Assign(value);
            }
        }

        /// <summary>
        /// Carries no DataMember, so the parent object is not serialized; only TradeGoodsId carries
        /// the link.
        /// </summary>
        [Association(Name="TradeGoodInfo_TypeGoodInfo", Storage="_TradeGoodInfo", ThisKey="TradeGoodsId", OtherKey="TradeGoodsId", IsForeignKey=true)]
        public TradeGoodInfo TradeGoodInfo
        {
            get
            {
                return this._TradeGoodInfo.Entity;
            }
            set
            {
                TradeGoodInfo previousValue = this._TradeGoodInfo.Entity;
                // Runs when the parent differs or when the reference has never been loaded or
                // assigned. Even assigning null to a fresh object therefore marks the reference as
                // assigned.
                if (((previousValue != value) 
                            || (this._TradeGoodInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this object is removed from the old
                        // parent's collection. If that removal calls back into this setter with
                        // null, previousValue equals value on a loaded reference, and the call
                        // returns without recursing.
                        this._TradeGoodInfo.Entity = null;
                        previousValue.TypeGoodInfos.Remove(this);
                    }
                    // Set before Add for the same reason: a callback that assigns the new parent
                    // again sees no change.
                    this._TradeGoodInfo.Entity = value;
                    if ((value != null))
                    {
                        value.TypeGoodInfos.Add(this);
                        // Writes the field, not the property, because the reference now has a
                        // value and the property setter would throw. For example, a parent with
                        // TradeGoodsId 7 sets this key to 7, and assigning null resets it to 0.
                        _TradeGoodsId = value.TradeGoodsId;
                    }
                    else
                    {
                        _TradeGoodsId = default(long);
                    }
                    this.SendPropertyChanged("TradeGoodInfo");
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
        /// The EntitySet calls this when an item is added. It first raises PropertyChanging here so
        /// the tracker notes this object, then points the item back at it.
        /// </summary>
        private void attach_GrpMaterialInfos(GrpMaterialInfo entity)
        {
            this.SendPropertyChanging();
            entity.TypeGoodInfo = this;
        }

        /// <summary>
        /// Counterpart for removal: it notes the change on this object, then clears the item's
        /// back-reference.
        /// </summary>
        private void detach_GrpMaterialInfos(GrpMaterialInfo entity)
        {
            this.SendPropertyChanging();
            entity.TypeGoodInfo = null;
        }

        /// <summary>
        /// Same attach and detach pair as for GrpMaterialInfos, applied to BuildDetailInfos.
        /// </summary>
        private void attach_BuildDetailInfos(BuildDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.TypeGoodInfo = this;
        }

        private void detach_BuildDetailInfos(BuildDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.TypeGoodInfo = null;
        }

        /// <summary>
        /// Builds both EntitySets with their callbacks and resets the parent reference to empty.
        /// Without this after deserialization, the sets would be null and the collection setters
        /// would fail with a NullReferenceException.
        /// </summary>
        private void Initialize()
        {
            this._GrpMaterialInfos = new EntitySet<GrpMaterialInfo>(new Action<GrpMaterialInfo>(this.attach_GrpMaterialInfos), new Action<GrpMaterialInfo>(this.detach_GrpMaterialInfos));
            this._BuildDetailInfos = new EntitySet<BuildDetailInfo>(new Action<BuildDetailInfo>(this.attach_BuildDetailInfos), new Action<BuildDetailInfo>(this.detach_BuildDetailInfos));
            this._TradeGoodInfo = default(EntityRef<TradeGoodInfo>);
        }

        /// <summary>
        /// True only between OnSerializing and OnSerialized; the collection getters read it.
        /// </summary>
        private bool serializing;

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            // Deserialization skips the constructor, so this rebuilds the sets before the
            // serializer assigns members through the setters.
            Initialize();
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            // Raised before members are written, so the collection getters from this point hide
            // unloaded sets.
            serializing = true;
        }

        [OnSerialized]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Clears the flag after output finishes, so ordinary reads of the collections again
            // return the sets themselves.
            serializing = false;
        }
    }
}
