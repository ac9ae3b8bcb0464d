namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.UserUseMenuItem as the views read it: the columns of UserUseMenuItem without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.UserUseMenuItem")]
    [DataContract()]
    public class UserUseMenuItemInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance. PropertyChanging listeners always get an empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// No rowversion is mapped here, so updates made through this class are not checked against
        /// concurrent edits.
        /// </summary>
        private long _UserUseMenuItemId;
        private string _UserName;
        private string _MenuItemName;

        public UserUseMenuItemInfo()
        {
        }

        /// <summary>
        /// Identity column copied back by AutoSync.OnInsert. A new row reads 0 until it is
        /// inserted.
        /// </summary>
        [Column(Storage="_UserUseMenuItemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long UserUseMenuItemId
        {
            get
            {
                return this._UserUseMenuItemId;
            }
            set
            {
                if ((this._UserUseMenuItemId != value))
                {
                    this.SendPropertyChanging();
                    this._UserUseMenuItemId = value;
                    this.SendPropertyChanged("UserUseMenuItemId");
                }
            }
        }

        [Column(Storage="_UserName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
        /// Same NVarChar(MAX) column as UserUseMenuItem.MenuItemName, with no length limit from the
        /// mapping.
        /// </summary>
        [Column(Storage="_MenuItemName", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string MenuItemName
        {
            get
            {
                return this._MenuItemName;
            }
            set
            {
                if ((this._MenuItemName != value))
                {
                    this.SendPropertyChanging();
                    this._MenuItemName = value;
                    this.SendPropertyChanged("MenuItemName");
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
