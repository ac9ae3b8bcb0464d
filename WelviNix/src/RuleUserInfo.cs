/*
 * Maps dbo.RuleUser to a LINQ to SQL entity whose LoginUserListInfos set holds the users sharing
 * its RuleId. The EntitySet is built with attach and detach callbacks that set or clear each
 * user's RuleUserInfo, so adding or removing a user keeps both sides linked. During serialization
 * a flag makes the collection getter return null when nothing has been loaded, so an unloaded set
 * is left out.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace WelviNix
{
	[DataContractAttribute()]
	[Table(Name="dbo.RuleUser")]
	public class RuleUserInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// RuleId is a plain primary key, not database-generated, so the caller must supply a
        /// unique value before insert.
        /// </summary>
        private int _RuleId = 0;
		private string _RuleName = null;

        private EntitySet<LoginUserListInfo> _LoginUserListInfos;
        /// <summary>
        /// True only between OnSerializing and OnSerialized; read by the LoginUserListInfos getter.
        /// </summary>
        private bool serializing;
		
		public RuleUserInfo()
		{
			this.Initialize();
		}
		
		[DataMember(Order = 1)]
		[Column(Storage="_RuleId", DbType="Int NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public int RuleId
		{
			get
			{
				return this._RuleId;
			}
			set
			{
				if ((this._RuleId != value))
				{
					this.SendPropertyChanging();
					this._RuleId = value;
					this.SendPropertyChanged("RuleId");
				}
			}
		}
		
		[Column(Storage="_RuleName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
		public string RuleName
		{
			get
			{
				return this._RuleName;
			}
			set
			{
				if ((this._RuleName != value))
				{
					this.SendPropertyChanging();
					this._RuleName = value;
					this.SendPropertyChanged("RuleName");
				}
			}
		}
		
		[Association(Name = "RuleUserInfo_LoginUserListInfo", Storage = "_LoginUserListInfos", ThisKey = "RuleId", OtherKey = "RuleId")]
		[DataMember(Order = 3, EmitDefaultValue = false)]
		public EntitySet<LoginUserListInfo> LoginUserListInfos
		{
			get
            {
                // Returning null while serializing an unloaded set keeps serialization from
                // triggering a load, and EmitDefaultValue=false then omits the member entirely.
                if ((this.serializing && (this._LoginUserListInfos.HasLoadedOrAssignedValues == false)))
                    return null;
				return this._LoginUserListInfos;
			}
			set
			{
                // Assign replaces the set's contents, and the callbacks run for the users added
                // and removed.
                this._LoginUserListInfos.Assign(value);
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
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

        private void attach_LoginUserListInfos(LoginUserListInfo entity)
        {
            // Notifies before the link changes so the rule counts as modified, then sets the
            // user's side of the relationship to this rule.
            this.SendPropertyChanging();
            entity.RuleUserInfo = this;
        }
        
        private void detach_LoginUserListInfos(LoginUserListInfo entity)
        {
            this.SendPropertyChanging();
            entity.RuleUserInfo = null;
        }

        private void Initialize()
        {
            // Creates a new set wired to this instance's callbacks; called again on
            // deserialization so the callbacks exist there too.
            this._LoginUserListInfos = new EntitySet<LoginUserListInfo>(new Action<LoginUserListInfo>(this.attach_LoginUserListInfos), new Action<LoginUserListInfo>(this.detach_LoginUserListInfos));
        }

        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnSerializing()]
        public void OnSerializing(StreamingContext context)
        {
            // Set when serialization starts so the getter can hide an unloaded collection.
            this.serializing = true;
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnSerialized()]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }
	}
}
