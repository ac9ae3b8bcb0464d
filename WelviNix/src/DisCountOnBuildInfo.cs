/*
 * Maps the same dbo.DisCountOnBuild table as DisCountOnBuild, but with only its first seven
 * columns: the identity key, FromTime, ToTime, DisCoutType and the three nullable value columns.
 * The version, client, sync and binary code columns are left out. Setters follow the same sequence
 * of compare, PropertyChanging, write and PropertyChanged, so a DataContext can track edits. The
 * DataMember order numbers 1 to 7 match those of the fuller class. With no IsVersion column and
 * every column set to UpdateCheck.Never, updates through this type check no column for concurrent
 * changes.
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
    public class DisCountOnBuildInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The explicit zero and null initializers equal the runtime defaults. The key stays 0
        /// until the generated identity is synced back after insert.
        /// </summary>
        private long _DisCountOnBuildId = 0;

        /// <summary>
        /// Left at DateTime.MinValue unless set, which is below the range of the SQL DateTime
        /// column it maps to.
        /// </summary>
        private DateTime _FromTime;

        private DateTime _ToTime;

        /// <summary>
        /// Maps to an Int NOT NULL column, so 0 is what gets inserted unless another value is
        /// assigned.
        /// </summary>
        private int _DisCoutType = 0;

        private Nullable<decimal> _TotalPrice = null;

        private Nullable<double> _DisCountPercent = null;

        private Nullable<long> _DiscountValue = null;

        public DisCountOnBuildInfo()
        {
            // Called here and from OnDeserializing, so both ways of creating an object run the
            // same setup.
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
                // The guard makes a same-value assignment silent, so the change tracker sees no
                // edit; writing 5 over 5 raises nothing.
                if ((this._DisCountOnBuildId != value))
                {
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
        public Nullable<decimal> TotalPrice
        {
            get
            {
                return this._TotalPrice;
            }
            set
            {
                // Lifted comparison treats null and null as equal, so clearing a price that is
                // already null fires no events.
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
        public Nullable<double> DisCountPercent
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
        public Nullable<long> DiscountValue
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the shared nameless argument, so listeners learn only that some member is about to
        /// change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds fresh arguments that carry the name of the property just written.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// The serializer bypasses the constructor, so this callback re-runs Initialize before
        /// member values arrive.
        /// </summary>
        [OnDeserializing]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
    }
}
