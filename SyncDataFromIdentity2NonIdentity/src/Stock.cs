/*
 * Maps each row of dbo.Stock to one object for LINQ to SQL, with the same notify-then-assign
 * setter on all sixteen mapped columns. Assigning an equal value does nothing. Otherwise the
 * setter raises PropertyChanging with a shared empty-name argument, writes the field and raises
 * PropertyChanged naming the property, which lets a DataContext record original values and mark
 * the row as changed. TimeStamp is managed by the database and refreshed after each submit; every
 * other column holds exactly what callers assign or what was loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas {
	[Table(Name="dbo.Stock")]
	public class Stock : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// Reused for every changing notification of every Stock, so setters allocate nothing for
        /// it. Because its name is empty, a listener cannot learn from it which property is
        /// changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// On a new Stock, the long, int and bool fields start at 0 or false and the string and
        /// Binary fields at null. Until properties are set, a freshly built object maps to those
        /// defaults.
        /// </summary>
        private long _StockId;
        private long _BranchId;
        private string _StockCode;
        private string _StockName;
        private string _Note;
        private string _AccountStock;
        private bool _InValid;
        private bool _Disable;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;
        private string _StockManager;
        private bool _IsResellerOfMine;
        private string _IsResellerOfMine_Name;
        private int _IsResellerOfMine_Commission_Percent;

        public Stock()
        {
		}
		
		/// <summary>
		/// StockId is the key but not database-generated, so it must be assigned before insert;
		/// otherwise 0 is sent. LINQ to SQL rejects a changed key on an object it already tracks,
		/// so set the key before the object is attached.
		/// </summary>
		[Column(Storage="_StockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long StockId
		{
            get { return this._StockId; }
            set
            {
                if (this._StockId != value)
                {
                    this.SendPropertyChanging();
                    this._StockId = value;
                    this.SendPropertyChanged("StockId");
				}
			}
		}
		
		/// <summary>
		/// A plain NOT NULL bigint with no association mapped in this class, so nothing here checks
		/// that the value matches an existing row elsewhere.
		/// </summary>
		[Column(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long BranchId
		{
            get { return this._BranchId; }
            set
            {
                if (this._BranchId != value)
                {
                    this.SendPropertyChanging();
                    this._BranchId = value;
                    this.SendPropertyChanged("BranchId");
				}
			}
		}
		
		[Column(Storage="_StockCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string StockCode
		{
            get { return this._StockCode; }
            set
            {
                if (this._StockCode != value)
                {
                    this.SendPropertyChanging();
                    this._StockCode = value;
                    this.SendPropertyChanged("StockCode");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and CanBeNull=false, yet the field starts as null. A value, even
		/// an empty string, has to be assigned before the row is inserted, or the database rejects
		/// it.
		/// </summary>
		[Column(Storage="_StockName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string StockName
		{
            get { return this._StockName; }
            set
            {
                if (this._StockName != value)
                {
                    this.SendPropertyChanging();
                    this._StockName = value;
                    this.SendPropertyChanged("StockName");
				}
			}
		}
		
		/// <summary>
		/// Same NOT NULL rule as StockName: a new Stock must have Note set before insert.
		/// </summary>
		[Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Note
		{
            get { return this._Note; }
            set
            {
                if (this._Note != value)
                {
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
				}
			}
		}
		
		/// <summary>
		/// Nullable, unlike the name and note columns, so leaving it unset stores NULL.
		/// </summary>
		[Column(Storage="_AccountStock", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string AccountStock
		{
            get { return this._AccountStock; }
            set
            {
                if (this._AccountStock != value)
                {
                    this.SendPropertyChanging();
                    this._AccountStock = value;
                    this.SendPropertyChanged("AccountStock");
				}
			}
		}
		
		/// <summary>
		/// Maps to a NOT NULL bit; a new object sends false unless set. The setter raises events
		/// only when the flag actually flips.
		/// </summary>
		[Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool InValid
		{
            get { return this._InValid; }
            set
            {
                if (this._InValid != value)
                {
                    this.SendPropertyChanging();
                    this._InValid = value;
                    this.SendPropertyChanged("InValid");
				}
			}
		}
		
		[Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Disable
		{
            get { return this._Disable; }
            set
            {
                if (this._Disable != value)
                {
                    this.SendPropertyChanging();
                    this._Disable = value;
                    this.SendPropertyChanged("Disable");
				}
			}
		}
		
		/// <summary>
		/// Filled and refreshed by the database through AutoSync.Always after inserts and updates.
		/// As the version member, its loaded value is what LINQ to SQL compares to detect that
		/// another writer changed the row in between.
		/// </summary>
		[Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary TimeStamp
		{
            get { return this._TimeStamp; }
            set
            {
                // Binary equality is by content, so an identical byte sequence raises no
                // notifications.
                if (this._TimeStamp != value)
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		/// <summary>
		/// Unlike TimeStamp, this 8-byte column is written only by callers and is never refreshed
		/// by the database.
		/// </summary>
		[Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		public Binary TimeStampCode
		{
            get { return this._TimeStampCode; }
            set
            {
                if (this._TimeStampCode != value)
                {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
				}
			}
		}

        /// <summary>
        /// ClientCode and SyncCode are both nullable NVarChar(255) columns, so they may stay null
        /// on insert.
        /// </summary>
        [Column(Storage = "_ClientCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string ClientCode
        {
            get { return this._ClientCode; }
            set
            {
                if (this._ClientCode != value)
                {
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    this.SendPropertyChanged("ClientCode");
                }
            }
        }

        [Column(Storage = "_SyncCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string SyncCode
        {
            get { return this._SyncCode; }
            set
            {
                if (this._SyncCode != value)
                {
                    this.SendPropertyChanging();
                    this._SyncCode = value;
                    this.SendPropertyChanged("SyncCode");
                }
            }
        }

		/// <summary>
		/// Limited to 250 characters rather than the 255 used by most string columns here, and NOT
		/// NULL, so it must be set to a non-null string of at most 250 characters before submit.
		/// </summary>
		[Column(Storage="_StockManager", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string StockManager
		{
            get { return this._StockManager; }
            set
            {
                if (this._StockManager != value)
                {
                    this.SendPropertyChanging();
                    this._StockManager = value;
                    this.SendPropertyChanged("StockManager");
				}
			}
		}
		
		[Column(Storage="_IsResellerOfMine", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsResellerOfMine
		{
            get { return this._IsResellerOfMine; }
            set
            {
                if (this._IsResellerOfMine != value)
                {
                    this.SendPropertyChanging();
                    this._IsResellerOfMine = value;
                    this.SendPropertyChanged("IsResellerOfMine");
				}
			}
		}
		
		/// <summary>
		/// Also NOT NULL with a 250-character limit, so it needs a value even when IsResellerOfMine
		/// is false.
		/// </summary>
		[Column(Storage="_IsResellerOfMine_Name", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string IsResellerOfMine_Name
		{
            get { return this._IsResellerOfMine_Name; }
            set
            {
                if (this._IsResellerOfMine_Name != value)
                {
                    this.SendPropertyChanging();
                    this._IsResellerOfMine_Name = value;
                    this.SendPropertyChanged("IsResellerOfMine_Name");
				}
			}
		}
		
		/// <summary>
		/// Stored as a whole-number int, so fractional percentages cannot be represented; a new
		/// object sends 0.
		/// </summary>
		[Column(Storage="_IsResellerOfMine_Commission_Percent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int IsResellerOfMine_Commission_Percent
		{
            get { return this._IsResellerOfMine_Commission_Percent; }
            set
            {
                if (this._IsResellerOfMine_Commission_Percent != value)
                {
                    this.SendPropertyChanging();
                    this._IsResellerOfMine_Commission_Percent = value;
                    this.SendPropertyChanged("IsResellerOfMine_Commission_Percent");
				}
			}
		}

        /// <summary>
        /// These two events are the interfaces' members that a DataContext and any binding code
        /// subscribe to; each setter raises them as a pair around the field write.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before the write so a change tracker can copy the original values first; skipped
        /// when no one subscribes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing notification, this allocates fresh arguments carrying the property
        /// name, so listeners can tell which column was written.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
