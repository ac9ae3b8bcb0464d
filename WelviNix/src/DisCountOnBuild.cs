/*
 * Maps one row of the dbo.DisCountOnBuild table for LINQ to SQL and exposes the same columns to
 * DataContractSerializer in a fixed member order. Every property setter follows one path: it
 * compares the new value with its backing field and, only when they differ, raises
 * PropertyChanging, writes the field, then raises PropertyChanged with the property name. This
 * lets a DataContext change tracker capture the row before its first edit and then mark it
 * modified. Conflict detection on update or delete rests on the database-generated TimeStamp
 * version column, since every other column opts out of update checks.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace WelviNix
{
    [Table(Name="dbo.DisCountOnBuild")]
    [DataContract]
    public class DisCountOnBuild : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared, immutable argument object is passed with every PropertyChanging event. Its
        /// property name is empty, so listeners learn only that this object is about to change, and
        /// no new argument is allocated per setter call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The database identity fills this on insert, and AutoSync.OnInsert copies it back, so a
        /// new object holds 0 until SubmitChanges inserts it.
        /// </summary>
        private long _DisCountOnBuildId;

        /// <summary>
        /// FromTime and ToTime start at DateTime.MinValue, which is earlier than the SQL DateTime
        /// type can store, so both must be set before the row is inserted.
        /// </summary>
        private DateTime _FromTime;

        private DateTime _ToTime;

        private int _DisCoutType;

        /// <summary>
        /// TotalPrice, DisCountPercent and DiscountValue are the only nullable value columns here;
        /// null is stored as SQL NULL.
        /// </summary>
        private System.Nullable<decimal> _TotalPrice;

        private System.Nullable<double> _DisCountPercent;

        private System.Nullable<long> _DiscountValue;

        /// <summary>
        /// The database writes this row version on every insert and update, and AutoSync.Always
        /// reads it back after each. As the IsVersion column, it is the value LINQ to SQL compares
        /// in the WHERE clause of an update or delete to detect a concurrent change.
        /// </summary>
        private System.Data.Linq.Binary _TimeStamp;

        private string _ClientCode;

        private string _SyncCode;

        /// <summary>
        /// Unlike TimeStamp, this eight-byte binary column is neither database-generated nor a
        /// version column, so it holds whatever the application assigns.
        /// </summary>
        private System.Data.Linq.Binary _TimeStampCode;

        public DisCountOnBuild()
        {
            // Construction and deserialization share this one setup path; see OnDeserializing for
            // the second caller.
            this.Initialize();
        }

        [Column(Storage="_DisCountOnBuildId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=1)]
        public long DisCountOnBuildId
        {
            get
            {
                return this._DisCountOnBuildId;
            }
            set
            {
                // The inequality guard stops an unchanged assignment from raising events, so the
                // tracker does not mark the row modified. For example, setting 42 when the field
                // already holds 42 does nothing.
                if ((this._DisCountOnBuildId != value))
                {
                    // PropertyChanging must fire before the field is written, so a listener that
                    // copies the object's state still sees the old value.
                    this.SendPropertyChanging();
                    this._DisCountOnBuildId = value;
                    this.SendPropertyChanged("DisCountOnBuildId");
                }
            }
        }

        [Column(Storage="_FromTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=2)]
        public DateTime FromTime
        {
            get
            {
                return this._FromTime;
            }
            set
            {
                if ((this._FromTime != value))
                {
                    this.SendPropertyChanging();
                    this._FromTime = value;
                    this.SendPropertyChanged("FromTime");
                }
            }
        }

        [Column(Storage="_ToTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=3)]
        public DateTime ToTime
        {
            get
            {
                return this._ToTime;
            }
            set
            {
                if ((this._ToTime != value))
                {
                    this.SendPropertyChanging();
                    this._ToTime = value;
                    this.SendPropertyChanged("ToTime");
                }
            }
        }

        [Column(Storage="_DisCoutType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=4)]
        public int DisCoutType
        {
            get
            {
                return this._DisCoutType;
            }
            set
            {
                if ((this._DisCoutType != value))
                {
                    this.SendPropertyChanging();
                    this._DisCoutType = value;
                    this.SendPropertyChanged("DisCoutType");
                }
            }
        }

        [Column(Storage="_TotalPrice", DbType="Money", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=5)]
        public System.Nullable<decimal> TotalPrice
        {
            get
            {
                return this._TotalPrice;
            }
            set
            {
                // Nullable comparison is lifted: null against null counts as equal and null
                // against 12.5 as unequal. Clearing an already null price therefore raises no
                // events.
                if ((this._TotalPrice != value))
                {
                    this.SendPropertyChanging();
                    this._TotalPrice = value;
                    this.SendPropertyChanged("TotalPrice");
                }
            }
        }

        [Column(Storage="_DisCountPercent", DbType="Float", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=6)]
        public System.Nullable<double> DisCountPercent
        {
            get
            {
                return this._DisCountPercent;
            }
            set
            {
                if ((this._DisCountPercent != value))
                {
                    this.SendPropertyChanging();
                    this._DisCountPercent = value;
                    this.SendPropertyChanged("DisCountPercent");
                }
            }
        }

        [Column(Storage="_DiscountValue", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=7)]
        public System.Nullable<long> DiscountValue
        {
            get
            {
                return this._DiscountValue;
            }
            set
            {
                if ((this._DiscountValue != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountValue = value;
                    this.SendPropertyChanged("DiscountValue");
                }
            }
        }

        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=8)]
        public System.Data.Linq.Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                // Assigning this by hand changes the version value that the next update or delete
                // compares against the stored row.
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=9)]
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

        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=10)]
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

        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=11)]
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
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can intercept the notification; nothing is raised while no
        /// handler is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this one names the specific property, so new arguments are
        /// built on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Holds per-instance setup shared by the constructor and OnDeserializing; this class has
        /// no association sets, so there is nothing to create.
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// DataContractSerializer creates the object without running its constructor. This hook
        /// runs before members are read and repeats the constructor's setup.
        /// </summary>
        [OnDeserializing]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
    }
}
