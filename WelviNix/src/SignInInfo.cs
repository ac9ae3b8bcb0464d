namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.SignIn as the views read it: the columns of SignIn without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.SignIn")]
    [DataContract()]
    public class SignInInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _SignInId;
        private string _UserName;
        private System.DateTime _Date;

        /// <summary>
        /// UserName starts null and must be set before an insert, because its column is NOT NULL.
        /// </summary>
        public SignInInfo()
        {
        }

        /// <summary>
        /// IsDbGenerated keeps this value out of the INSERT, so setting it on a new object has no
        /// effect there. The generated key replaces it once the insert is submitted.
        /// </summary>
        [Column(Storage = "_SignInId", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long SignInId
        {
            get
            {
                return this._SignInId;
            }
            set
            {
                if ((this._SignInId != value))
                {
                    this.SendPropertyChanging();
                    this._SignInId = value;
                    this.SendPropertyChanged("SignInId");
                }
            }
        }

        [Column(Storage = "_UserName", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// A new object's Date is DateTime.MinValue, which is earlier than a SQL Server datetime
        /// allows, so the insert fails unless Date is set.
        /// </summary>
        [Column(Storage = "_Date", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                if ((this._Date != value))
                {
                    this.SendPropertyChanging();
                    this._Date = value;
                    this.SendPropertyChanged("Date");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is raised before the field changes so the change tracker can snapshot the original
        /// row.
        /// </summary>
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
    }
}
