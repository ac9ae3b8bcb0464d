/*
 * Defines a LINQ to SQL entity for a row of dbo.DisCountOnItem, which also serializes as a WCF
 * data contract. Each mapped property setter compares the new value with the stored one, raises
 * PropertyChanging, stores the value, then raises PropertyChanged, so the DataContext change
 * tracker and any data bindings both see edits. The BuildDetails child collection is an EntitySet
 * whose attach and detach callbacks keep each BuildDetail's back-reference pointing at this row.
 * The serialization callbacks toggle a flag that stops the collection from being emitted unless it
 * is already loaded. TotalMoney and the two IM_ flags are unmapped members used only in memory.
 */
namespace WelviNix
{
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.Linq.Expressions;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DisCountOnItem")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class DisCountOnItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance, because PropertyChanging is always raised with an empty
		/// property name and the args carry no per-call state.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _DisCountOnItemId;
		
		private System.DateTime _FromTime;
		
		private System.DateTime _ToTime;
		
		private long _ItemId;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private decimal _Price;
		
		private double _QuantityMin;
		
		private int _DiscountPerent;
		
		private decimal _DiscountMoney;
		
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private bool _IsActive;
		
		private int _DiscountType;
		
		private EntitySet<BuildDetail> _BuildDetails;
        /// <summary>
        /// True only between OnSerializing and OnSerialized; BuildDetails reads it to decide
        /// whether to expose the child set.
        /// </summary>
        private bool serializing;

		/// <summary>
		/// Backs TotalMoney, which has neither a Column nor a DataMember attribute, so the value is
		/// not saved to the table and not included in the data contract.
		/// </summary>
		private decimal _TotalMoney;

		public DisCountOnItem()
        {
			// The EntitySet must exist before any code touches BuildDetails; the deserializer does
			// not run this constructor, so OnDeserializing repeats the call.
			this.Initialize();
		}

