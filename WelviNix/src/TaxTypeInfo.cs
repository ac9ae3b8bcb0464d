/*
 * Maps rows of the dbo.TaxType table to objects for LINQ to SQL and exposes them to DataContract
 * serialization, with an identity key, an integer percent and two bit flags. Each property setter
 * compares the new value with the stored one. Only when they differ does it raise PropertyChanging
 * before the write and PropertyChanged with the property name after it, so change tracking can
 * capture the old state. The constructor and the deserializing hook both call Initialize, because
 * the DataContract serializer does not run constructors.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TaxType")]
    [DataContractAttribute]
	public class TaxTypeInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		/// <summary>
		/// One shared args object with an empty name is reused for every PropertyChanging event, so
		/// that notification never says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _TaxTypeId = 0;
		
		private int _TaxPercent = 0;
		
		private bool _InValid = false;
		
		private bool _Disable = false;

        public TaxTypeInfo()
        {
            this.Initialize();
        }

		/// <summary>
		/// The database identity generates the key, and AutoSync.OnInsert copies it back into
		/// _TaxTypeId after an insert. UpdateCheck.Never, set on every column here, keeps the
		/// columns out of optimistic concurrency checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTypeId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order=1)]
		public int TaxTypeId
		{
			get
			{
				return this._TaxTypeId;
			}
			set
			{
				if ((this._TaxTypeId != value))
				{
					this.SendPropertyChanging();
					this._TaxTypeId = value;
					this.SendPropertyChanged("TaxTypeId");
				}
			}
		}
		
		/// <summary>
		/// This is held as an int, so only whole values fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 2)]
		public int TaxPercent
		{
			get
			{
				return this._TaxPercent;
			}
			set
			{
				if ((this._TaxPercent != value))
				{
					this.SendPropertyChanging();
					this._TaxPercent = value;
					this.SendPropertyChanged("TaxPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 3)]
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
        [DataMemberAttribute(Order = 4)]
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
            // The delegate is copied to a local before the null test, so a handler that
            // unsubscribes between the test and the call cannot cause a null invocation.
            PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
            PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				// Unlike the changing event, this builds a new args object on each call, carrying
				// the name passed by the setter.
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// This has no body, but any setup placed here runs both on construction and before
        /// deserialization fills the fields.
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// The serializer invokes this before member values are assigned, and EditorBrowsable Never
        /// hides it from editor member lists.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializingAttribute]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
	}
}
