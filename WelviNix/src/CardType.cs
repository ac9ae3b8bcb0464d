/*
 * Maps rows of dbo.CardType to a LINQ to SQL entity that can also be sent through a
 * DataContractSerializer. Each scalar column setter ignores an unchanged value; otherwise it
 * raises PropertyChanging, stores the value and raises PropertyChanged, and a DataContext uses
 * these events to track edits. The CustomerCards entity set links a card type to CustomerCard rows
 * through CardTypeId, and its attach and detach callbacks keep each card's CardType reference in
 * step. The serializing flag is set between OnSerializing and OnSerialized, and while it is set
 * the getter withholds an unloaded set. OnDeserializing rebuilds the set, because deserialization
 * does not run the constructor.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace WelviNix
{
    /// <summary>
    /// Table binds the class to dbo.CardType, and DataContract limits serialization to the members
    /// marked DataMember, written in their Order values.
    /// </summary>
    [Table(Name="dbo.CardType")]
    [DataContract]
    public class CardType : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging event, since SendPropertyChanging
        /// never names the property being changed.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private long _CardTypeId;
        
        private string _CardTypeCode;
        
        private string _CardTypeName;
        
        private int _Discount;
        
        private string _Note;
        
        private System.Data.Linq.Binary _TimeStamp;

        private string _ClientCode;
        
        private string _SyncCode;
        
        private System.Data.Linq.Binary _TimeStampCode;
        
        /// <summary>
        /// Holds the CustomerCard side of the association. Initialize creates it, so it must exist
        /// before the CustomerCards getter or setter runs.
        /// </summary>
        private EntitySet<CustomerCard> _CustomerCards;

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The database assigns this identity key on insert, and AutoSync.OnInsert copies it back
        /// after the insert is submitted. A new, unsaved card type therefore reads 0.
        /// </summary>
        [Column(Storage="_CardTypeId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=1)]
        public long CardTypeId
        {
            get
            {
                return this._CardTypeId;
            }
            set
            {
                // Repeating the current value raises nothing. A different value raises
                // PropertyChanging before the field is written and PropertyChanged after it, and
                // every setter in this class uses this order.
                if ((this._CardTypeId != value))
                {
                    this.SendPropertyChanging();
                    this._CardTypeId = value;
                    this.SendPropertyChanged("CardTypeId");
                }
            }
        }
        
        /// <summary>
        /// The column is NOT NULL and holds at most 50 characters, so a null or longer code fails
        /// when changes are submitted.
        /// </summary>
        [Column(Storage="_CardTypeCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        
        [Column(Storage="_CardTypeName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        
        /// <summary>
        /// Plain Int column with no range check here, so any int, including a negative one, is
        /// stored as given.
        /// </summary>
        [Column(Storage="_Discount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
        
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        
        /// <summary>
        /// IsVersion makes this rowversion the concurrency token for updates and deletes. Every
        /// other column has UpdateCheck.Never, so this value alone detects a conflicting change.
        /// AutoSync.Always re-reads it after each insert and update.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=6)]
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
        
        /// <summary>
        /// ClientCode and SyncCode are the only string columns here without NOT NULL, so null is a
        /// valid stored value for them.
        /// </summary>
        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=7)]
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
        
        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=8)]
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
        /// Nullable VarBinary(8) that the database does not generate, unlike TimeStamp. It stores
        /// whatever the application assigns, up to 8 bytes.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=9)]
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
        
        /// <summary>
        /// Joins this CardTypeId to CustomerCard.CardTypeId. EmitDefaultValue=false drops the
        /// member from serialized output whenever the getter returns null.
        /// </summary>
        [Association(Name="CardType_CustomerCard", Storage="_CustomerCards", ThisKey="CardTypeId", OtherKey="CardTypeId")]
        [DataMember(Order=10, EmitDefaultValue=false)]
        public EntitySet<CustomerCard> CustomerCards
        {
            get
            {
                // During serialization, a set that was never loaded or assigned yields null, so
                // the serializer neither starts a deferred load nor writes an empty list.
                if ((serializing && !this._CustomerCards.HasLoadedOrAssignedValues))
                    return null;
                return this._CustomerCards;
            }
            set
            {
                // Assign replaces the set's contents instead of replacing the set object, so the
                // callbacks wired in Initialize stay in place.
                this._CustomerCards.Assign(value);
            }
        }
        
        /// <summary>
        /// Apart from the entity set, every field keeps its default: ids 0 and strings null. The
        /// NOT NULL strings must be set before insert.
        /// </summary>
        public CardType()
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
        
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// The entity set calls this when a card is added. It signals that this card type is
        /// changing, then points the card's CardType at this instance.
        /// </summary>
        private void attach_CustomerCards(CustomerCard entity)
        {
            this.SendPropertyChanging();
            entity.CardType = this;
        }
        
        /// <summary>
        /// The entity set calls this when a card is removed. After the changing signal, it clears
        /// the card's CardType.
        /// </summary>
        private void detach_CustomerCards(CustomerCard entity)
        {
            this.SendPropertyChanging();
            entity.CardType = null;
        }

        private void Initialize()
        {
            // Both callbacks are bound to this instance, so each object needs its own set, and a
            // deserialized copy needs a new one.
            this._CustomerCards = new EntitySet<CustomerCard>(new Action<CustomerCard>(this.attach_CustomerCards), new Action<CustomerCard>(this.detach_CustomerCards));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing()]
        public void OnDeserializing(StreamingContext context)
        {
            // Without this call, _CustomerCards would be null after deserialization, and reading
            // or assigning CustomerCards would throw a NullReferenceException.
            this.Initialize();
        }

        /// <summary>
        /// Starts false, so ordinary reads of CustomerCards return the set itself.
        /// </summary>
        private bool serializing;
        

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerializing()]
        public void OnSerializing(StreamingContext context)
        {
            // Raised before members are read, so the CustomerCards getter can withhold an unloaded
            // set.
            this.serializing = true;
        }
        

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerialized()]
        public void OnSerialized(StreamingContext context)
        {
            // Lowered once serialization completes, which restores the normal getter behaviour.
            this.serializing = false;
        }
    }
}
