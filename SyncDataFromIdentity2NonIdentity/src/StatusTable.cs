/*
 * Maps each row of dbo.StatusTable to one object through LINQ to SQL attributes. Every property
 * setter compares the incoming value with its backing field and, only when they differ, raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's name. The
 * order matters: a DataContext tracking the object must hear the changing event before the field
 * is overwritten, or it cannot capture the original value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas {
	[Table(Name="dbo.StatusTable")]
	public class StatusTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// One instance is shared by every setter of every object. Its empty property name tells
        /// listeners only that something is about to change, not which column.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _StatusId;
        private string _StatusDiscription;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private string _ClientCode;
        private string _SyncCode;

        public StatusTable()
        {
		}
		
		/// <summary>
		/// The key is not marked as database-generated, so the caller must set StatusId before
		/// inserting. A new object still holds 0, and that 0 would be sent as the key.
		/// </summary>
		[Column(Storage="_StatusId", DbType="Int NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public int StatusId
		{
            get { return this._StatusId; }
            set
            {
                if (this._StatusId != value)
                {
                    this.SendPropertyChanging();
                    this._StatusId = value;
                    this.SendPropertyChanged("StatusId");
				}
			}
		}
		
		[Column(Storage="_StatusDiscription", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string StatusDiscription
		{
            get { return this._StatusDiscription; }
            set
            {
                if (this._StatusDiscription != value)
                {
                    this.SendPropertyChanging();
                    this._StatusDiscription = value;
                    this.SendPropertyChanged("StatusDiscription");
				}
			}
		}
		
		/// <summary>
		/// The database writes this rowversion on every insert and update, and AutoSync.Always
		/// makes LINQ to SQL read the new value back after each submit. As the version member, it
		/// is what conflicting updates are detected by, whatever UpdateCheck the other columns
		/// carry.
		/// </summary>
		[Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary TimeStamp
		{
            get { return this._TimeStamp; }
            set
            {
                // Binary overloads != to compare contents, so assigning a different Binary with
                // identical bytes raises no events and leaves the row unmodified.
                if (this._TimeStamp != value)
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		/// <summary>
		/// An ordinary nullable column of up to 8 bytes, the same width as a rowversion. The
		/// database neither generates nor refreshes it, so it holds whatever was last loaded or
		/// assigned.
		/// </summary>
		[Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		public Binary TimeStampCode
		{
            get { return this._TimeStampCode; }
            set
            {
                if (this._TimeStampCode != value)
                {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
				}
			}
		}

        [Column(Storage = "_ClientCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string ClientCode
        {
            get { return this._ClientCode; }
            set
            {
                if (this._ClientCode != value)
                {
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    this.SendPropertyChanged("ClientCode");
                }
            }
        }

        [Column(Storage = "_SyncCode", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string SyncCode
        {
            get { return this._SyncCode; }
            set
            {
                if (this._SyncCode != value)
                {
                    this.SendPropertyChanging();
                    this._SyncCode = value;
                    this.SendPropertyChanged("SyncCode");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs before the field is written; with no handler attached, nothing is raised.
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
