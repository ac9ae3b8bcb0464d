/*
 * Maps a row of the dbo.CusFriendly table for LINQ to SQL and lets the same object pass through
 * data contract serialization. Every column setter compares the incoming value, raises
 * PropertyChanging, writes the field and then raises PropertyChanged with the property name, which
 * is what change tracking relies on. Two child sets, CustomerCards and CusFriendlyUseMarks, are
 * created in Initialize with attach and detach callbacks that set or clear each child's
 * CusFriendly reference. There is no parent reference, so every column, including the key, can be
 * assigned freely. The serializing flag, switched on and off by the serialization callbacks, makes
 * unloaded sets read as null while the object is being written.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace WelviNix
{
	[Table(Name="dbo.CusFriendly")]
	[DataContract()]
	public class CusFriendly : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single instance is reused for every PropertyChanging raise. Its empty name means
		/// listeners are told a change is coming but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private long _CusFriendlyId;
		private string _CusFriendlyCode;
		private string _CusFriendlyName;
		private System.DateTime _Birthday;
		private string _Address;
		private string _IdentityCard;
		private string _Phone;
		private string _Email;
		private string _Note;
		private Binary _TimeStamp;
		private string _ClientCode;
		private string _SyncCode;
		private Binary _TimeStampCode;
		private EntitySet<CustomerCard> _CustomerCards;
		private EntitySet<CusFriendlyUseMark> _CusFriendlyUseMarks;
        /// <summary>
        /// This is true only between OnSerializing and OnSerialized. Both collection getters
        /// consult it.
        /// </summary>
        private bool serializing;
		public CusFriendly()
		{
            // The entity sets have to exist before any member is used. Deserialization reaches the
            // same Initialize through OnDeserializing.
            this.Initialize();
		}
        /// <summary>
        /// The value comes from the database identity and is copied back after insert. Because
        /// every column has UpdateCheck.Never, conflict detection on update rests on the rowversion
        /// column alone.
        /// </summary>
        [Column(Storage="_CusFriendlyId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 1)]
		public long CusFriendlyId
		{
			get
			{
				return this._CusFriendlyId;
			}
			set
			{
				// When the value is unchanged, the setter returns without raising events, so the
				// entity is not reported as modified.
				if ((this._CusFriendlyId != value))
				{
					this.SendPropertyChanging();
					this._CusFriendlyId = value;
					this.SendPropertyChanged("CusFriendlyId");
				}
			}
		}
        /// <summary>
        /// The column lengths in DbType are not checked here. A longer string is accepted by the
        /// setter and only rejected, if at all, when the database receives it.
        /// </summary>
        [Column(Storage="_CusFriendlyCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 2)]
		public string CusFriendlyCode
		{
			get
			{
				return this._CusFriendlyCode;
			}
			set
			{
				if ((this._CusFriendlyCode != value))
				{
					this.SendPropertyChanging();
					this._CusFriendlyCode = value;
					this.SendPropertyChanged("CusFriendlyCode");
				}
			}
		}
        [Column(Storage="_CusFriendlyName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 3)]
		public string CusFriendlyName
		{
			get
			{
				return this._CusFriendlyName;
			}
			set
			{
				if ((this._CusFriendlyName != value))
				{
					this.SendPropertyChanging();
					this._CusFriendlyName = value;
					this.SendPropertyChanged("CusFriendlyName");
				}
			}
		}
        [Column(Storage="_Birthday", DbType="DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
		public System.DateTime Birthday
		{
			get
			{
				return this._Birthday;
			}
			set
			{
				// DateTime values are compared with !=, so setting the same instant again raises
				// nothing.
				if ((this._Birthday != value))
				{
					this.SendPropertyChanging();
					this._Birthday = value;
					this.SendPropertyChanged("Birthday");
				}
			}
		}
        [Column(Storage="_Address", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}
        [Column(Storage="_IdentityCard", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 6)]
		public string IdentityCard
		{
			get
			{
				return this._IdentityCard;
			}
			set
			{
				if ((this._IdentityCard != value))
				{
					this.SendPropertyChanging();
					this._IdentityCard = value;
					this.SendPropertyChanged("IdentityCard");
				}
			}
		}
        [Column(Storage="_Phone", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 7)]
		public string Phone
		{
			get
			{
				return this._Phone;
			}
			set
			{
				if ((this._Phone != value))
				{
					this.SendPropertyChanging();
					this._Phone = value;
					this.SendPropertyChanged("Phone");
				}
			}
		}
        [Column(Storage="_Email", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 8)]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 9)]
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
        /// The server supplies this rowversion. AutoSync.Always refreshes it after every insert and
        /// update, so later conflict checks use the current value.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
        public Binary TimeStamp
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
        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 11)]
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
        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 12)]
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
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 13)]
        public Binary TimeStampCode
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

        [Association(Name="CusFriendly_CustomerCard", Storage="_CustomerCards", ThisKey="CusFriendlyId", OtherKey="CusFriendlyId")]
        [DataMember(Order = 14, EmitDefaultValue=false)]
        public EntitySet<CustomerCard> CustomerCards
        {
            get
            {
                // During serialization, an unloaded and unassigned set returns null.
                // EmitDefaultValue=false then omits it, so writing the object does not pull all
                // related cards from the database.
                if ((serializing && (this._CustomerCards.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._CustomerCards;
            }
            set
            {
                // Assign swaps in the given items. Each addition or removal runs
                // attach_CustomerCards or detach_CustomerCards, keeping every card's CusFriendly
                // reference in line with this set.
                this._CustomerCards.Assign(value);
            }
        }
        
        [Association(Name="CusFriendly_CusFriendlyUseMark", Storage="_CusFriendlyUseMarks", ThisKey="CusFriendlyId", OtherKey="CusFriendlyId")]
        [DataMember(Order = 15, EmitDefaultValue=false)]
        public EntitySet<CusFriendlyUseMark> CusFriendlyUseMarks
        {
            get
            {
                // This is the same rule as CustomerCards: a set never loaded or assigned yields
                // null only while serializing.
                if ((serializing && (this._CusFriendlyUseMarks.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._CusFriendlyUseMarks;
            }
            set
            {
                this._CusFriendlyUseMarks.Assign(value);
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

        /// <summary>
        /// CustomerCards calls this on add. Raising PropertyChanging first reports this object as
        /// changing, and then the child is linked back to it.
        /// </summary>
        private void attach_CustomerCards(CustomerCard entity)
        {
            this.SendPropertyChanging();
            entity.CusFriendly = this;
        }

        /// <summary>
        /// This runs when a card leaves the set. It clears the card's CusFriendly reference.
        /// </summary>
        private void detach_CustomerCards(CustomerCard entity)
        {
            this.SendPropertyChanging();
            entity.CusFriendly = null;
        }
        
        /// <summary>
        /// CusFriendlyUseMarks calls this on add. It follows the same order as the card callback:
        /// raise PropertyChanging, then set the back reference.
        /// </summary>
        private void attach_CusFriendlyUseMarks(CusFriendlyUseMark entity)
        {
            this.SendPropertyChanging();
            entity.CusFriendly = this;
        }

        /// <summary>
        /// This runs when a use mark leaves the set. It clears that mark's CusFriendly reference.
        /// </summary>
        private void detach_CusFriendlyUseMarks(CusFriendlyUseMark entity)
        {
            this.SendPropertyChanging();
            entity.CusFriendly = null;
        }

        private void Initialize()
        {

            // Binding the callbacks here is what keeps children pointing at this object when the
            // sets change.
            this._CustomerCards = new EntitySet<CustomerCard>(new Action<CustomerCard>(this.attach_CustomerCards), new Action<CustomerCard>(this.detach_CustomerCards));
            this._CusFriendlyUseMarks = new EntitySet<CusFriendlyUseMark>(new Action<CusFriendlyUseMark>(this.attach_CusFriendlyUseMarks), new Action<CusFriendlyUseMark>(this.detach_CusFriendlyUseMarks));
        }
        
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // This runs before any member is read, because data contract deserialization skips the
            // constructor. Without it, both sets would be null when their values arrive.
            this.Initialize();
        }
        
        [global::System.Runtime.Serialization.OnSerializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            // This is set before the serializer reads any getter, so both collection getters see
            // it for the whole write.
            this.serializing = true;
        }
        
        [global::System.Runtime.Serialization.OnSerialized()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // After writing, this is reset so ordinary access returns the sets again and allows
            // them to load on demand.
            this.serializing = false;
        }
    }
}
#pragma warning restore 1591
