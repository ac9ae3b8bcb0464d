namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.ConfigConstant: a named setting kept in the database (for example "Mark").
    /// </summary>
    [Table(Name = "dbo.ConfigConstant")]
    [DataContract()]
    public class ConfigConstant : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared empty-named instance, since the changing event carries no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ConfigConstantId;
        private string _Name;
        private string _Value;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;

        public ConfigConstant()
        {
        }

        /// <summary>
        /// The database picks the id, so a value set before insert is not sent. AutoSync.OnInsert
        /// copies the new id back after the insert.
        /// </summary>
        [Column(Storage="_ConfigConstantId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long ConfigConstantId
        {
            get
            {
                return this._ConfigConstantId;
            }
            set
            {
                if ((this._ConfigConstantId != value))
                {
                    this.SendPropertyChanging();
                    this._ConfigConstantId = value;
                    this.SendPropertyChanged("ConfigConstantId");
                }
            }
        }

        /// <summary>
        /// Nothing here keeps Name unique, so a lookup by name can match more than one row.
        /// </summary>
        [Column(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [Column(Storage="_Value", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                if ((this._Value != value))
                {
                    this.SendPropertyChanging();
                    this._Value = value;
                    this.SendPropertyChanged("Value");
                }
            }
        }

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
        [DataMember(Order = 5)]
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

        /// <summary>
        /// This row version drives optimistic concurrency. Updates and deletes include it in their
        /// WHERE clause, and if another writer changed the row in between, submitting raises a
        /// change conflict. AutoSync.Always reloads it after every insert and update, and it stays
        /// null on a row not yet inserted.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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

        /// <summary>
        /// This is a plain eight-byte column, the same size as a rowversion. It is neither
        /// generated nor checked on update, and it changes only when code sets it.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
    }
}
