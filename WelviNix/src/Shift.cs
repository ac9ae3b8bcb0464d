/*
 * Maps one row of the dbo.Shift table for LINQ to SQL and also serves as a WCF data contract.
 * Every property setter follows the same pattern: it ignores a value equal to the current one,
 * raises PropertyChanging, stores the value, then raises PropertyChanged with the property name. A
 * DataContext's change tracker can listen to PropertyChanging to record the original state before
 * the field is written. The constructor and the OnDeserializing callback both call Initialize, so
 * any setup placed there runs whether the object is created in code or by the serializer.
 */
namespace WelviNix
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The Table name binds this class to dbo.Shift, and DataContract means only members marked
    /// DataMember are serialized, written in their Order values, 1 to 12; renumbering them changes
    /// the serialized element order.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Shift")]
    [DataContract()]
	public class Shift : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance and every setter; its property name is empty, so
		/// PropertyChanging listeners learn only that something is about to change, not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ShiftId;
		
		private string _ShiftCode;
		
		private string _ShiftName;
		
		private int _FromHour;
		
		private int _FromMinute;
		
		private int _ToHour;
		
		private int _ToMinute;
		
		private string _Note;
		
		private Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;

		private Binary _TimeStampCode;

		public Shift()
		{
            this.Initialize();
		}


        /// <summary>
        /// Identity primary key: with IsDbGenerated and AutoSync.OnInsert the database assigns the
        /// value and LINQ to SQL copies it back after insert, so a new Shift holds 0 until it has
        /// been submitted.
        /// </summary>
        [DataMember(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiftId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long ShiftId
		{
			get
			{
				return this._ShiftId;
			}
			set
			{
				// The guard means assigning the current value raises no events and marks nothing
				// as changed; for strings the comparison is by content, so a different string
				// instance with equal text is also ignored.
				if ((this._ShiftId != value))
				{
                    // Changing is raised before the field is written so subscribers still see the
                    // old value when they snapshot it.
                    this.SendPropertyChanging();
					this._ShiftId = value;
                    this.SendPropertyChanged("ShiftId");
				}
			}
		}
		
        [DataMember(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiftCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ShiftCode
		{
			get
			{
				return this._ShiftCode;
			}
			set
			{
				if ((this._ShiftCode != value))
				{
                    this.SendPropertyChanging();
					this._ShiftCode = value;
                    this.SendPropertyChanged("ShiftCode");
				}
			}
		}
		
        [DataMember(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShiftName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ShiftName
		{
			get
			{
				return this._ShiftName;
			}
			set
			{
				if ((this._ShiftName != value))
				{
                    this.SendPropertyChanging();
					this._ShiftName = value;
                    this.SendPropertyChanged("ShiftName");
				}
			}
		}
		
        /// <summary>
        /// The setter does no range checking, so any int, such as 25 or -1, is stored and written
        /// to the Int NOT NULL column as given.
        /// </summary>
        [DataMember(Order=4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromHour", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int FromHour
		{
			get
			{
				return this._FromHour;
			}
			set
			{
				if ((this._FromHour != value))
				{
                    this.SendPropertyChanging();
					this._FromHour = value;
                    this.SendPropertyChanged("FromHour");
				}
			}
		}
		
        [DataMember(Order=5)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromMinute", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int FromMinute
		{
			get
			{
				return this._FromMinute;
			}
			set
			{
				if ((this._FromMinute != value))
				{
                    this.SendPropertyChanging();
					this._FromMinute = value;
                    this.SendPropertyChanged("FromMinute");
				}
			}
		}
		
        [DataMember(Order=6)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToHour", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ToHour
		{
			get
			{
				return this._ToHour;
			}
			set
			{
				if ((this._ToHour != value))
				{
                    this.SendPropertyChanging();
					this._ToHour = value;
                    this.SendPropertyChanged("ToHour");
				}
			}
		}
		
        [DataMember(Order=7)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToMinute", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ToMinute
		{
			get
			{
				return this._ToMinute;
			}
			set
			{
				if ((this._ToMinute != value))
				{
                    this.SendPropertyChanging();
					this._ToMinute = value;
                    this.SendPropertyChanged("ToMinute");
				}
			}
		}
		
        /// <summary>
        /// CanBeNull=false with NOT NULL: a new Shift starts with null here, so Note, like
        /// ShiftCode and ShiftName, has to be set before the row can be inserted.
        /// </summary>
        [DataMember(Order=8)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
        /// Row version column: the database generates it, AutoSync.Always reloads it after every
        /// insert and update, and IsVersion makes it the value LINQ to SQL checks for optimistic
        /// concurrency, which is why the other columns use UpdateCheck.Never.
        /// </summary>
        [DataMember(Order=9)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStamp", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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
		
        /// <summary>
        /// Nullable column with no NOT NULL constraint, so leaving it null is allowed on insert.
        /// </summary>
        [DataMember(Order=10)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ClientCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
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
        [DataMember(Order = 11)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SyncCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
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
        /// Unlike TimeStamp, this is an ordinary nullable column set by the application. Its
        /// eight-byte width matches a rowversion, so a TimeStamp value fits in it.
        /// </summary>
        [DataMember(Order = 12)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStampCode", DbType = "VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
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

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter just before assignment; virtual so a subclass can add behaviour
		/// around the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new event args object is created for each call because, unlike the changing event, it
		/// carries the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// DataContractSerializer builds objects without running the constructor, so this callback
        /// is the deserialization path's route to Initialize; EditorBrowsable.Never hides it from
        /// IntelliSense.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        /// <summary>
        /// Shared setup point for both construction paths; it currently contains no statements.
        /// </summary>
        private void Initialize()
        {
        }
	}
}
