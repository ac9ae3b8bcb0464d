/*
 * Describes one row shape for LINQ to SQL, where each attribute-mapped property names a column
 * type and a private storage field that query results are written into. One extra unmapped
 * property, SerialNumber, carries change notification for bound views. Nullable columns map to
 * strings or nullable value types, and NOT NULL columns are marked CanBeNull=false. The type holds
 * no logic beyond storing values.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;

namespace WelviNix.Data
{
    /// <summary>
    /// Implements INotifyPropertyChanged, yet only SerialNumber raises PropertyChanged; changing
    /// any mapped property updates its field silently, so a bound view will not refresh for those.
    /// </summary>
    public class sp_GetNhapXuatTonResult : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until a listener subscribes, which is why the setter checks it before
        /// raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Carries no ColumnAttribute, so the attribute mapping ignores it; it is never filled from
        /// a query result and keeps its default until set in code.
        /// </summary>
        public string SerialNumber { get {return _SerialNumber;}
            set {
                // Comparison is by string value, so assigning the same text twice raises the event
                // only once.
                if (_SerialNumber != value)
                {
                    _SerialNumber = value;
                    // Invoking the event with no subscribers would throw a NullReferenceException,
                    // hence the check.
                    if (PropertyChanged != null)
                    {
                        // The name passed must match the property name exactly, or listeners
                        // watching SerialNumber will not react.
                        PropertyChanged(this, new PropertyChangedEventArgs("SerialNumber"));
                    }
                }
            }}

        /// <summary>
        /// Starts as empty rather than null, unlike the mapped string fields, which stay null until
        /// assigned.
        /// </summary>
        private string _SerialNumber = string.Empty;

        /// <summary>
        /// LINQ to SQL creates result objects through a parameterless constructor before filling
        /// their storage fields.
        /// </summary>
        public sp_GetNhapXuatTonResult()
        {
        }

        /// <summary>
        /// Storage names the private field the mapping writes directly, bypassing this setter, so
        /// renaming _ItemCode without updating this string breaks loading of results.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                // The equality test only skips a redundant write; unlike SerialNumber, no
                // notification follows.
                if ((this._ItemCode != value))
                {
                    this._ItemCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
                    this._ItemName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemUnit", DbType="NVarChar(50)")]
        public string ItemUnit
        {
            get
            {
                return this._ItemUnit;
            }
            set
            {
                if ((this._ItemUnit != value))
                {
                    this._ItemUnit = value;
                }
            }
        }

        /// <summary>
        /// Nullable because the BigInt column allows NULL; != on nullable values treats two nulls
        /// as equal, so assigning null to a null field writes nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupId", DbType="BigInt")]
        public System.Nullable<long> GroupId
        {
            get
            {
                return this._GroupId;
            }
            set
            {
                if ((this._GroupId != value))
                {
                    this._GroupId = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpCode", DbType="NVarChar(50)")]
        public string GrpCode
        {
            get
            {
                return this._GrpCode;
            }
            set
            {
                if ((this._GrpCode != value))
                {
                    this._GrpCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt")]
        public System.Nullable<long> StockId
        {
            get
            {
                return this._StockId;
            }
            set
            {
                if ((this._StockId != value))
                {
                    this._StockId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string StockCode
        {
            get
            {
                return this._StockCode;
            }
            set
            {
                if ((this._StockCode != value))
                {
                    this._StockCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string StockName
        {
            get
            {
                return this._StockName;
            }
            set
            {
                if ((this._StockName != value))
                {
                    this._StockName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inventory", DbType="Float")]
        public System.Nullable<double> Inventory
        {
            get
            {
                return this._Inventory;
            }
            set
            {
                if ((this._Inventory != value))
                {
                    this._Inventory = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceInventory", DbType="Decimal(0,0)")]
        public System.Nullable<decimal> PriceInventory
        {
            get
            {
                return this._PriceInventory;
            }
            set
            {
                if ((this._PriceInventory != value))
                {
                    this._PriceInventory = value;
                }
            }
        }

        /// <summary>
        /// Nullable arithmetic propagates null: with Inventory 5 and QuantityIn null, Inventory +
        /// QuantityIn yields null rather than 5, so callers must default each value, for example
        /// with ??, to get 5.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityIn", DbType="Float")]
        public System.Nullable<double> QuantityIn
        {
            get
            {
                return this._QuantityIn;
            }
            set
            {
                if ((this._QuantityIn != value))
                {
                    this._QuantityIn = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityOut", DbType="Float")]
        public System.Nullable<double> QuantityOut
        {
            get
            {
                return this._QuantityOut;
            }
            set
            {
                if ((this._QuantityOut != value))
                {
                    this._QuantityOut = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndInventory", DbType="Float")]
        public System.Nullable<double> EndInventory
        {
            get
            {
                return this._EndInventory;
            }
            set
            {
                if ((this._EndInventory != value))
                {
                    this._EndInventory = value;
                }
            }
        }

        /// <summary>
        /// Money maps to decimal, keeping exact currency values, unlike PriceOut below, which is a
        /// double.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceIn", DbType="Money")]
        public System.Nullable<decimal> PriceIn
        {
            get
            {
                return this._PriceIn;
            }
            set
            {
                if ((this._PriceIn != value))
                {
                    this._PriceIn = value;
                }
            }
        }

        /// <summary>
        /// Being double, PriceOut cannot be combined with PriceIn or EndPrice in one expression
        /// without an explicit cast, since decimal and double do not convert implicitly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceOut", DbType="Float")]
        public System.Nullable<double> PriceOut
        {
            get
            {
                return this._PriceOut;
            }
            set
            {
                if ((this._PriceOut != value))
                {
                    this._PriceOut = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndPrice", DbType="Money")]
        public System.Nullable<decimal> EndPrice
        {
            get
            {
                return this._EndPrice;
            }
            set
            {
                if ((this._EndPrice != value))
                {
                    this._EndPrice = value;
                }
            }
        }

        /// <summary>
        /// These fields are the Storage targets named in the attributes above, and their names must
        /// stay in step with those strings.
        /// </summary>
        private string _ItemCode;
        
        private string _ItemName;
        
        private string _ItemUnit;

        private System.Nullable<long> _GroupId;
        
        private string _GrpCode;
        
        private System.Nullable<long> _StockId;
        
        private string _StockCode;
        
        private string _StockName;
        
        private System.Nullable<double> _Inventory;
        
        private System.Nullable<decimal> _PriceInventory;
        
        private System.Nullable<double> _QuantityIn;
        
        private System.Nullable<double> _QuantityOut;
        
        private System.Nullable<double> _EndInventory;
        
        private System.Nullable<decimal> _PriceIn;
        
        private System.Nullable<double> _PriceOut;
        
        private System.Nullable<decimal> _EndPrice;
        
    }
}
