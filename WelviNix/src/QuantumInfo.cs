/*
 * Maps one row of dbo.Quantum for LINQ to SQL and DataContract serialization. It holds numeric and
 * price columns plus two foreign keys, MaterialId and UnitConvert, whose parent objects sit in
 * EntityRef fields. Each scalar setter raises PropertyChanging before and PropertyChanged after a
 * real change. The MaterialInfo and UnitInfo setters keep the key, the reference and the parent's
 * QuantumInfos collection in step. The raw key setters throw once a parent reference is loaded or
 * assigned. Only the scalar columns carry DataMember, so parent references are left out of
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WelviNix
{
    [Table(Name = "dbo.Quantum"), DataContract]
    public class QuantumInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Parent reference for the UnitConvert key. Its default state holds no entity and counts
        /// as neither loaded nor assigned.
        /// </summary>
        private EntityRef<UnitInfo> _UnitInfo;

        private EntityRef<MaterialInfo> _MaterialInfo;

        public QuantumInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity key set by the database on insert and read back through AutoSync.OnInsert; a
        /// new object holds 0 until then.
        /// </summary>
        [DataMember(Order = 1), Column(Storage = "_QuantumId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public long QuantumId
        {
            get
            {
                return this._QuantumId;
            }

            set
            {
                if ((this._QuantumId != value))
                {
                    this.SendPropertyChanging();
                    this._QuantumId = value;
                    this.SendPropertyChanged("QuantumId");
                }
            }
        }

        [DataMember(Order = 2), Column(Storage = "_ServiceCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string ServiceCode
        {
            get
            {
                return this._ServiceCode;
            }

            set
            {
                if ((this._ServiceCode != value))
                {
                    this.SendPropertyChanging();
                    this._ServiceCode = value;
                    this.SendPropertyChanged("ServiceCode");
                }
            }
        }

        [DataMember(Order = 3), Column(Storage = "_MaterialId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
                    // Once MaterialInfo has been loaded or assigned, changing the key alone would
                    // leave key and reference disagreeing, so this throws and the change has to go
                    // through MaterialInfo. Example: after MaterialInfo is set to a material whose
                    // MaterialId is 5, setting MaterialId to 6 throws, while setting it to 5
                    // matches the stored value and does nothing.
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

        [DataMember(Order = 4), Column(Storage = "_Converts", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public double Converts
        {
            get
            {
                return this._Converts;
            }

            set
            {
                if ((this._Converts != value))
                {
                    this.SendPropertyChanging();
                    this._Converts = value;
                    this.SendPropertyChanged("Converts");
                }
            }
        }

        [DataMember(Order = 5), Column(Storage = "_Quantity", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public double Quantity
        {
            get
            {
                return this._Quantity;
            }

            set
            {
                if ((this._Quantity != value))
                {
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// Despite the name this is a key: the UnitInfo association joins it to UnitInfo.UnitId.
        /// </summary>
        [DataMember(Order = 6), Column(Storage = "_UnitConvert", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public long UnitConvert
        {
            get
            {
                return this._UnitConvert;
            }

            set
            {
                if ((this._UnitConvert != value))
                {
                    // Same guard as MaterialId: with a UnitInfo reference in place, the key may
                    // change only through the UnitInfo setter.
                    if (this._UnitInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._UnitConvert = value;
                    this.SendPropertyChanged("UnitConvert");
                }
            }
        }

        /// <summary>
        /// SQL Money maps to decimal. Nothing here computes it from Quantity or Converts; all three
        /// are stored independently.
        /// </summary>
        [DataMember(Order = 7), Column(Storage = "_TotalPrice", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public decimal TotalPrice
        {
            get
            {
                return this._TotalPrice;
            }

            set
            {
                if ((this._TotalPrice != value))
                {
                    this.SendPropertyChanging();
                    this._TotalPrice = value;
                    this.SendPropertyChanged("TotalPrice");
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
                // One shared args object with an empty name, so handlers are not told which
                // property is about to change.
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
        /// Foreign-key side of the link from UnitInfo, matching this row's UnitConvert to
        /// UnitInfo.UnitId.
        /// </summary>
        [Association(Name = "UnitInfo_QuantumInfo", Storage = "_UnitInfo", ThisKey = "UnitConvert", OtherKey = "UnitId", IsForeignKey = true)]
        public UnitInfo UnitInfo
        {
            get
            {
                return this._UnitInfo.Entity;
            }

            set
            {
                UnitInfo previousValue = this._UnitInfo.Entity;
                // The setter runs when the target differs, or when the reference was never loaded
                // or assigned. So a first assignment, even of null, still goes through and marks
                // the reference as assigned.
                if (((previousValue != value)
                            || (this._UnitInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this row is removed from the old
                        // parent's QuantumInfos, so any callback that Remove makes into this
                        // setter finds no parent left to unlink.
                        this._UnitInfo.Entity = null;
                        previousValue.QuantumInfos.Remove(this);
                    }
                    this._UnitInfo.Entity = value;
                    if ((value != null))
                    {
                        value.QuantumInfos.Add(this);
                        // Writes the field directly, since the UnitConvert setter would throw now
                        // that a reference is assigned. Example: assigning a UnitInfo whose UnitId
                        // is 7 adds this row to its QuantumInfos and sets _UnitConvert to 7;
                        // assigning null leaves 0.
                        this._UnitConvert = value.UnitId;
                    }
                    else
                    {
                        this._UnitConvert = default(long);
                    }
                    this.SendPropertyChanged("UnitInfo");
                }
            }
        }

        [Association(Name = "MaterialInfo_QuantumInfo", Storage = "_MaterialInfo", ThisKey = "MaterialId", OtherKey = "MaterialId", IsForeignKey = true)]
        public MaterialInfo MaterialInfo
        {
            get
            {
                return this._MaterialInfo.Entity;
            }

            set
            {
                MaterialInfo previousValue = this._MaterialInfo.Entity;
                // Same steps as UnitInfo: this row moves from the old material's QuantumInfos to
                // the new one's, and MaterialId follows the new material or drops to 0 for null.
                if (((previousValue != value)
                            || (this._MaterialInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._MaterialInfo.Entity = null;
                        previousValue.QuantumInfos.Remove(this);
                    }
                    this._MaterialInfo.Entity = value;
                    if ((value != null))
                    {
                        value.QuantumInfos.Add(this);
                        // Bypasses the MaterialId setter, whose guard would throw now that the
                        // reference is assigned.
                        this._MaterialId = value.MaterialId;
                    }
                    else
                    {
                        this._MaterialId = default(long);
                    }
                    this.SendPropertyChanged("MaterialInfo");
                }
            }
        }

        [OnDeserializing]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer skips the constructor, so this resets both references before
            // members are read in.
            this.Initialize();
        }

        /// <summary>
        /// Default EntityRefs are empty and unassigned, which lets the key setters run without
        /// throwing on a new or deserialized object.
        /// </summary>
        private void Initialize()
        {
            this._UnitInfo = default(EntityRef<UnitInfo>);
            this._MaterialInfo = default(EntityRef<MaterialInfo>);
        }

        /// <summary>
        /// Backing fields LINQ to SQL accesses directly through Storage; these initial values are
        /// what a new, unsaved object holds.
        /// </summary>
        long _QuantumId = 0;

        string _ServiceCode = null;

        long _MaterialId = 0;

        double _Converts = 0;

        double _Quantity = 0;

        long _UnitConvert = 0;

        decimal _TotalPrice = decimal.Zero;

        string _Note = null;

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
