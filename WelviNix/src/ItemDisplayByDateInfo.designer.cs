#pragma warning disable 1591

namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ItemDisplayByDate")]
	[DataContract]
	public partial class ItemDisplayByDateInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private EntityRef<MaterialInfo> _MaterialInfo;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private event PropertyChangingEventHandler PropertyChangingEvent;
		
		private event PropertyChangedEventHandler PropertyChangedEvent;

        private long _ItemDisplayByDateId = 0;
		
		private long _ItemId = 0;
		
		private long _DateId = 0;
		
		private string _Note = null;

        public ItemDisplayByDateInfo()
        {
            Initialize();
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
					if (this._MaterialInfo.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MaterialInfo_ItemDisplayByDateInfo", Storage="_MaterialInfo", ThisKey="ItemId", OtherKey="MaterialId", IsForeignKey=true)]
		public MaterialInfo MaterialInfo
		{
			get
			{
				return this._MaterialInfo.Entity;
			}
			set
			{
				MaterialInfo previousValue = this._MaterialInfo.Entity;
				if (((previousValue != value) 
							|| (this._MaterialInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MaterialInfo.Entity = null;
						previousValue.ItemDisplayByDateInfos.Remove(this);
					}
					this._MaterialInfo.Entity = value;
					if ((value != null))
					{
						value.ItemDisplayByDateInfos.Add(this);
						this._ItemId = value.MaterialId;
					}
					else
					{
						this._ItemId = default(long);
					}
					this.SendPropertyChanged("MaterialInfo");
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
        #endregion

        private void Initialize()
        {
            this._MaterialInfo = default(EntityRef<MaterialInfo>);
            OnCreated();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
	}
}
#pragma warning restore 1591
