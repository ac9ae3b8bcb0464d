/*
 * Maps the same dbo.CusFriendlyUseMark table as CusFriendlyUseMark, but only its identity, key,
 * date, mark, contents and note columns, and links to a CusFriendlyInfo parent through that
 * parent's CusFriendlyUseMarkInfos collection. Setters follow the same order: skip if equal,
 * Changing hook, PropertyChanging, write, PropertyChanged, Changed hook. With no version column
 * and every column set to UpdateCheck.Never, updates made through this class compare no column
 * values to detect conflicts. The parent association keeps the raw key and the parent's collection
 * in step, and Initialize resets the reference at construction and before deserialization.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace WelviNix
{
    [global::System.Runtime.Serialization.DataContractAttribute()]
    [Table(Name = "dbo.CusFriendlyUseMark")]
    public partial class CusFriendlyUseMarkInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance shared by every object of this class; the empty name does not say which
        /// property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// These explicit defaults equal the CLR defaults, so skipping them during deserialization
        /// makes no difference.
        /// </summary>
        private long _CusFriendlyUseMarkId = 0;

        /// <summary>
        /// Raw foreign key; fixed while _CusFriendlyInfo holds a loaded or assigned parent.
        /// </summary>
        private long _CusFriendlyId = 0;

        private System.DateTime _DateUse;

        private int _MarkUse = 0;

        /// <summary>
        /// A new object holds null here although the mapped column is NOT NULL.
        /// </summary>
        private string _Contents = null;

        private string _Note = null;

        /// <summary>
        /// Parent reference; an unloaded reference and one set to null are told apart by
        /// HasLoadedOrAssignedValue.
        /// </summary>
        private EntityRef<CusFriendlyInfo> _CusFriendlyInfo;

        #region Extensibility Method Definitions
        /// <summary>
        /// Bodiless partial hooks vanish at compile time; another part of this class may implement
        /// them to check or react to each change.
        /// </summary>
        partial void OnCusFriendlyUseMarkIdChanging(long value);
        partial void OnCusFriendlyUseMarkIdChanged();
        partial void OnCusFriendlyIdChanging(long value);
        partial void OnCusFriendlyIdChanged();
        partial void OnDateUseChanging(System.DateTime value);
        partial void OnDateUseChanged();
        partial void OnMarkUseChanging(int value);
        partial void OnMarkUseChanged();
        partial void OnContentsChanging(string value);
        partial void OnContentsChanged();
        partial void OnNoteChanging(string value);
        partial void OnNoteChanged();
        #endregion

        public CusFriendlyUseMarkInfo()
        {
            // Runs the same reset as OnDeserializing.
            this.Initialize();
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CusFriendlyUseMarkId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public long CusFriendlyUseMarkId
        {
            get
            {
                return this._CusFriendlyUseMarkId;
            }
            set
            {
                // Equal values are ignored, so nothing is raised and the tracker sees no change.
                if ((this._CusFriendlyUseMarkId != value))
                {
                    this.OnCusFriendlyUseMarkIdChanging(value);
                    this.SendPropertyChanging();
                    this._CusFriendlyUseMarkId = value;
                    this.SendPropertyChanged("CusFriendlyUseMarkId");
                    this.OnCusFriendlyUseMarkIdChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CusFriendlyId", DbType = "BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public long CusFriendlyId
        {
            get
            {
                return this._CusFriendlyId;
            }
            set
            {
                if ((this._CusFriendlyId != value))
                {
                    // Once a parent is attached, the key can be changed only by assigning
                    // CusFriendlyInfo; setting it directly throws
                    // ForeignKeyReferenceAlreadyHasValueException.
                    if (this._CusFriendlyInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnCusFriendlyIdChanging(value);
                    this.SendPropertyChanging();
                    this._CusFriendlyId = value;
                    this.SendPropertyChanged("CusFriendlyId");
                    this.OnCusFriendlyIdChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateUse", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public System.DateTime DateUse
        {
            get
            {
                return this._DateUse;
            }
            set
            {
                if ((this._DateUse != value))
                {
                    this.OnDateUseChanging(value);
                    this.SendPropertyChanging();
                    this._DateUse = value;
                    this.SendPropertyChanged("DateUse");
                    this.OnDateUseChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MarkUse", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public int MarkUse
        {
            get
            {
                return this._MarkUse;
            }
            set
            {
                if ((this._MarkUse != value))
                {
                    this.OnMarkUseChanging(value);
                    this.SendPropertyChanging();
                    this._MarkUse = value;
                    this.SendPropertyChanged("MarkUse");
                    this.OnMarkUseChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Contents", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public string Contents
        {
            get
            {
                return this._Contents;
            }
            set
            {
                // String equality compares contents, so an equal value in a distinct string object
                // counts as no change.
                if ((this._Contents != value))
                {
                    this.OnContentsChanging(value);
                    this.SendPropertyChanging();
                    this._Contents = value;
                    this.SendPropertyChanged("Contents");
                    this.OnContentsChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Note", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "CusFriendlyInfo_CusFriendlyUseMarkInfo", Storage = "_CusFriendlyInfo", ThisKey = "CusFriendlyId", OtherKey = "CusFriendlyId", IsForeignKey = true)]
        public CusFriendlyInfo CusFriendlyInfo
        {
            get
            {
                return this._CusFriendlyInfo.Entity;
            }
            set
            {
                CusFriendlyInfo previousValue = this._CusFriendlyInfo.Entity;
                // Also proceeds when the value is unchanged but the reference is still unloaded,
                // so assigning null marks it as set.
                if (((previousValue != value)
                            || (this._CusFriendlyInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before removal so that any call back into this setter from the
                        // collection finds null and does nothing more.
                        this._CusFriendlyInfo.Entity = null;
                        previousValue.CusFriendlyUseMarkInfos.Remove(this);
                    }
                    this._CusFriendlyInfo.Entity = value;
                    if ((value != null))
                    {
                        value.CusFriendlyUseMarkInfos.Add(this);
                        // Goes straight to the field because the CusFriendlyId setter would throw
                        // now that the reference is assigned; a parent with key 7 makes this key
                        // 7.
                        this._CusFriendlyId = value.CusFriendlyId;
                    }
                    else
                    {
                        // No parent leaves the key at 0.
                        this._CusFriendlyId = default(long);
                    }
                    // Only the association name is raised, not "CusFriendlyId".
                    this.SendPropertyChanged("CusFriendlyInfo");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Raised before each field write so a listener sees the old value.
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

        private void Initialize()
        {
            // An EntityRef default holds no value and reports nothing loaded or assigned.
            this._CusFriendlyInfo = default(EntityRef<CusFriendlyInfo>);
        }

        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Deserialization skips the constructor and field initializers; the association is not
            // a DataMember, so this starts the copy with no parent.
            this.Initialize();
        }
    }
}
