/*
 * Maps the same dbo.DiscountCusWholeSale table to a lighter entity that carries only the key,
 * customer, percent and note columns and links to SupplierInfo instead of Supplier. Setters follow
 * the same pattern: skip equal values, raise PropertyChanging, store, then raise PropertyChanged.
 * CustomerId is the foreign key behind the SupplierInfo association; assigning SupplierInfo keeps
 * both sides' collections and the key in step, and a direct key change after the reference is set
 * throws.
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
    public class DiscountCusWholeSaleInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// These initializers run on construction only; deserialization bypasses them, leaving the
		/// same zero and null defaults anyway.
		/// </summary>
		private long _DiscountCusWholeSaleId = 0;
		
		private long _CustomerId=0;
		
		private int _DiscountPercent=0;
		
		private string _Note=null;

        private System.Data.Linq.EntityRef<SupplierInfo> _SupplierInfo;

        public DiscountCusWholeSaleInfo()
		{
			this.Initialize();
		}
		
        [Column(Storage = "_DiscountCusWholeSaleId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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
                    // Guards the key once SupplierInfo has been loaded or assigned, so the key and
                    // the reference cannot diverge.
                    if (this._SupplierInfo.HasLoadedOrAssignedValue)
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
		
		[Association(Name="SupplierInfo_DiscountCusWholeSaleInfo", Storage="_SupplierInfo", ThisKey="CustomerId", OtherKey="SupplierId", IsForeignKey=true)]
		public SupplierInfo SupplierInfo
		{
			get
			{
				return this._SupplierInfo.Entity;
			}
			set
			{
				SupplierInfo previousValue = this._SupplierInfo.Entity;
				// Also proceeds when the reference was never loaded or assigned, so even assigning
				// null marks it as set and resets the key.
				if (((previousValue != value) 
							|| (this._SupplierInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clears the reference before removing this row from the old
						// SupplierInfo's collection, so any callback from that removal finds null.
						_SupplierInfo.Entity = null;
						previousValue.DiscountCusWholeSaleInfos.Remove(this);
					}
					this._SupplierInfo.Entity = value;
					if ((value != null))
					{
						value.DiscountCusWholeSaleInfos.Add(this);
						// Copies the key into the field directly, since the CustomerId setter
						// would now throw; a SupplierInfo with SupplierId 7 gives CustomerId 7.
						this._CustomerId = value.SupplierId;
					}
					else
					{
						// A null SupplierInfo resets the key to 0.
						this._CustomerId = default(long);
					}
					this.SendPropertyChanged("SupplierInfo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Shared args carry an empty property name.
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
		
		void Initialize()
		{
            // Starts the association unloaded and unassigned.
            this._SupplierInfo = default(EntityRef<SupplierInfo>);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            // Runs before members are read, because deserialization skips the constructor that
            // would otherwise reset the reference.
            Initialize();
        }
	}
}
#pragma warning restore 1591
