/*
 * Maps dbo.Discount4VipCard to a LINQ to SQL entity that is also a data contract and has a
 * foreign-key link to a Material. The Material property and the MaterialId column are kept
 * consistent. Assigning a Material copies its key and updates the Discount4VipCards collections on
 * both the old and the new Material. MaterialId refuses to change once the reference is loaded or
 * assigned. Initialize sets up the reference holder, and both the constructor and deserialization
 * call it before any property is set.
 */
#pragma warning disable 1591

namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Discount4VipCard")]
	[DataContract()]
	public partial class Discount4VipCard : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _Id;
		
		private long _MaterialId;
		
		private System.Data.Linq.Binary _TimeStamp;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIdChanging(long value);
    partial void OnIdChanged();
    partial void OnMaterialIdChanging(long value);
    partial void OnMaterialIdChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    #endregion

		public Discount4VipCard()
		{
			// Runs before OnCreated so a partial implementation can use the Material reference.
			this.Initialize();
			OnCreated();
		}
		
		/// <summary>
		/// Id, MaterialId and TimeStamp are serialized in this order. Material is not a data
		/// member, so the link itself does not travel with the object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
		public long MaterialId
		{
			get
			{
				return this._MaterialId;
			}
			set
			{
				if ((this._MaterialId != value))
				{
					// Once Material has been loaded or assigned, that reference owns the key, and
					// changing the raw id would make the two disagree. The setter therefore
					// throws, and the caller must assign Material instead. During deserialization
					// the holder is fresh, so this check passes.
					if (this._Material.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMaterialIdChanging(value);
					this.SendPropertyChanging();
					this._MaterialId = value;
					this.SendPropertyChanged("MaterialId");
					this.OnMaterialIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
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
					this.OnTimeStampChanging(value);
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
					this.OnTimeStampChanged();
				}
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

		#region Associations
		private EntityRef<Material> _Material;

		[Association(Name="Material_Discount4VipCard", Storage="_Material", ThisKey="MaterialId", OtherKey="MaterialId", IsForeignKey=true)]
		public Material Material
		{
			get
			{
				return this._Material.Entity;
			}
			set
			{
				Material previousValue = this._Material.Entity;
				// This also runs when the holder was never loaded or assigned, so even assigning
				// null the first time marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Material.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that, if removal sets this object's Material
						// back to null, the reentrant call finds no previous value and stops.
						this._Material.Entity = null;
						previousValue.Discount4VipCards.Remove(this);
					}
					this._Material.Entity = value;
					if ((value != null))
					{
						value.Discount4VipCards.Add(this);
						// Copies the key straight into the field, bypassing the MaterialId setter
						// and its hooks; that setter would throw here because the reference is now
						// assigned.
						this._MaterialId = value.MaterialId;
					}
					else
					{
						// Removing the link resets the key to 0, so the NOT NULL MaterialId column
						// still receives a value.
						this._MaterialId = default(long);
					}
					this.SendPropertyChanged("Material");
				}
			}
		}

		/// <summary>
		/// Shared by the constructor and deserialization: the data contract serializer runs no
		/// constructor, so the association holders are set up here.
		/// </summary>
		private void Initialize()
		{
			this._Material = default(EntityRef<Material>);
		}

		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			// Runs before any data member is read, so the setters the serializer calls see an
			// initialized holder.
			this.Initialize();
		}
		#endregion
	}
}
#pragma warning restore 1591
