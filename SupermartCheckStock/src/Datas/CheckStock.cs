/*
 * Holds one row of the dbo.CheckStock table as a LINQ to SQL entity whose setters tell listeners
 * before and after each real change. Every setter ignores an equal value, raises PropertyChanging,
 * stores the field and raises PropertyChanged, which lets the data context track edits and WPF
 * bindings refresh. RealQuantity, DistanceQuantity and InventoryQuantity are tied by distance =
 * real - inventory. Callers keep that rule either through the two UpdateInfoWith methods or by
 * calling SetupAutoCompute once, after which setting either quantity fills in the other from the
 * change event.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace SupermartCheckStock.Datas
{
    [Table(Name = "dbo.CheckStock")]
    public class CheckStock : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared argument object with an empty property name serves every PropertyChanging
        /// event, so listeners learn only that some property of this row is about to change, not
        /// which one.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        private long _CheckStockId;

        private long _StockId;

        private string _StockCode;

        private string _StockName;

        private System.DateTime _EntDate;

        private string _ItemCode;

        private string _ItemName;

        private string _Unit;

        private decimal _InventoryPrice;

        /// <summary>
        /// The three quantities are single-precision to match the Real columns, so 7.25 or 10.5 are
        /// exact but values such as 0.1 are stored only approximately.
        /// </summary>
        private float _InventoryQuantity;

        private float _RealQuantity;

        private float _DistanceQuantity;

        private long _UserId;

        private string _ClientCode;

        private string _SyncCode;

        private System.Data.Linq.Binary _TimeStamp;

        /// <summary>
        /// Cap nhat thuoc tinh RealQuantity va quan quan he den no
        /// </summary>
        /// <param name="realQuantity"></param>
        public void UpdateInfoWithRealQuantity(float realQuantity)
        {
            // The values go through the property setters, so PropertyChanging and PropertyChanged
            // are raised, and bindings and the data context's change tracking are told. For
            // example, inventory 10 and real 7 give distance -3.
            RealQuantity = realQuantity;
            // Reads the stored value back through the getter; with auto-compute on, the change
            // event has already set the distance, so for inventory 10 and real 7 this assigns -3
            // to a field that already holds -3 and raises nothing.
            DistanceQuantity = RealQuantity - InventoryQuantity;
        }

        /// <summary>
        /// Cap nhat thuoc tinh DistanceQuantity va quan quan he den no
        /// </summary>
        /// <param name="distanceQuantity"></param>
        public void UpdateInfoWithDistanceQuantity(float distanceQuantity)
        {
            // The values go through the property setters here as well, so the events are raised.
            // For example, inventory 10 and distance -3 give real 7.
            DistanceQuantity = distanceQuantity;
            // Same order as above: with auto-compute on, the event has already stored 7, so this
            // assignment changes nothing.
            RealQuantity = DistanceQuantity + InventoryQuantity;
        }

        /// <summary>
        /// Thiet lap che do tu dong tinh toan thuoc tinh phu thuoc
        /// </summary>
        public void SetupAutoCompute()
        {
            // Removing first keeps at most one subscription, so repeated calls do not make the
            // handler run twice per change; it also moves the handler to the end of the invocation
            // list, so subscribers added earlier see a quantity change before the other quantity
            // is recomputed.
            this.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.CheckStock_PropertyChanged);
            this.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.CheckStock_PropertyChanged);
        }


        private bool _AutoComputing;

        /// <summary>
        /// Runs after the setter has stored the new value. It writes the other field directly and
        /// raises its change for bindings; that event, coming back here, computes nothing, so the
        /// two branches cannot trigger each other. A change to InventoryQuantity recomputes nothing.
        /// </summary>
        private void CheckStock_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this._AutoComputing)
                return;
            this._AutoComputing = true;
            // The two checks are separate ifs, but an event names one property, so at most one
            // branch runs per call; events for any other property fall through to the flag reset.
            if (e.PropertyName == "DistanceQuantity")
            {
                // Exact float comparison: when the fields already agree, as after
                // UpdateInfoWithDistanceQuantity, nothing is written and no event is raised.
                // Example: inventory 10 and distance -3 give real 7.
                if (this._RealQuantity != this._DistanceQuantity + this._InventoryQuantity)
                {
                    this._RealQuantity = this._DistanceQuantity + this._InventoryQuantity;
                    this.SendPropertyChanged("RealQuantity");
                }
            }

            if (e.PropertyName == "RealQuantity")
            {
                if (this._DistanceQuantity != this._RealQuantity - this._InventoryQuantity)
                {
                    // Example: inventory 10.5 and real 7.25 give distance -3.25; the field is
                    // written directly, skipping the setter and its PropertyChanging event.
                    this._DistanceQuantity = this._RealQuantity - this._InventoryQuantity;
                    this.SendPropertyChanged("DistanceQuantity");
                }
            }
            this._AutoComputing = false;
        }
        public CheckStock()
        {
        }

        /// <summary>
        /// The database assigns this identity key on insert, and AutoSync.OnInsert copies it back
        /// into the field after SubmitChanges inserts the row, so new rows need not set it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckStockId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long CheckStockId
		{
			get
			{
				return this._CheckStockId;
			}
			// Every setter in this class follows this pattern: nothing happens for an equal value,
			// PropertyChanging comes before the store so the tracking context can record the row
			// as changed, and PropertyChanged comes after it.
			set
			{
				if ((this._CheckStockId != value))
				{
					this.SendPropertyChanging();
					this._CheckStockId = value;
					this.SendPropertyChanged("CheckStockId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long StockId
		{
			get
			{
				return this._StockId;
			}
			set
			{
				if ((this._StockId != value))
				{
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockCode", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string StockCode
		{
			get
			{
				return this._StockCode;
			}
			set
			{
				// String != compares contents, so assigning an equal string raises nothing, while
				// null and an empty string count as different.
				if ((this._StockCode != value))
				{
					this.SendPropertyChanging();
					this._StockCode = value;
					this.SendPropertyChanged("StockCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockName", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._StockName = value;
					this.SendPropertyChanged("StockName");
				}
			}
		}
		
		/// <summary>
		/// The default DateTime value lies below the smallest SQL Server datetime value, so EntDate
		/// needs a real value before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime EntDate
		{
			get
			{
				return this._EntDate;
			}
			set
			{
				if ((this._EntDate != value))
				{
					this.SendPropertyChanging();
					this._EntDate = value;
					this.SendPropertyChanged("EntDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				if ((this._ItemCode != value))
				{
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// decimal matches the Money column, so prices keep exact decimal digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal InventoryPrice
		{
			get
			{
				return this._InventoryPrice;
			}
			set
			{
				if ((this._InventoryPrice != value))
				{
					this.SendPropertyChanging();
					this._InventoryPrice = value;
					this.SendPropertyChanged("InventoryPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryQuantity", DbType="Real NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public float InventoryQuantity
		{
			get
			{
				return this._InventoryQuantity;
			}
			set
			{
				// Example: with real 7 and distance -3, setting inventory to 12 leaves both
				// untouched, so they disagree until either quantity is assigned again.
				if ((this._InventoryQuantity != value))
				{
					this.SendPropertyChanging();
					this._InventoryQuantity = value;
					this.SendPropertyChanged("InventoryQuantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealQuantity", DbType="Real NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public float RealQuantity
		{
			get
			{
				return this._RealQuantity;
			}
			set
			{
				if ((this._RealQuantity != value))
				{
					this.SendPropertyChanging();
					// After SetupAutoCompute, the event raised below also updates
					// DistanceQuantity and raises its change.
					this._RealQuantity = value;
					this.SendPropertyChanged("RealQuantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DistanceQuantity", DbType="Real NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public float DistanceQuantity
		{
			get
			{
				return this._DistanceQuantity;
			}
			set
			{
				if ((this._DistanceQuantity != value))
				{
					this.SendPropertyChanging();
					// After SetupAutoCompute, the event raised below also updates RealQuantity
					// and raises its change.
					this._DistanceQuantity = value;
					this.SendPropertyChanged("DistanceQuantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		/// The database sets this rowversion on every insert and update, and AutoSync.Always reads
		/// it back; as the version column it is what the UPDATE checks for concurrent edits,
		/// because every other column is marked UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
			
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Does nothing while no one listens; a tracking data context subscribes here to learn of
		/// edits.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call passes a new argument carrying the name; listeners include the handler from
		/// SetupAutoCompute and any bindings, each called in subscription order.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
    }
}
