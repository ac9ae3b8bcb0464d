/*
 * Maps one row of dbo.InventoryWarning for LINQ to SQL and for data contract serialization: an
 * identity WarningId, CurrentDate, a MaterialCode string and a double Quantity. Each setter skips
 * equal values; otherwise it calls the Changing hook, raises PropertyChanging, writes the field,
 * raises PropertyChanged and calls the Changed hook. There are no entity references, so no setter
 * throws, and Initialize only runs OnCreated.
 */
namespace WelviNix
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryWarning")]
    [DataContract()]
    public partial class InventoryWarningInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single argument object with an empty property name, reused for every PropertyChanging
        /// notice from every instance.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Zero until insert; the identity value is read back into this field after the insert is
        /// submitted.
        /// </summary>
        private  long _WarningId = 0 ;
        
        /// <summary>
        /// Starts at DateTime.MinValue, which SQL Server's datetime type does not accept, so
        /// CurrentDate needs a real value before the row is saved.
        /// </summary>
        private  System.DateTime _CurrentDate = default(System.DateTime) ;
        
        /// <summary>
        /// Starts null even though the column is NOT NULL with CanBeNull=false, so MaterialCode
        /// must be set before insert.
        /// </summary>
        private  string _MaterialCode = null ;
        
        private  double _Quantity = 0 ;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarningId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=1)]
        public long WarningId
        {
            get
            {
                return this._WarningId;
            }
            set
            {
                if ((this._WarningId != value))
                {
                    this.OnWarningIdChanging(value);
                    this.SendPropertyChanging();
                    this._WarningId = value;
                    this.SendPropertyChanged("WarningId");
                    this.OnWarningIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=2)]
        public System.DateTime CurrentDate
        {
            get
            {
                return this._CurrentDate;
            }
            set
            {
                if ((this._CurrentDate != value))
                {
                    this.OnCurrentDateChanging(value);
                    this.SendPropertyChanging();
                    this._CurrentDate = value;
                    this.SendPropertyChanged("CurrentDate");
                    this.OnCurrentDateChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=3)]
        public string MaterialCode
        {
            get
            {
                return this._MaterialCode;
            }
            set
            {
                if ((this._MaterialCode != value))
                {
                    this.OnMaterialCodeChanging(value);
                    this.SendPropertyChanging();
                    this._MaterialCode = value;
                    this.SendPropertyChanged("MaterialCode");
                    this.OnMaterialCodeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=4)]
        public double Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                // Exact double comparison: tiny rounding differences count as changes, and NaN
                // never equals itself, so assigning NaN always raises both events.
                if ((this._Quantity != value))
                {
                    this.OnQuantityChanging(value);
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                    this.OnQuantityChanged();
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
		
		#region Extensibility Method Definitions
        partial void OnCreated();
        partial void OnWarningIdChanging(long value);
        partial void OnWarningIdChanged();
        partial void OnCurrentDateChanging(System.DateTime value);
        partial void OnCurrentDateChanged();
        partial void OnMaterialCodeChanging(string value);
        partial void OnMaterialCodeChanged();
        partial void OnQuantityChanging(double value);
        partial void OnQuantityChanged();
        #endregion
        
		public InventoryWarningInfo()
		{
			this.Initialize();
		}
		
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
        
        private void Initialize()
        {
			// No references need resetting here, so only the OnCreated hook runs.
			OnCreated();
        }
		
		/// <summary>
		/// Runs Initialize for objects the data contract serializer creates without a constructor,
		/// so they also get the OnCreated call.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
		{
			Initialize();
		}
	}
}