		[global::System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DisCountOnItemId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public long DisCountOnItemId
        {
			get
            {
				return this._DisCountOnItemId;
			}
			set
            {
				// The equality check means assigning the current value raises no events, so the
				// row is not marked modified by a no-op write.
				if ((this._DisCountOnItemId != value))
                {
					// PropertyChanging has to fire before the field changes so the change tracker
					// can capture the original values first.
					this.SendPropertyChanging();
					this._DisCountOnItemId = value;
					this.SendPropertyChanged("DisCountOnItemId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FromTime", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public System.DateTime FromTime
        {
			get
            {
				return this._FromTime;
			}
			set
            {
				if ((this._FromTime != value))
                {
					this.SendPropertyChanging();
					this._FromTime = value;
					this.SendPropertyChanged("FromTime");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ToTime", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public System.DateTime ToTime
        {
			get
            {
				return this._ToTime;
			}
			set
            {
				if ((this._ToTime != value))
                {
					this.SendPropertyChanging();
					this._ToTime = value;
					this.SendPropertyChanged("ToTime");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public long ItemId
        {
			get
            {
				return this._ItemId;
			}
			set
            {
				if ((this._ItemId != value))
                {
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}

		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, so a null ItemCode fails when the row is
		/// submitted rather than when the property is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Unit", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Price", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public decimal Price
        {
			get
            {
				return this._Price;
			}
			set
            {
				if ((this._Price != value))
                {
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}

		/// <summary>
		/// Stored as a SQL float and a .NET double, unlike the money columns, which use decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_QuantityMin", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public double QuantityMin
        {
			get
            {
				return this._QuantityMin;
			}
			set
            {
				if ((this._QuantityMin != value))
                {
					this.SendPropertyChanging();
					this._QuantityMin = value;
					this.SendPropertyChanged("QuantityMin");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DiscountPerent", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        public int DiscountPerent
        {
			get
            {
				return this._DiscountPerent;
			}
			set
            {
				if ((this._DiscountPerent != value))
                {
					this.SendPropertyChanging();
					this._DiscountPerent = value;
					this.SendPropertyChanged("DiscountPerent");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DiscountMoney", DbType = "Money NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 11)]
        public decimal DiscountMoney
        {
			get
            {
				return this._DiscountMoney;
			}
			set
            {
				if ((this._DiscountMoney != value))
                {
					this.SendPropertyChanging();
					this._DiscountMoney = value;
					this.SendPropertyChanged("DiscountMoney");
				}
			}
		}
		
		/// <summary>
		/// Like every other column here, UpdateCheck.Never keeps this value out of the WHERE clause
		/// of UPDATE and DELETE statements; conflict detection rests on the TimeStamp version
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=12)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=13)]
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=14)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=15)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=16)]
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
		/// A nullable eight-byte binary column mapped like any plain field; unlike TimeStamp it is
		/// not the version column and is not refreshed after submits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=17)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=18)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=19)]
		public int DiscountType
		{
			get
			{
				return this._DiscountType;
			}
			set
			{
				if ((this._DiscountType != value))
				{
					this.SendPropertyChanging();
					this._DiscountType = value;
					this.SendPropertyChanged("DiscountType");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: each BuildDetail whose DiscountOnItemId equals this row's
		/// DisCountOnItemId belongs to this set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DisCountOnItem_BuildDetail", Storage="_BuildDetails", ThisKey="DisCountOnItemId", OtherKey="DiscountOnItemId")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=20, EmitDefaultValue=false)]
		public EntitySet<BuildDetail> BuildDetails
		{
			get
			{
				// While serializing, a set that was never loaded or assigned is reported as null,
				// so with EmitDefaultValue=false the serializer skips it instead of enumerating it
				// and triggering a database load.
				if(((this.serializing 
							== (bool)false) 
							|| this._BuildDetails.HasLoadedOrAssignedValues))
				{
					return this._BuildDetails;
				}
				else
				{
					return null;
				}
			}
			set
			{
				// Assign replaces the set's contents with the given items, and the attach and
				// detach callbacks run for entities added or removed, so their back-references
				// follow.
				this._BuildDetails.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add behavior; does nothing when no handler is attached.
		/// </summary>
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
				// A new args object carries the name of the property that changed, which bindings
				// use to refresh just that value.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a BuildDetail joins the set; raising PropertyChanging marks this row as
		/// changed, and setting the child's reference keeps both sides of the relationship
		/// consistent.
		/// </summary>
		private void attach_BuildDetails(BuildDetail entity)
		{
			this.SendPropertyChanging();
			entity.DisCountOnItem = this;
		}
		
		private void detach_BuildDetails(BuildDetail entity)
		{
			this.SendPropertyChanging();
			// Clearing the reference detaches the child from this row; what that does to the
			// child's foreign key depends on the BuildDetail setter.
			entity.DisCountOnItem = null;
		}
		
		private void Initialize()
		{
			// Wires the set to the attach and detach callbacks; it is called from both the
			// constructor and OnDeserializing so the set is never null.
			this._BuildDetails = new EntitySet<BuildDetail>(new Action<BuildDetail>(this.attach_BuildDetails), new Action<BuildDetail>(this.detach_BuildDetails));
		}
		
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			// Data contract deserialization creates the object without calling the constructor, so
			// without this call _BuildDetails would be null and BuildDetails would throw.
			this.Initialize();
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerializingAttribute()]
		public void OnSerializing(StreamingContext context)
		{
			// Set before members are written so the BuildDetails getter can suppress an unloaded
			// set.
			this.serializing = true;
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerializedAttribute()]
		public void OnSerialized(StreamingContext context)
		{
			// Cleared afterwards so normal access to BuildDetails returns the set again, even if
			// it is unloaded.
			this.serializing = false;
		}

        public decimal TotalMoney
        {
            get { return _TotalMoney; }
            set
            {
                if (_TotalMoney != value)
                {
                    SendPropertyChanging();
                    _TotalMoney = value;
                    SendPropertyChanged("TotalMoney");
                }
            }
        }

        public bool IM_DiscountType_Percent
        {
            // True only when DiscountType is 0; any value other than 0 or 1 makes both flags
            // false.
            get { return DiscountType == 0; }
            // Setting true switches to type 0 and zeroes DiscountMoney, so only one discount kind
            // keeps a value. For example, with DiscountType 1 and DiscountMoney 5000, setting this
            // true gives DiscountType 0 and DiscountMoney 0. Setting false changes nothing, but
            // notifications are still raised for both flags so bindings re-read the pair.
            set { if (value == true) { DiscountType = 0; DiscountMoney = 0; } SendPropertyChanged("IM_DiscountType_Percent"); SendPropertyChanged("IM_DiscountType_Money"); }
        }

        public bool IM_DiscountType_Money
        {
            get { return DiscountType == 1; }
            // Mirror of the percent flag: true selects type 1 and zeroes DiscountPerent, so with
            // DiscountType 0 and DiscountPerent 10 the result is DiscountType 1 and DiscountPerent
            // 0; false only re-raises the two notifications.
            set { if (value == true) { DiscountType = 1; DiscountPerent = 0; } SendPropertyChanged("IM_DiscountType_Percent"); SendPropertyChanged("IM_DiscountType_Money"); }
        }

	}
}
