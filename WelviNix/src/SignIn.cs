/*
 * Maps one row of the dbo.SignIn table for LINQ to SQL and serializes it as a WCF data contract
 * with members in Order 1 to 7. Each setter skips equal values, raises PropertyChanging with a
 * shared empty argument before writing the field, then raises PropertyChanged with the property
 * name. The database supplies the identity key and the row version, and the constructor and the
 * OnDeserializing callback both route through Initialize.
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

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SignIn")]
    [DataContract()]
	public class SignIn : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance reused by all setters; its empty property name tells listeners only that
		/// some property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _SignInId;
		
		private string _UserName;
		
		private System.DateTime _Date;
		
		private Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;

		private Binary _TimeStampCode;
		
		public SignIn()
		{
            this.Initialize();
		}
		
        /// <summary>
        /// Identity primary key filled by the database; AutoSync.OnInsert copies it back after
        /// insert, so it reads 0 on an unsaved object.
        /// </summary>
        [DataMember(Order=1)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SignInId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public long SignInId
		{
			get
			{
				return this._SignInId;
			}
			set
			{
				if ((this._SignInId != value))
				{
                    this.SendPropertyChanging();
					this._SignInId = value;
                    this.SendPropertyChanged("SignInId");
				}
			}
		}
		
        /// <summary>
        /// CanBeNull=false matches the NOT NULL column, and since the field starts as null,
        /// UserName must be assigned before insert.
        /// </summary>
        [DataMember(Order=2)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserName", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
                    this.SendPropertyChanging();
					this._UserName = value;
                    this.SendPropertyChanged("UserName");
				}
			}
		}
		
        /// <summary>
        /// DateTime is a value type, so this is never null, but its default value lies below the
        /// range of the SQL datetime type, so Date has to be set to a real value before insert.
        /// </summary>
        [DataMember(Order=3)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Date", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
                    this.SendPropertyChanging();
					this._Date = value;
                    this.SendPropertyChanged("Date");
				}
			}
		}
		
        /// <summary>
        /// Database-generated row version reloaded after each insert and update (AutoSync.Always);
        /// IsVersion makes it the concurrency check for updates and deletes.
        /// </summary>
        [DataMember(Order=4)]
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
        /// Nullable column, so null is a valid stored value here.
        /// </summary>
        [DataMember(Order = 5)]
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

        [DataMember(Order = 6)]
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
        /// Nullable eight-byte binary column, the same width as a rowversion; unlike TimeStamp, it
        /// is assigned by the application rather than generated by the database.
        /// </summary>
        [DataMember(Order = 7)]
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
		/// Runs before each field write so listeners can capture the old value; it does nothing
		/// when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write with the property's name, allocating fresh event arguments each
		/// time.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// The serializer skips constructors, so this hook makes deserialized objects pass through
        /// Initialize as well.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }
	}
}
