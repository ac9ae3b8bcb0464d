/*
 * Defines a LINQ to SQL entity for a row of dbo.StatusTable, which also serializes as a WCF data
 * contract and links to many ResTableInfo rows that share its StatusId. Property setters raise
 * PropertyChanging before the write and PropertyChanged after it, but only when the value actually
 * differs. The child EntitySet is created in Initialize, which runs from both the constructor and
 * the deserialization callback. A serializing flag, set and cleared around serialization, lets the
 * ResTableInfos getter return null for an unloaded set so it is not emitted.
 */
namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	[global::System.Runtime.Serialization.DataContractAttribute()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StatusTable")]
	public class StatusTableInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Data.Linq.EntitySet<ResTableInfo> _ResTableInfos;
		
		/// <summary>
		/// The key is not database-generated, so the caller must assign a StatusId before inserting
		/// a row.
		/// </summary>
		private int _StatusId = default(int);
		
		private string _StatusDiscription = default(string);
		private bool serializing;
		
		public StatusTableInfo()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusId", DbType="Int NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		public int StatusId
		{
			get
			{
				return this._StatusId;
			}
			set
			{
				if ((this._StatusId != value))
				{
					this.SendPropertyChanging();
					this._StatusId = value;
					this.SendPropertyChanged("StatusId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusDiscription", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string StatusDiscription
		{
			get
			{
				return this._StatusDiscription;
			}
			set
			{
				if ((this._StatusDiscription != value))
				{
					this.SendPropertyChanging();
					this._StatusDiscription = value;
					this.SendPropertyChanged("StatusDiscription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="StatusTableInfo_ResTableInfo", Storage="_ResTableInfos", ThisKey="StatusId", OtherKey="StatusId")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3, EmitDefaultValue=false)]
		public EntitySet<ResTableInfo> ResTableInfos
		{
			get
			{
				// While serializing, an unloaded and unassigned set is reported as null, so
				// EmitDefaultValue=false leaves it out and no lazy database load is triggered.
				if(((this.serializing 
							== (bool)false) 
							|| this._ResTableInfos.HasLoadedOrAssignedValues))
				{
					return this._ResTableInfos;
				}
				else
				{
					return null;
				}
			}
			set
			{
				this._ResTableInfos.Assign(value);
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
		
		private void attach_ResTableInfos(ResTableInfo entity)
		{
			// Marks this row as changed and points the added ResTableInfo back at this status,
			// keeping both sides of the link in step.
			this.SendPropertyChanging();
			entity.StatusTableInfo = this;
		}
		
		private void detach_ResTableInfos(ResTableInfo entity)
		{
			this.SendPropertyChanging();
			entity.StatusTableInfo = null;
		}
		
		private void Initialize()
		{
			// The attach and detach callbacks passed here run whenever entities enter or leave the
			// set, including through Assign in the ResTableInfos setter.
			this._ResTableInfos = new EntitySet<ResTableInfo>(new Action<ResTableInfo>(this.attach_ResTableInfos), new Action<ResTableInfo>(this.detach_ResTableInfos));
		}
		
		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			// The deserializer skips the constructor, so the EntitySet has to be recreated here or
			// ResTableInfos would be null.
			this.Initialize();
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerializing()]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerialized()]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
}
