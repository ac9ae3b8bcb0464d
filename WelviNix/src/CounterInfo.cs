/*
 * Maps one row of the dbo.Counter table to an object that LINQ to SQL can track and that
 * DataContract serialization can write. Every column setter does nothing on an equal value; on a
 * real change it raises PropertyChanging before writing and PropertyChanged after, so a
 * DataContext can record the edit. The two child sets, builds and build details, are created in
 * Initialize with callbacks that point each added child back at this counter. The BranchInfo
 * reference keeps BranchId and the branch's CounterInfos set in step. The serializing flag is
 * raised between OnSerializing and OnSerialized and makes unloaded child sets read as null.
 */
namespace WelviNix
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// There are no comments for WelviNix.CounterInfo in the schema.
    /// </summary>
    [Table(Name = "dbo.Counter")]
    [DataContract]
    public class CounterInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Database identity key; it stays 0 on a new object until LINQ to SQL reads the generated
        /// value back after insert (AutoSync.OnInsert).
        /// </summary>
        private long _CounterId = 0L;
        /// <summary>
        /// Foreign key to the branch. The BranchInfo setter writes this field directly, which
        /// bypasses the guard in the BranchId setter.
        /// </summary>
        private long _BranchId = 0L;
        private string _CounterCode = default(string);
        private string _CounterName = default(string);
        private string _Note = default(string);
        private bool _InValid = false;
        private bool _Disable = false;

        /// <summary>
        /// Both child sets start null and are only usable once Initialize has run.
        /// </summary>
        private EntitySet<BuildInfo> _BuildInfos;
        private EntitySet<BuildDetailInfo> _BuildDetailInfos;
        /// <summary>
        /// A default EntityRef holds no branch and reports no loaded or assigned value until a
        /// branch is set or loaded.
        /// </summary>
        private EntityRef<BranchInfo> _BranchInfo;
        /// <summary>
        /// True only while this object is being serialized; read by the child-set getters.
        /// </summary>
        private bool serializing;

        public CounterInfo()
        {
            // Initialize must run before any association property is read, since the EntitySet
            // fields start as null.
            this.Initialize();
        }

        /// <summary>
        /// Property(Identity=True, Auto generated value) for CounterId
        /// </summary>
        [Column(Storage = "_CounterId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long CounterId
        {
            get
            {
                return this._CounterId;
            }
            set
            {
                // An equal value returns at once, so no events fire and the change tracker records
                // no edit.
                if ((this._CounterId != value))
                {
                    this.SendPropertyChanging();
                    this._CounterId = value;
                    this.SendPropertyChanged("CounterId");
                }
            }
        }

        /// <summary>
        /// Property for BranchId
        /// </summary>
        [Column(Storage = "_BranchId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
                    // Once a branch is loaded or assigned, the key may change only through
                    // BranchInfo. Changing it here would let key and reference disagree, so LINQ
                    // to SQL's exception is thrown instead.
                    if (this._BranchInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // Changing is raised before the write so a listening DataContext can capture
                    // the old value first.
                    this.SendPropertyChanging();
                    this._BranchId = value;
                    this.SendPropertyChanged("BranchId");
                }
            }
        }

        /// <summary>
        /// Property for CounterCode
        /// </summary>
        [Column(Storage = "_CounterCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string CounterCode
        {
            get
            {
                return this._CounterCode;
            }
            set
            {
                if ((this._CounterCode != value))
                {
                    this.SendPropertyChanging();
                    this._CounterCode = value;
                    this.SendPropertyChanged("CounterCode");
                }
            }
        }

        /// <summary>
        /// Property for CounterName
        /// </summary>
        [Column(Storage = "_CounterName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public string CounterName
        {
            get
            {
                return this._CounterName;
            }
            set
            {
                if ((this._CounterName != value))
                {
                    this.SendPropertyChanging();
                    this._CounterName = value;
                    this.SendPropertyChanged("CounterName");
                }
            }
        }

        /// <summary>
        /// Property for Note
        /// </summary>
        [Column(Storage = "_Note", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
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
        /// Property for InValid
        /// </summary>
        [Column(Storage = "_InValid", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        /// <summary>
        /// Property for Disable
        /// </summary>
        [Column(Storage = "_Disable", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
        /// Property for BuildInfos
        /// </summary>
        [Association(Name = "CounterInfo_BuildInfo", Storage = "_BuildInfos", ThisKey = "CounterId", OtherKey = "CounterId")]
        [DataMember(Order = 8, EmitDefaultValue = false)]
        public EntitySet<BuildInfo> BuildInfos
        {
            get
            {
                // During serialization a set that was never loaded or assigned returns null, and
                // EmitDefaultValue = false then leaves it out of the output. Outside serialization
                // the live set is always returned.
                if ((this.serializing 
                            && (this._BuildInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                else
                {
                    return this._BuildInfos;
                }
            }
            // Assign copies the given entities into the existing set instead of replacing the
            // field, so the attach and detach callbacks stay wired.
            set { this._BuildInfos.Assign(value); }
        }

        /// <summary>
        /// Property for BuildDetailInfos
        /// </summary>
        [Association(Name = "CounterInfo_BuildDetailInfo", Storage = "_BuildDetailInfos", ThisKey = "CounterId", OtherKey = "CounterId")]
        [DataMember(Order = 9, EmitDefaultValue = false)]
        public EntitySet<BuildDetailInfo> BuildDetailInfos
        {
            get
            {
                // Same null-while-serializing rule as BuildInfos.
                if ((this.serializing 
                            && (this._BuildDetailInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                else
                {
                    return this._BuildDetailInfos;
                }
            }

            set { this._BuildDetailInfos.Assign(value); }
        }

        /// <summary>
        /// Property for BranchInfo
        /// </summary>
        [Association(Name = "BranchInfo_CounterInfo", Storage = "_BranchInfo", ThisKey = "BranchId", OtherKey = "BranchId", IsForeignKey = true)]
        public BranchInfo BranchInfo
        {
            // No DataMember attribute, so the branch itself is not serialized; only BranchId is.
            get { return this._BranchInfo.Entity; }

            set
            {
                BranchInfo previousValue = this._BranchInfo.Entity;
                // Proceeds when the branch differs, or when nothing has been loaded or assigned
                // yet, so the first assignment goes through even if it is null.
                if (((previousValue != value)
                            || (this._BranchInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this counter leaves the old branch's
                        // set. If that removal comes back into this setter with null, the values
                        // already match and the call does nothing.
                        this._BranchInfo.Entity = null;
                        previousValue.CounterInfos.Remove(this);
                    }
                    // Set before joining the new branch's set, so a callback that assigns this
                    // same branch back finds it equal and stops.
                    this._BranchInfo.Entity = value;
                    if ((value != null))
                    {
                        value.CounterInfos.Add(this);
                        // Writes the field rather than the BranchId property, whose guard would
                        // throw now that a branch is assigned. Example: moving a counter from
                        // branch 3 to branch 7 removes it from branch 3's CounterInfos, adds it to
                        // branch 7's, and leaves BranchId at 7.
                        this._BranchId = value.BranchId;
                    }
                    else
                    {
                        // With no branch, the key falls back to 0.
                        this._BranchId = default(long);
                    }
                    this.SendPropertyChanged("BranchInfo");
                }
            }
        }

        #region INotifyPropertyChanging and INotifyPropertyChanged

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Uses one shared args object with an empty name, so handlers learn only that some
                // property is about to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, each call builds new args carrying the property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Runs when a build is added to _BuildInfos. It sets the build's own reference back to
        /// this counter, so both sides of the link agree.
        /// </summary>
        private void attach_BuildInfos(BuildInfo entity)
        {
            this.SendPropertyChanging();
            entity.CounterInfo = this;
        }

        /// <summary>
        /// Runs when a build is removed; clearing its reference detaches it from this counter.
        /// </summary>
        private void detach_BuildInfos(BuildInfo entity)
        {
            this.SendPropertyChanging();
            entity.CounterInfo = null;
        }

        /// <summary>
        /// Same pairing as for builds, applied to build details.
        /// </summary>
        private void attach_BuildDetailInfos(BuildDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.CounterInfo = this;
        }

        private void detach_BuildDetailInfos(BuildDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.CounterInfo = null;
        }

        #region Entity initialization, etc

        /// <summary>
        /// Static and shared by every instance; its name is the empty string.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private void Initialize()
        {
            this._BuildInfos = new EntitySet<BuildInfo>(new Action<BuildInfo>(this.attach_BuildInfos), new Action<BuildInfo>(this.detach_BuildInfos));
            this._BuildDetailInfos = new EntitySet<BuildDetailInfo>(new Action<BuildDetailInfo>(this.attach_BuildDetailInfos), new Action<BuildDetailInfo>(this.detach_BuildDetailInfos));
            // Resets the branch reference to empty, which matters when this runs again on
            // deserialization.
            this._BranchInfo = default(EntityRef<BranchInfo>);
        }

        [global::System.Runtime.Serialization.OnDeserializing]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            // DataContract deserialization does not run the constructor. The child sets and branch
            // reference are therefore recreated here, before member values are written into them.
            this.Initialize();
        }

        [global::System.Runtime.Serialization.OnSerializing]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            // From here until OnSerialized, unloaded child sets read as null.
            this.serializing = true;
        }

        [global::System.Runtime.Serialization.OnSerialized]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnSerialized(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Cleared after serialization so normal reads return the live sets again.
            this.serializing = false;
        }

        #endregion
    }
}
