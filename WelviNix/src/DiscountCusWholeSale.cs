/*
 * Maps rows of dbo.DiscountCusWholeSale to a LINQ to SQL entity that also serializes as a data
 * contract. Each setter returns early when the value is unchanged; otherwise it raises
 * PropertyChanging, stores the field, then raises PropertyChanged with the property name, so
 * observers can track edits. CustomerId and the Supplier association share one foreign key:
 * assigning Supplier moves this row between suppliers' DiscountCusWholeSales collections and
 * copies SupplierId into CustomerId, while a direct CustomerId change is refused once Supplier has
 * been loaded or assigned. Initialize resets the association both at construction and before
 * deserialization.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace WelviNix
{
	[Table(Name="dbo.DiscountCusWholeSale")]
	[DataContract]
	public class DiscountCusWholeSale : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification, so raising it allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _DiscountCusWholeSaleId;
		
		private long _CustomerId;
		
		private int _DiscountPercent;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private System.Data.Linq.EntityRef<Supplier> _Supplier;

		public DiscountCusWholeSale()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// The database generates this identity key; AutoSync.OnInsert reads the new value back
		/// into the object after an insert.
		/// </summary>
		[Column(Storage="_DiscountCusWholeSaleId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long DiscountCusWholeSaleId
		{
			get
			{
				return this._DiscountCusWholeSaleId;
			}
			set
			{
				if ((this._DiscountCusWholeSaleId != value))
				{
					this.SendPropertyChanging();
					this._DiscountCusWholeSaleId = value;
					this.SendPropertyChanged("DiscountCusWholeSaleId");
				}
			}
		}

		[Column(Storage="_CustomerId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long CustomerId
		{
			get
			{
				return this._CustomerId;
			}
			set
			{
				if ((this._CustomerId != value))
				{
					// Once the Supplier reference is loaded or assigned, the association owns this
					// key; changing the raw value would make the two disagree, so it throws
					// instead.
					if (this._Supplier.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
				}
			}
		}

		[Column(Storage="_DiscountPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]

        [DataMember(Order = 3)]
        public int DiscountPercent
		{
			get
			{
				return this._DiscountPercent;
			}
			set
			{
				if ((this._DiscountPercent != value))
				{
					this.SendPropertyChanging();
					this._DiscountPercent = value;
					this.SendPropertyChanged("DiscountPercent");
				}
			}
		}
		
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
        /// rowversion column marked IsVersion for concurrency checks; AutoSync.Always refreshes it
        /// from the database after every insert and update.
        /// </summary>
        [DataMember(Order = 5)]
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary TimeStamp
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
		
		[Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        [DataMember(Order = 7)]
        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public System.Data.Linq.Binary TimeStampCode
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

		[Association(Name="Supplier_DiscountCusWholeSale", Storage="_Supplier", ThisKey="CustomerId", OtherKey="SupplierId", IsForeignKey=true)]
		public Supplier Supplier
		{
			get
			{
				return this._Supplier.Entity;
			}
			set
			{
				Supplier previousValue = this._Supplier.Entity;
				// The body also runs when the value is equal but the reference was never loaded or
				// assigned, so assigning null to a fresh entity still marks the reference as set
				// and resets CustomerId.
				if (((previousValue != value) 
							|| (this._Supplier.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before the old supplier's collection is touched, so if
						// that removal calls back into this setter it finds the value already
						// null.
						_Supplier.Entity = null;
						previousValue.DiscountCusWholeSales.Remove(this);
					}
					this._Supplier.Entity = value;
					if ((value != null))
					{
						value.DiscountCusWholeSales.Add(this);
						// Writes the backing field, because the CustomerId setter would throw now
						// that the reference holds a value; a supplier with SupplierId 42 leaves
						// CustomerId at 42.
						this._CustomerId = value.SupplierId;
					}
					else
					{
						// Without a supplier the key falls back to 0.
						this._CustomerId = default(long);
					}
					this.SendPropertyChanged("Supplier");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before each field write, while the old value is still readable.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this builds new args each time because it carries the
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		void Initialize()
		{
			this._Supplier = default(EntityRef<Supplier>);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            // Data contract deserialization does not run constructors, so the EntityRef is reset
            // here before any members are read.
            Initialize();
        }
	}

}
#pragma warning restore 1591
