/*
 * Maps one row of the dbo.Promotion table for LINQ to SQL, and the same object can pass through
 * DataContract serialization. Each scalar setter raises PropertyChanging before it stores a new
 * value and PropertyChanged after, which is how a change tracker learns of edits. The two child
 * collections are EntitySet fields built by Initialize, with attach and detach callbacks that
 * point each child's back-reference at this object. The serializing flag is set and cleared by the
 * serialization callbacks, and while it is set the collection getters hide collections that were
 * never loaded.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WelviNix
{
    [DataContract, Table(Name = "dbo.Promotion")]
    public class PromotionInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the promotion detail rows whose PromotionId matches this row; it is built in
        /// Initialize with the attach and detach callbacks below.
        /// </summary>
        private EntitySet<PromotionDetailInfo> _PromotionDetailInfos;

        private EntitySet<BuildDetailInfo> _BuildDetailInfos;

        /// <summary>
        /// True only between OnSerializing and OnSerialized; the collection getters read it to
        /// decide whether to return null.
        /// </summary>
        private bool serializing;

        public PromotionInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity primary key: with IsDbGenerated and AutoSync.OnInsert the database assigns the
        /// value and LINQ to SQL reads it back after insert, so a new object holds 0 until then.
        /// UpdateCheck.Never here and on the other columns keeps them out of the optimistic
        /// concurrency check on update.
        /// </summary>
        [DataMember(Order = 1), Column(Storage = "_PromotionId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public long PromotionId
        {
            get
            {
                return this._PromotionId;
            }

            set
            {
                // When the value is unchanged neither event is raised, so the change tracker gets
                // no notice.
                if ((this._PromotionId != value))
                {
                    // Changing is raised before the field is written so a listening change tracker
                    // can record the original state first.
                    this.SendPropertyChanging();
                    this._PromotionId = value;
                    this.SendPropertyChanged("PromotionId");
                }
            }
        }

        [DataMember(Order = 2), Column(Storage = "_FromTime", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public System.DateTime FromTime
        {
            get
            {
                return this._FromTime;
            }

            set
            {
                if ((this._FromTime != value))
                {
                    this.SendPropertyChanging();
                    this._FromTime = value;
                    this.SendPropertyChanged("FromTime");
                }
            }
        }

        [DataMember(Order = 3), Column(Storage = "_ToTime", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public System.DateTime ToTime
        {
            get
            {
                return this._ToTime;
            }

            set
            {
                if ((this._ToTime != value))
                {
                    this.SendPropertyChanging();
                    this._ToTime = value;
                    this.SendPropertyChanged("ToTime");
                }
            }
        }

        [DataMember(Order=4), Column(Storage = "_ItemCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }

            set
            {
                // The string != operator compares contents, so an equal string held in another
                // instance raises no events.
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        [DataMember(Order = 5), Column(Storage = "_ItemName", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string ItemName
        {
            get
            {
                return this._ItemName;
            }

            set
            {
                if ((this._ItemName != value))
                {
                    this.SendPropertyChanging();
                    this._ItemName = value;
                    this.SendPropertyChanged("ItemName");
                }
            }
        }

        [DataMember(Order = 6), Column(Storage = "_Unit", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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
                    this.SendPropertyChanging();
                    this._Unit = value;
                    this.SendPropertyChanged("Unit");
                }
            }
        }

        [DataMember(Order = 7), Column(Storage = "_QuantityMin", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public double QuantityMin
        {
            get
            {
                return this._QuantityMin;
            }

            set
            {
                if ((this._QuantityMin != value))
                {
                    this.SendPropertyChanging();
                    this._QuantityMin = value;
                    this.SendPropertyChanged("QuantityMin");
                }
            }
        }

        [DataMember(Order = 8), Column(Storage = "_Note", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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

        [DataMember(Order = 9), Column(Storage = "_InValid", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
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

        [DataMember(Order = 10), Column(Storage = "_Disable", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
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

        // Declare the PropertyChanging event.
        public event PropertyChangingEventHandler PropertyChanging;

        // Declare the PropertyChanged event.
        public event PropertyChangedEventHandler PropertyChanged;

        // Declare the SendPropertyChanging method.
        protected virtual void SendPropertyChanging()
        {
            // Raise the PropertyChanging event.
            if (this.PropertyChanging != null)
            {
                // Passes one shared args object with an empty property name, so handlers learn
                // that something is about to change but not which property.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        // Declare the SendPropertyChanged method.
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Raise the PropertyChanged event.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One-to-many link matching this PromotionId to PromotionDetailInfo.PromotionId. With
        /// EmitDefaultValue = false the serializer omits the member when the getter returns null.
        /// </summary>
        [DataMember(Order = 11, EmitDefaultValue = false), Association(Name = "PromotionInfo_PromotionDetailInfo", Storage = "_PromotionDetailInfos", ThisKey = "PromotionId", OtherKey = "PromotionId")]
        public EntitySet<PromotionDetailInfo> PromotionDetailInfos
        {
            get
            {
                // During serialization a collection that was neither loaded nor assigned is
                // reported as null, so writing the object out does not enumerate it and start a
                // deferred load. Outside serialization the EntitySet itself is returned.
                if (this.serializing && !this._PromotionDetailInfos.HasLoadedOrAssignedValues)
                    return null;
                return this._PromotionDetailInfos;
            }

            set
            {
                // Assign replaces the set's contents rather than the field, so the callbacks wired
                // in Initialize stay in place.
                this._PromotionDetailInfos.Assign(value);
            }
        }

        /// <summary>
        /// The child column here is PromotionServiceId on BuildDetailInfo, not PromotionId.
        /// </summary>
        [DataMember(Order = 12, EmitDefaultValue = false), Association(Name = "PromotionInfo_BuildDetailInfo", Storage = "_BuildDetailInfos", ThisKey = "PromotionId", OtherKey = "PromotionServiceId")]
        public EntitySet<BuildDetailInfo> BuildDetailInfos
        {
            get
            {
                if (this.serializing && !this._BuildDetailInfos.HasLoadedOrAssignedValues)
                    return null;
                return this._BuildDetailInfos;
            }

            set
            {
                this._BuildDetailInfos.Assign(value);
            }
        }

        /// <summary>
        /// EntitySet calls this when an entity is added; it signals a pending change here and
        /// points the child's PromotionInfo at this object so both sides of the link agree.
        /// </summary>
        private void attach_PromotionDetailInfos(PromotionDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.PromotionInfo = this;
        }

        /// <summary>
        /// Called on removal; clearing the child's PromotionInfo stops it from still naming this
        /// promotion as parent.
        /// </summary>
        private void detach_PromotionDetailInfos(PromotionDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.PromotionInfo = null;
        }

        /// <summary>
        /// Same pairing as for promotion details, applied to build details.
        /// </summary>
        private void attach_BuildDetailInfos(BuildDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.PromotionInfo = this;
        }

        private void detach_BuildDetailInfos(BuildDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.PromotionInfo = null;
        }
        
        /// <summary>
        /// Shared by the constructor and OnDeserializing; each call replaces both sets with new,
        /// empty instances.
        /// </summary>
        private void Initialize()
        {
            this._PromotionDetailInfos = new EntitySet<PromotionDetailInfo>(new Action<PromotionDetailInfo>(this.attach_PromotionDetailInfos), new Action<PromotionDetailInfo>(this.detach_PromotionDetailInfos));
            this._BuildDetailInfos = new EntitySet<BuildDetailInfo>(new Action<BuildDetailInfo>(this.attach_BuildDetailInfos), new Action<BuildDetailInfo>(this.detach_BuildDetailInfos));
        }

        /// <summary>
        /// DataContractSerializer creates the object without running its constructor, so on that
        /// path this callback is what builds the EntitySet fields. Without it the collection
        /// setters would call Assign on null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Runtime.Serialization.OnSerializingAttribute()]
        public void OnSerializing(StreamingContext context)
        {
            // Set before members are written, so the collection getters take the null-for-unloaded
            // branch.
            this.serializing = true;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Runtime.Serialization.OnSerializedAttribute()]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }

        /// <summary>
        /// Backing fields named in the Storage settings; LINQ to SQL reads and writes them directly
        /// when it loads rows, bypassing the setters.
        /// </summary>
        long _PromotionId = 0;

        System.DateTime _FromTime = default(System.DateTime);

        System.DateTime _ToTime = default(System.DateTime);

        string _ItemCode = null;

        string _ItemName = null;

        string _Unit = null;

        double _QuantityMin = 0;

        string _Note = null;

        bool _InValid = false;

        bool _Disable = false;

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
