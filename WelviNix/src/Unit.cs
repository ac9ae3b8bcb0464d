namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.Unit, the units of measure that materials and quantum conversions refer to.
    /// </summary>
    [Table(Name = "dbo.Unit")]
    [DataContract()]
    public class Unit : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance, so raising PropertyChanging allocates nothing. Listeners always
        /// receive an empty property name and must not depend on it.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _UnitId;
        private string _UnitName;
        private bool _InValid;
        private bool _Disable;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private EntitySet<Material> _Materials;
        private EntitySet<Quantum> _Quantums;
        /// <summary>
        /// True only between OnSerializing and OnSerialized. While it is set, Materials and
        /// Quantums report null instead of an unloaded set.
        /// </summary>
        private bool serializing;

        public Unit()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity column: the database assigns the value, and AutoSync.OnInsert copies it back
        /// after the insert. A new Unit reads 0 until then.
        /// </summary>
        [Column(Storage="_UnitId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long UnitId
        {
            get
            {
                return this._UnitId;
            }
            set
            {
                if ((this._UnitId != value))
                {
                    this.SendPropertyChanging();
                    this._UnitId = value;
                    this.SendPropertyChanged("UnitId");
                }
            }
        }

        /// <summary>
        /// Mapped as NOT NULL with CanBeNull=false and at most 50 characters, so a null UnitName
        /// cannot be stored.
        /// </summary>
        [Column(Storage="_UnitName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public string UnitName
        {
            get
            {
                return this._UnitName;
            }
            set
            {
                if ((this._UnitName != value))
                {
                    this.SendPropertyChanging();
                    this._UnitName = value;
                    this.SendPropertyChanged("UnitName");
                }
            }
        }

        [Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 3)]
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

        [Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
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

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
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

        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        /// <summary>
        /// This is the only concurrency check, because every other column has UpdateCheck.Never.
        /// AutoSync.Always reloads it after each insert and update, so a stale copy fails its next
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
        /// Not a version column and not database generated, so nothing refreshes it on save. It
        /// holds whatever was last assigned, or null.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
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

        [Association(Name="Unit_Material", Storage="_Materials", ThisKey="UnitId", OtherKey="UnitId")]
        [DataMember(Order = 9, EmitDefaultValue = false)]
        public EntitySet<Material> Materials
        {
            get
            {
                // An unloaded set becomes null instead of being enumerated, which would try a
                // deferred load. With EmitDefaultValue=false, the null is then left out of the
                // output.
                if ((this.serializing && (this._Materials.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Materials;
            }
            set
            {
                // Assign replaces the contents, and attach_Materials or detach_Materials runs for
                // each Material added or removed.
                this._Materials.Assign(value);
            }
        }

        /// <summary>
        /// Joined on Quantum.UnitConvert rather than on a UnitId column, so a Quantum belongs to
        /// this set through its UnitConvert value.
        /// </summary>
        [Association(Name="Unit_Quantum", Storage="_Quantums", ThisKey="UnitId", OtherKey="UnitConvert")]
        [DataMember(Order = 10, EmitDefaultValue = false)]
        public EntitySet<Quantum> Quantums
        {
            get
            {
                // Same rule as Materials: an unloaded set is left out of serialized output instead
                // of being loaded.
                if ((this.serializing && (this._Quantums.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Quantums;
            }
            set
            {
                this._Quantums.Assign(value);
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

        private void attach_Materials(Material entity)
        {
            // Raised on this Unit first, because adding to the set changes this side too for a
            // tracker.
            this.SendPropertyChanging();
            // Points the Material back at this unit, so both sides of the association agree.
            entity.Unit = this;
        }

        private void detach_Materials(Material entity)
        {
            this.SendPropertyChanging();
            // Clearing the back reference stops the removed Material from still naming this unit.
            entity.Unit = null;
        }

        private void attach_Quantums(Quantum entity)
        {
            this.SendPropertyChanging();
            // Points the Quantum back at this unit, so both sides agree.
            entity.Unit = this;
        }

        private void detach_Quantums(Quantum entity)
        {
            this.SendPropertyChanging();
            entity.Unit = null;
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            // Without these callbacks, adding to or removing from the sets would leave each
            // child's back reference unchanged.
            this._Materials = new EntitySet<Material>(new Action<Material>(this.attach_Materials), new Action<Material>(this.detach_Materials));
            this._Quantums = new EntitySet<Quantum>(new Action<Quantum>(this.attach_Quantums), new Action<Quantum>(this.detach_Quantums));
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Runs before any member is read from the stream, so the sets exist to receive the
            // incoming values.
            this.Initialize();
        }

        [OnSerializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            // Set before members are read, so the set getters see it.
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Cleared afterwards, so later reads of the sets behave normally.
            this.serializing = false;
        }
    }
}
