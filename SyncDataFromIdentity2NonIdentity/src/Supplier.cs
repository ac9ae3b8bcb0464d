/*
 * Maps each row of dbo.Supplier to one object for LINQ to SQL, covering identity, contact,
 * banking, accounting and sync columns. Each setter is a guarded write: when the value differs, it
 * notifies PropertyChanging, stores the value, then notifies PropertyChanged with the property
 * name. A DataContext that tracks the object relies on that sequence to capture original values
 * and decide which rows to update. Most string columns are NOT NULL and start as null, so a new
 * Supplier needs them filled before insert. TimeStamp alone is produced by the database and copied
 * back after each submit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas {
	[Table(Name="dbo.Supplier")]
	public class Supplier : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// A single static argument object serves every changing notification of every Supplier.
        /// Its empty property name means the notification says only that some member is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Twenty-two backing fields, one per mapped column. A new Supplier starts with 0, false or
        /// null in each, and 0m for the money value.
        /// </summary>
        private long _SupplierId;
        private string _SupplierCode;
        private string _SupplierName;
        private string _SupplierShortName;
        private string _SupplierEmployerName;
        private string _Address;
        private string _TaxCode;
        private string _Phone;
        private string _Fax;
        private string _Email;
        private string _AccountBank;
        private string _Bank;
        private int _TypeId;
        private string _AccDebit;
        private decimal _DebtNorm;
        private string _Note;
        private bool _InValid;
        private bool _Disable;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;

        public Supplier()
        {
		}
		
		/// <summary>
		/// The primary key is a bigint that the database does not generate, so callers supply it
		/// before insert. It should not change once the object is tracked, because LINQ to SQL
		/// refuses a changed identity member at submit.
		/// </summary>
		[Column(Storage="_SupplierId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long SupplierId
		{
            get { return this._SupplierId; }
            set
            {
                if (this._SupplierId != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierId = value;
                    this.SendPropertyChanged("SupplierId");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with CanBeNull=false; the null left by the constructor must be replaced, even
		/// by an empty string, before the row can be inserted.
		/// </summary>
		[Column(Storage="_SupplierCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SupplierCode
		{
            get { return this._SupplierCode; }
            set
            {
                if (this._SupplierCode != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierCode = value;
                    this.SendPropertyChanged("SupplierCode");
				}
			}
		}
		
		/// <summary>
		/// SupplierName, SupplierShortName, SupplierEmployerName and Address follow the same NOT
		/// NULL rule as SupplierCode, each limited to 255 characters.
		/// </summary>
		[Column(Storage="_SupplierName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SupplierName
		{
            get { return this._SupplierName; }
            set
            {
                if (this._SupplierName != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
				}
			}
		}
		
		[Column(Storage="_SupplierShortName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SupplierShortName
		{
            get { return this._SupplierShortName; }
            set
            {
                if (this._SupplierShortName != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierShortName = value;
                    this.SendPropertyChanged("SupplierShortName");
				}
			}
		}
		
		[Column(Storage="_SupplierEmployerName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SupplierEmployerName
		{
            get { return this._SupplierEmployerName; }
            set
            {
                if (this._SupplierEmployerName != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierEmployerName = value;
                    this.SendPropertyChanged("SupplierEmployerName");
				}
			}
		}
		
		[Column(Storage="_Address", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Address
		{
            get { return this._Address; }
            set
            {
                if (this._Address != value)
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
				}
			}
		}
		
		/// <summary>
		/// One of the few nullable strings in this class, so an unset TaxCode is stored as NULL
		/// instead of causing a rejected insert.
		/// </summary>
		[Column(Storage="_TaxCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TaxCode
		{
            get { return this._TaxCode; }
            set
            {
                if (this._TaxCode != value)
                {
                    this.SendPropertyChanging();
                    this._TaxCode = value;
                    this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// Phone, Fax and Email are all NOT NULL, so a supplier with no fax still needs an empty
		/// string rather than null.
		/// </summary>
		[Column(Storage="_Phone", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Phone
		{
            get { return this._Phone; }
            set
            {
                if (this._Phone != value)
                {
                    this.SendPropertyChanging();
                    this._Phone = value;
                    this.SendPropertyChanged("Phone");
				}
			}
		}
		
		[Column(Storage="_Fax", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Fax
		{
            get { return this._Fax; }
            set
            {
                if (this._Fax != value)
                {
                    this.SendPropertyChanging();
                    this._Fax = value;
                    this.SendPropertyChanged("Fax");
				}
			}
		}
		
		[Column(Storage="_Email", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Email
		{
            get { return this._Email; }
            set
            {
                if (this._Email != value)
                {
                    this.SendPropertyChanging();
                    this._Email = value;
                    this.SendPropertyChanged("Email");
				}
			}
		}
		
		/// <summary>
		/// AccountBank and Bank are likewise NOT NULL NVarChar(255) columns and must be given
		/// values before insert.
		/// </summary>
		[Column(Storage="_AccountBank", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string AccountBank
		{
            get { return this._AccountBank; }
            set
            {
                if (this._AccountBank != value)
                {
                    this.SendPropertyChanging();
                    this._AccountBank = value;
                    this.SendPropertyChanged("AccountBank");
				}
			}
		}
		
		[Column(Storage="_Bank", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Bank
		{
            get { return this._Bank; }
            set
            {
                if (this._Bank != value)
                {
                    this.SendPropertyChanging();
                    this._Bank = value;
                    this.SendPropertyChanged("Bank");
				}
			}
		}
		
		/// <summary>
		/// A required int with no association mapped in this class, so any integer is accepted here
		/// and a new object sends 0.
		/// </summary>
		[Column(Storage="_TypeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TypeId
		{
            get { return this._TypeId; }
            set
            {
                if (this._TypeId != value)
                {
                    this.SendPropertyChanging();
                    this._TypeId = value;
                    this.SendPropertyChanged("TypeId");
				}
			}
		}
		
		/// <summary>
		/// AccDebit is NOT NULL, like the contact fields, and needs a string before submit.
		/// </summary>
		[Column(Storage="_AccDebit", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string AccDebit
		{
            get { return this._AccDebit; }
            set
            {
                if (this._AccDebit != value)
                {
                    this.SendPropertyChanging();
                    this._AccDebit = value;
                    this.SendPropertyChanged("AccDebit");
				}
			}
		}
		
		/// <summary>
		/// Mapped to SQL money, which keeps four decimal places, so a decimal with more fractional
		/// digits is rounded by the database. Because the comparison uses decimal equality, 10.0m
		/// and 10.00m count as equal and raise no events.
		/// </summary>
		[Column(Storage="_DebtNorm", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DebtNorm
		{
            get { return this._DebtNorm; }
            set
            {
                if (this._DebtNorm != value)
                {
                    this.SendPropertyChanging();
                    this._DebtNorm = value;
                    this.SendPropertyChanged("DebtNorm");
				}
			}
		}
		
		/// <summary>
		/// Note is NOT NULL here, as it is in Stock, so it needs at least an empty string.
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
		/// InValid and Disable are independent NOT NULL bits that default to false; neither setter
		/// reads or changes the other.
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
		/// A database-managed rowversion. AutoSync.Always reloads it after every insert and update,
		/// so the object always carries the value the next conflict check will compare against.
		/// </summary>
		[Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary TimeStamp
		{
            get { return this._TimeStamp; }
            set
            {
                // Binary compares by content, so reassigning the same bytes from a fresh instance
                // does not mark the row changed.
                if (this._TimeStamp != value)
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		/// <summary>
		/// A caller-written, nullable 8-byte column; no database generation or auto-sync applies to
		/// it.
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
        /// ClientCode and SyncCode are nullable 255-character strings, so either may be left null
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
        /// The two notification events required by the implemented interfaces. Setters raise them
        /// in pairs: PropertyChanging before the field changes and PropertyChanged after.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoked before the backing field is overwritten so a tracker can snapshot originals; a
        /// no-op without subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new arguments per call carrying the exact property name, which is a literal in
        /// each setter and must match the property if a property is renamed.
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
