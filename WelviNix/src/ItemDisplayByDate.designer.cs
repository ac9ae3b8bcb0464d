#pragma warning disable 1591

namespace WelviNix
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ItemDisplayByDate")]
	[DataContract]
	public partial class ItemDisplayByDate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private event PropertyChangingEventHandler PropertyChangingEvent;
		
		private event PropertyChangedEventHandler PropertyChangedEvent;
		
		private long _ItemDisplayByDateId;
		
		private long _ItemId;
		
		private long _DateId;
		
		private string _Note;

        private Binary _TimeStamp;

        private string _ClientCode;

        private string _SyncCode;

        private Binary _TimeStampCode;

        private EntityRef<Material> _Material;

        public ItemDisplayByDate()
        {
         this.Initialize();
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemDisplayByDateId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public long ItemDisplayByDateId
		{
			get
			{
				return this._ItemDisplayByDateId;
			}
			set
			{
				if ((this._ItemDisplayByDateId != value))
				{
					this.OnItemDisplayByDateIdChanging(value);
					this.SendPropertyChanging();
					this._ItemDisplayByDateId = value;
					this.SendPropertyChanged("ItemDisplayByDateId");
					this.OnItemDisplayByDateIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=2)]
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
					if (this._Material.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnItemIdChanging(value);
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
					this.OnItemIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
		public long DateId
		{
			get
			{
				return this._DateId;
			}
			set
			{
				if ((this._DateId != value))
				{
					this.OnDateIdChanging(value);
					this.SendPropertyChanging();
					this._DateId = value;
					this.SendPropertyChanged("DateId");
					this.OnDateIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=4)]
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never, DbType="rowversion NOT NULL")]
		 [DataMember(Order=5)]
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
					this.OnTimeStampChanging(value);
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
					this.OnTimeStampChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=6)]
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
					this.OnClientCodeChanging(value);
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
					this.OnClientCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=7)]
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
					this.OnSyncCodeChanging(value);
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
					this.OnSyncCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=8)]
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
					this.OnTimeStampCodeChanging(value);
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
					this.OnTimeStampCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Material_ItemDisplayByDate", Storage="_Material", ThisKey="ItemId", OtherKey="MaterialId", IsForeignKey=true)]
		public Material Material
		{
			get
			{
				return this._Material.Entity;
			}
			set
			{
				Material previousValue = this._Material.Entity;
				if (((previousValue != value) 
							|| (this._Material.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Material.Entity = null;
						previousValue.ItemDisplayByDates.Remove(this);
					}
					this._Material.Entity = value;
					if ((value != null))
					{
						value.ItemDisplayByDates.Add(this);
						this._ItemId = value.MaterialId;
					}
					else
					{
						this._ItemId = default(long);
					}
					this.SendPropertyChanged("Material");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				this.PropertyChangingEvent += value;
			}
			remove
			{
				this.PropertyChangingEvent -= value;
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.PropertyChangedEvent += value;
			}
			remove
			{
				this.PropertyChangedEvent -= value;
			}
		}
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChangingEvent != null))
			{
				this.PropertyChangingEvent(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChangedEvent != null))
			{
				this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #region Partial methods
        partial void OnLoaded();
        partial void OnValidate(ChangeAction action);
        partial void OnCreated();
        partial void OnItemDisplayByDateIdChanging(long value);
        partial void OnItemDisplayByDateIdChanged();
        partial void OnItemIdChanging(long value);
        partial void OnItemIdChanged();
        partial void OnDateIdChanging(long value);
        partial void OnDateIdChanged();
        partial void OnNoteChanging(string value);
        partial void OnNoteChanged();
        partial void OnTimeStampChanging(System.Data.Linq.Binary value);
        partial void OnTimeStampChanged();
        partial void OnClientCodeChanging(string value);
        partial void OnClientCodeChanged();
        partial void OnSyncCodeChanging(string value);
        partial void OnSyncCodeChanged();
        partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
        partial void OnTimeStampCodeChanged();


        #endregion
		
		private void Initialize()
		{
			this._Material = default(EntityRef<Material>);
			OnCreated();
		}

        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
	}
}
#pragma warning restore 1591
