/*
 * Maps each row of the dbo.CusFriendlyUseMark table to an object that LINQ to SQL can track and
 * that WCF's DataContractSerializer can send. Each column setter ignores unchanged values, then
 * calls its partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and calls its partial Changed hook. Raising PropertyChanging before the write
 * lets a DataContext see the object before it changes. The CusFriendly association keeps the raw
 * CusFriendlyId key and the parent's CusFriendlyUseMarks collection consistent. Initialize resets
 * the parent reference both in the constructor and before deserialization, because the serializer
 * builds objects without running constructors.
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
    public partial class CusFriendlyUseMark : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Created once and shared by every instance, so raising PropertyChanging allocates
        /// nothing; the empty name says an edit is starting without naming which property changes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Filled by the database's IDENTITY on insert and copied back because of
        /// AutoSync.OnInsert; a new, unsaved object holds 0 here.
        /// </summary>
        private long _CusFriendlyUseMarkId;

        /// <summary>
        /// Raw foreign key; while _CusFriendly holds a loaded or assigned parent, it is changed
        /// only through the CusFriendly setter.
        /// </summary>
        private long _CusFriendlyId;

        private System.DateTime _DateUse;

        private int _MarkUse;

        private string _Contents;

        private string _Note;

        /// <summary>
        /// Row version written by the server; IsVersion makes the DataContext check it for
        /// conflicts on update and delete, and AutoSync.Always reloads it after every insert and
        /// update.
        /// </summary>
        private System.Data.Linq.Binary _TimeStamp;

        private string _ClientCode;

        private string _SyncCode;

        /// <summary>
        /// Unlike TimeStamp this is an ordinary nullable VarBinary(8) column, neither generated nor
        /// a version, so the client writes it like any other value.
        /// </summary>
        private System.Data.Linq.Binary _TimeStampCode;

        /// <summary>
        /// Holds the parent CusFriendly; HasLoadedOrAssignedValue tells "not loaded yet" apart from
        /// "loaded or set to null".
        /// </summary>
        private EntityRef<CusFriendly> _CusFriendly;

        #region Extensibility Method Definitions
        /// <summary>
        /// Partial methods with no body elsewhere compile away, calls included; a Changing hook
        /// receives the new value while the field still holds the old one.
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
        partial void OnTimeStampChanging(System.Data.Linq.Binary value);
        partial void OnTimeStampChanged();
        partial void OnClientCodeChanging(string value);
        partial void OnClientCodeChanged();
        partial void OnSyncCodeChanging(string value);
        partial void OnSyncCodeChanged();
        partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
        partial void OnTimeStampCodeChanged();
        #endregion

        public CusFriendlyUseMark()
        {
            // Runs the same reset that OnDeserializing runs, so both ways of creating the object
            // start with an empty parent reference.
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
                // Assigning the current value raises no events and does not mark the entity as
                // changed.
                if ((this._CusFriendlyUseMarkId != value))
                {
                    this.OnCusFriendlyUseMarkIdChanging(value);
                    // Must come before the field write so a listening change tracker records the
                    // original state first.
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
                    // Once the parent is loaded or assigned, changing only the key would leave it
                    // pointing at a different row than the reference; the exception forces the
                    // change to go through the CusFriendly property.
                    if (this._CusFriendly.HasLoadedOrAssignedValue)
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

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Contents", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string Contents
        {
            get
            {
                return this._Contents;
            }
            set
            {
                // Strings compare by content here, so assigning an equal but distinct string is
                // treated as no change.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Note", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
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

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStamp", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ClientCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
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

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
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
                    this.OnSyncCodeChanging(value);
                    this.SendPropertyChanging();
                    this._SyncCode = value;
                    this.SendPropertyChanged("SyncCode");
                    this.OnSyncCodeChanged();
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStampCode", DbType = "VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "CusFriendly_CusFriendlyUseMark", Storage = "_CusFriendly", ThisKey = "CusFriendlyId", OtherKey = "CusFriendlyId", IsForeignKey = true)]
        public CusFriendly CusFriendly
        {
            get
            {
                return this._CusFriendly.Entity;
            }
            set
            {
                CusFriendly previousValue = this._CusFriendly.Entity;
                // The second test lets an assignment proceed even when it equals the current,
                // never-loaded value (for example null), so the reference becomes marked as
                // assigned and no longer loads on its own.
                if (((previousValue != value)
                            || (this._CusFriendly.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before leaving the old parent's collection, so
                        // if that removal calls back into this setter it finds null, matches the
                        // null it is given and stops.
                        this._CusFriendly.Entity = null;
                        previousValue.CusFriendlyUseMarks.Remove(this);
                    }
                    this._CusFriendly.Entity = value;
                    if ((value != null))
                    {
                        // Adding to the new parent's collection keeps both sides of the link in
                        // step without a separate call.
                        value.CusFriendlyUseMarks.Add(this);
                        // Written to the field directly: going through CusFriendlyId would throw,
                        // because the reference now counts as assigned. Example: assigning a
                        // parent whose CusFriendlyId is 42 sets this key to 42.
                        this._CusFriendlyId = value.CusFriendlyId;
                    }
                    else
                    {
                        // Detaching from every parent resets the key to 0.
                        this._CusFriendlyId = default(long);
                    }
                    // Only "CusFriendly" is announced, although _CusFriendlyId may also have
                    // changed in this call.
                    this.SendPropertyChanged("CusFriendly");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before each field write with the shared empty-name arguments; virtual so a
        /// subclass can change or extend how the event is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new event arguments on each call, carrying the name of the property that
        /// changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by the constructor and OnDeserializing, the two ways an instance comes into
        /// being.
        /// </summary>
        private void Initialize()
        {
            this._CusFriendly = default(EntityRef<CusFriendly>);
        }

        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // The serializer does not run the constructor, and the CusFriendly association carries
            // no DataMember, so this gives a deserialized copy an empty, not-yet-loaded parent
            // reference.
            this.Initialize();
        }
    }
}
