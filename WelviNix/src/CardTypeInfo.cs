namespace WelviNix {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

    /// <summary>
    /// Maps one row of dbo.CardType. Every setter raises PropertyChanging before the write and
    /// PropertyChanged after it, which is how LINQ to SQL change tracking sees edits. The
    /// DataMember orders fix the member sequence for data exchange.
    /// </summary>
    [TableAttribute(Name="dbo.CardType")]
	[DataContract]
	public class CardTypeInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging.
		/// The event only signals that some member is about to change, so no per-set allocation is
		/// needed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CardTypeId;
		
		private string _CardTypeCode;
		
		private string _CardTypeName;
		
		private int _Discount;
		
		private string _Note;
		
		private EntitySet<CustomerCardInfo> _CustomerCardInfos;

		/// <summary>
		/// True only between OnSerializing and OnSerialized.
		/// </summary>
		private bool serializing;

        [ColumnAttribute(Storage="_CardTypeId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public long CardTypeId
		{
			get
			{
				return this._CardTypeId;
			}
			set
			{
				if ((this._CardTypeId != value))
				{
					this.SendPropertyChanging();
					this._CardTypeId = value;
					this.SendPropertyChanged("CardTypeId");
				}
			}
		}
		
		[ColumnAttribute(Storage="_CardTypeCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=2)]
		public string CardTypeCode
		{
			get
			{
				return this._CardTypeCode;
			}
			set
			{
				if ((this._CardTypeCode != value))
				{
					this.SendPropertyChanging();
					this._CardTypeCode = value;
					this.SendPropertyChanged("CardTypeCode");
				}
			}
		}
		
		[ColumnAttribute(Storage="_CardTypeName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
        
		public string CardTypeName
		{
			get
			{
				return this._CardTypeName;
			}
			set
			{
				if ((this._CardTypeName != value))
				{
					this.SendPropertyChanging();
					this._CardTypeName = value;
					this.SendPropertyChanged("CardTypeName");
				}
			}
		}
		
		[ColumnAttribute(Storage="_Discount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=4)]
		public int Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
				}
			}
		}
		
		[ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=5)]
        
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
		
		[AssociationAttribute(Name="CardTypeInfo_CustomerCardInfo", Storage="_CustomerCardInfos", ThisKey="CardTypeId", OtherKey="CardTypeId")]

		[DataMember(Order=6, EmitDefaultValue=false)]
		public EntitySet<CustomerCardInfo> CustomerCardInfos
		{
			get
			{
				// While serializing, a set that was never loaded is reported as null so the
				// serializer does not trigger a deferred load of every related row. With
				// EmitDefaultValue=false the member is then left out. Outside serialization the
				// live set is returned.
				return ((this.serializing
							&& (this._CustomerCardInfos.HasLoadedOrAssignedValues == false)) ? null : this._CustomerCardInfos);
			}
			set
			{
				// Assign replaces the contents, and the attach or detach callback runs for each
				// item added or removed.
				this._CustomerCardInfos.Assign(value);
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

        private void attach_CustomerCardInfos(CustomerCardInfo entity)
        {
            this.SendPropertyChanging();
            entity.CardTypeInfo = this;
        }
        
        private void detach_CustomerCardInfos(CustomerCardInfo entity)
        {
            this.SendPropertyChanging();
            entity.CardTypeInfo = null;
        }

        public CardTypeInfo()
        {
            this.Initialize();
        }
        
        /// <summary>
        /// The serializer does not run the constructor, so the set must be built here before
        /// members are read. Without it the setter would write into a null field.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context) {
            this.Initialize();
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerializing()]
		public void OnSerializing(StreamingContext context) {
			this.serializing = true;
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerialized()]
		public void OnSerialized(StreamingContext context) {
			this.serializing = false;
        }

        private void Initialize()
        {
            this._CustomerCardInfos = new EntitySet<CustomerCardInfo>(new Action<CustomerCardInfo>(this.attach_CustomerCardInfos), new Action<CustomerCardInfo>(this.detach_CustomerCardInfos));
        }
    }
}
