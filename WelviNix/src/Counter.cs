/*
 * Maps a row of the dbo.Counter table for LINQ to SQL and lets the same object pass through data
 * contract serialization. Each column setter checks whether the value differs, raises
 * PropertyChanging, stores the field, then raises PropertyChanged with the property name; a change
 * tracker listening to these events learns what to write back. The Branch reference and the Builds
 * and BuildDetails sets stay consistent with their related objects through the setter logic and
 * the attach and detach callbacks wired up in Initialize. The serializing flag, set and cleared by
 * the serialization callbacks, keeps unloaded sets from being loaded while the object is written
 * out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace WelviNix
{
	[Table(Name="dbo.Counter")]
	[DataContract()]
	public class Counter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every PropertyChanging raise. Its property name is empty, so listeners learn
		/// that something is about to change but not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		private long _CounterId;
		private long _BranchId;
		private string _CounterCode;
		private string _CounterName;
		private string _Note;
		private bool _InValid;
		private bool _Disable;
		private Binary _TimeStamp;
		private string _ClientCode;
		private string _SyncCode;
		private Binary _TimeStampCode;
        private EntitySet<Build> _Builds;
        private EntitySet<BuildDetail> _BuildDetails;
		private EntityRef<Branch> _Branch;
        /// <summary>
        /// True only between OnSerializing and OnSerialized. The collection getters read it to
        /// return null for sets that were never loaded.
        /// </summary>
        private bool serializing;
		public Counter()
		{
            // The entity sets must exist before any property is touched, so construction and
            // deserialization both go through Initialize.
            this.Initialize();
		}
        /// <summary>
        /// The database identity generates this value, and it is read back after insert.
        /// UpdateCheck.Never on this and every other column leaves the rowversion column as the
        /// only value compared when an update is checked for conflicts.
        /// </summary>
        [Column(Storage="_CounterId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 1)]
		public long CounterId
		{
			get
			{
				return this._CounterId;
			}
			set
			{
				// An equal value returns early, so assigning the same value raises no events and
				// does not mark the entity as changed.
				if ((this._CounterId != value))
				{
					this.SendPropertyChanging();
					this._CounterId = value;
					this.SendPropertyChanged("CounterId");
				}
			}
		}
        [Column(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 2)]
		public long BranchId
		{
			get
			{
				return this._BranchId;
			}
			set
			{
				if ((this._BranchId != value))
				{
					// Once a Branch object has been loaded or assigned, the key cannot be set on
					// its own, because it could then disagree with that object. Change Branch
					// instead, which copies its BranchId into this field.
					if (this._Branch.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BranchId = value;
					this.SendPropertyChanged("BranchId");
				}
			}
		}
        [Column(Storage="_CounterCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 3)]
		public string CounterCode
		{
			get
			{
				return this._CounterCode;
			}
			set
			{
				if ((this._CounterCode != value))
				{
					this.SendPropertyChanging();
					this._CounterCode = value;
					this.SendPropertyChanged("CounterCode");
				}
			}
		}
        [Column(Storage="_CounterName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
		public string CounterName
		{
			get
			{
				return this._CounterName;
			}
			set
			{
				if ((this._CounterName != value))
				{
					this.SendPropertyChanging();
					this._CounterName = value;
					this.SendPropertyChanged("CounterName");
				}
			}
		}
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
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
        [Column(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 6)]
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
        [Column(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
        /// <summary>
        /// The server writes this rowversion. AutoSync.Always rereads it after each insert and
        /// update, so the next update is compared against the newest version.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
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
        [DataMember(Order = 9)]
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
        [DataMember(Order = 10)]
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
        [DataMember(Order = 11)]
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

        [Association(Name="Counter_Build", Storage="_Builds", ThisKey="CounterId", OtherKey="CounterId")]
        [DataMember(Order = 12, EmitDefaultValue=false)]
        public EntitySet<Build> Builds
        {
            get
            {
                // During serialization, a set that was never loaded or assigned yields null.
                // EmitDefaultValue=false then leaves it out of the output instead of loading every
                // related build just to write it.
                if ((serializing && (this._Builds.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._Builds;
            }
            set
            {
                // Assign replaces the set's contents. Each item added or removed runs
                // attach_Builds or detach_Builds, which points that Build at this counter or
                // clears its link.
                this._Builds.Assign(value);
            }
        }
        
        [Association(Name="Counter_BuildDetail", Storage="_BuildDetails", ThisKey="CounterId", OtherKey="CounterId")]
        [DataMember(Order = 13, EmitDefaultValue=false)]
        public EntitySet<BuildDetail> BuildDetails
        {
            get
            {
                if ((serializing && (this._BuildDetails.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._BuildDetails;
            }
            set
            {
                this._BuildDetails.Assign(value);
            }
        }

		/// <summary>
		/// This is not a DataMember, so the parent object is not carried through serialization;
		/// only BranchId is.
		/// </summary>
		[Association(Name="Branch_Counter", Storage="_Branch", ThisKey="BranchId", OtherKey="BranchId", IsForeignKey=true)]
		public Branch Branch
		{
			get
			{
				return this._Branch.Entity;
			}
			set
			{
				Branch previousValue = this._Branch.Entity;
				// The second test lets a first assignment through even when the value equals the
				// unloaded default (for example null), so the reference becomes marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._Branch.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before this counter is removed from the old
					// branch's Counters. If that removal sets Branch back to null, it then finds
					// nothing different and does no further work.
					if ((previousValue != null))
					{
						this._Branch.Entity = null;
						previousValue.Counters.Remove(this);
					}
					this._Branch.Entity = value;
					if ((value != null))
					{
						value.Counters.Add(this);
						// The field is written directly, bypassing the BranchId setter and its
						// guard, so the key always follows the parent. Setting Branch to null
						// stores 0.
						this._BranchId = value.BranchId;
					}
					else
					{
						this._BranchId = default(long);
					}
					this.SendPropertyChanged("Branch");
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

        /// <summary>
        /// _Builds calls this when a Build is added. PropertyChanging is raised first to report
        /// this counter as changing, and then the child's back reference is set.
        /// </summary>
        private void attach_Builds(Build entity)
        {
            this.SendPropertyChanging();
            entity.Counter = this;
        }

        /// <summary>
        /// _Builds calls this when a Build is removed. It clears the child's back reference so the
        /// build no longer points here.
        /// </summary>
        private void detach_Builds(Build entity)
        {
            this.SendPropertyChanging();
            entity.Counter = null;
        }
        
        private void attach_BuildDetails(BuildDetail entity)
        {
            this.SendPropertyChanging();
            entity.Counter = this;
        }

        private void detach_BuildDetails(BuildDetail entity)
        {
            this.SendPropertyChanging();
            entity.Counter = null;
        }


        private void Initialize()
        {

            // The attach and detach methods are passed as callbacks, so adding to or removing from
            // either set updates each child's Counter reference.
            this._Builds = new EntitySet<Build>(new Action<Build>(this.attach_Builds), new Action<Build>(this.detach_Builds));
            this._BuildDetails = new EntitySet<BuildDetail>(new Action<BuildDetail>(this.attach_BuildDetails), new Action<BuildDetail>(this.detach_BuildDetails));
            // This puts the branch reference back into its empty, unloaded state, so the BranchId
            // setter is allowed again.
            this._Branch = default(EntityRef<Branch>);
        }
        
        /// <summary>
        /// This runs before members are read. Data contract deserialization does not call the
        /// constructor, so without this the sets would be null when their values are assigned.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        
        [global::System.Runtime.Serialization.OnSerializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            // This stays on until OnSerialized runs, covering every getter the serializer reads.
            this.serializing = true;
        }
        
        [global::System.Runtime.Serialization.OnSerialized()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Once writing is done, this is cleared so normal access returns the sets again and
            // lets them load on demand.
            this.serializing = false;
        }
    }
}
#pragma warning restore 1591
