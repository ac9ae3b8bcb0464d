/*
 * Maps database tables to LINQ to SQL entity classes that also serialize as data contracts and
 * raise change notifications that a DataContext can use to track edits. Two link classes join a
 * login user to either a material group or a supplier. In each, the raw foreign-key ID and the
 * association reference are kept in step, and the parent's collection on the other side is updated
 * as the reference changes. Two further classes map the same commission configuration table: one
 * maps every column, including a rowversion used for optimistic concurrency, and the other maps
 * only the first six. Every setter acts only when the value differs, raising PropertyChanging
 * before the field write and PropertyChanged after it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace WelviNix
{
	/// <summary>
	/// Link row between a login user and a material group. Only the scalar columns carry
	/// DataMember, so the two association references are not serialized; only their IDs travel.
	/// </summary>
	[Table(Name="dbo.UserLoginByGrpMaterial")]
	[DataContract]
	public class UserLoginByGrpMaterialInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public UserLoginByGrpMaterialInfo(){
			Initialize();
		}
		/// <summary>
		/// A single shared instance with an empty property name, reused by every PropertyChanging
		/// raise so that no new args object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
				
		
		/// <summary>
		/// Database identity key. It stays 0 until an insert, after which AutoSync.OnInsert writes
		/// back the generated value.
		/// </summary>
		private long _UseLoginByGrpMaterialId = 0L;
		
		private long _UserId = 0L;

		private long _GrpMaterialId = 0L;

		private int _LevelAccess = 0;

		private string _Note = null;

		/// <summary>
		/// Lazily loaded or assigned reference to the group whose GrpMaterialId matches
		/// _GrpMaterialId. Initialize resets it to its default, unloaded state.
		/// </summary>
		private EntityRef<GrpMaterialInfo> _GrpMaterialInfo;

		private EntityRef<LoginUserListInfo> _LoginUserListInfo;

		#region General Properties
		[Column(Storage="_UseLoginByGrpMaterialId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long UseLoginByGrpMaterialId {
			get {
				return this._UseLoginByGrpMaterialId;
			}
			set {
				// An equal value returns early, so no events fire and the DataContext sees no
				// change.
				if ((this._UseLoginByGrpMaterialId != value)) {
					// The changing event is raised before the write so that a subscribed
					// DataContext can record the entity as modified while the old value is still
					// in place.
					this.SendPropertyChanging();
					this._UseLoginByGrpMaterialId = value;
					this.SendPropertyChanged("UseLoginByGrpMaterialId");
				}
			}
		}
		
		[Column(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
		public long UserId {
			get {
				return this._UserId;
			}
			set {
				if ((this._UserId != value)) {
					// Once the GrpMaterialInfo reference is loaded or assigned, the raw ID can no
					// longer be changed here, because the two would disagree. Change the
					// association property instead, which rewrites this field directly.
					if (this._LoginUserListInfo.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[Column(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
		public long GrpMaterialId {
			get {
				return this._GrpMaterialId;
			}
			set {
				if ((this._GrpMaterialId != value)) {
					if (this._GrpMaterialInfo.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._GrpMaterialId = value;
					this.SendPropertyChanged("GrpMaterialId");
				}
			}
		}
		
		[Column(Storage="_LevelAccess", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 4)]
		public int LevelAccess {
			get {
				return this._LevelAccess;
			}
			set {
				if ((this._LevelAccess != value)) {
					this.SendPropertyChanging();
					this._LevelAccess = value;
					this.SendPropertyChanged("LevelAccess");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares the column NOT NULL, but the field starts as null until a value is
		/// set.
		/// </summary>
		[Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
		public string Note {
			get {
				return this._Note;
			}
			set {
				if ((this._Note != value)) {
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The setter keeps the reference, the raw GrpMaterialId and the group's
		/// UserLoginByGrpMaterialInfos collection consistent. For example, assigning a group whose
		/// GrpMaterialId is 7 adds this row to that group's collection and sets _GrpMaterialId to
		/// 7. A later attempt to set GrpMaterialId to 8 then throws.
		/// </summary>
		[Association(Name="GrpMaterialInfo_UserLoginByGrpMaterialInfo", Storage="_GrpMaterialInfo", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId", IsForeignKey=true)]
		public GrpMaterialInfo GrpMaterialInfo {
			get {
				return this._GrpMaterialInfo.Entity;
			}
			set {
				GrpMaterialInfo previousValue = this._GrpMaterialInfo.Entity;
				// The setter proceeds when the reference changes, or when it has never been loaded
				// or assigned. Assigning null to a fresh instance therefore still runs and marks
				// the reference as assigned.
				if (((previousValue != value) 
							|| (this._GrpMaterialInfo.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before removing this row from the old group's
						// collection, so any handler on that collection that writes back to this
						// property sees the change already made.
						this._GrpMaterialInfo.Entity = null;
						previousValue.UserLoginByGrpMaterialInfos.Remove(this);
					}
					this._GrpMaterialInfo.Entity = value;
					if ((value != null)) {
						value.UserLoginByGrpMaterialInfos.Add(this);
						// The backing field is written directly rather than through GrpMaterialId.
						// That setter would throw here, because the reference now counts as
						// assigned.
						this._GrpMaterialId = value.GrpMaterialId;
					}
					else {
						// Detaching leaves the ID at 0, not at the previous group's key.
						this._GrpMaterialId = default(long);
					}
					this.SendPropertyChanged("GrpMaterialInfo");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as GrpMaterialInfo, but the key pair differs: the local UserId is matched
		/// to the user's LoginId. The row is also added to or removed from that user's
		/// UserLoginByGrpMaterialInfos collection.
		/// </summary>
		[Association(Name="LoginUserListInfo_UserLoginByGrpMaterialInfo", Storage="_LoginUserListInfo", ThisKey="UserId", OtherKey="LoginId", IsForeignKey=true)]
		public LoginUserListInfo LoginUserListInfo {
			get {
				return this._LoginUserListInfo.Entity;
			}
			set {
				LoginUserListInfo previousValue = this._LoginUserListInfo.Entity;
				if (((previousValue != value) 
							|| (this._LoginUserListInfo.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._LoginUserListInfo.Entity = null;
						previousValue.UserLoginByGrpMaterialInfos.Remove(this);
					}
					this._LoginUserListInfo.Entity = value;
					if ((value != null)) {
						value.UserLoginByGrpMaterialInfos.Add(this);
						// The key is copied from LoginId, not from any property named UserId on
						// the other side. For example, a user with LoginId 42 gives _UserId 42.
						this._UserId = value.LoginId;
					}
					else {
						this._UserId = default(long);
					}
					this.SendPropertyChanged("LoginUserListInfo");
				}
			}
		}

		/// <summary>
		/// DataContract deserialization does not run the constructor, so this hook calls Initialize
		/// to put the EntityRef fields into the same state a constructed instance would have.
		/// </summary>
		[OnDeserializing]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The static empty-name args are passed, so subscribers learn only that something
				// is about to change, not which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this one names the property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Resets both association references to unloaded defaults. It is shared by the constructor
		/// and the deserialization hook.
		/// </summary>
		private void Initialize() {
			this._GrpMaterialInfo = default(EntityRef<GrpMaterialInfo>);
			this._LoginUserListInfo = default(EntityRef<LoginUserListInfo>);
		}
	}
}
namespace WelviNix
{
	/// <summary>
	/// Link row between a login user and a supplier. It follows the same rules as the group link,
	/// with an extra ObjectType column.
	/// </summary>
	[Table(Name="dbo.UserLoginBySupplier")]
	[DataContract]
	public class UserLoginBySupplierInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public UserLoginBySupplierInfo(){
			Initialize();
		}
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
				
		
		private long _UseLoginBySupplierId = 0L;
		
		private long _UserId = 0L;

		private long _SupplierId = 0L;

		private int _LevelAccess = 0;

		private int _ObjectType = 0;

		private string _Note = null;

		private EntityRef<LoginUserListInfo> _LoginUserListInfo;

		private EntityRef<SupplierInfo> _SupplierInfo;

		#region General Properties
		[Column(Storage="_UseLoginBySupplierId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long UseLoginBySupplierId {
			get {
				return this._UseLoginBySupplierId;
			}
			set {
				if ((this._UseLoginBySupplierId != value)) {
					this.SendPropertyChanging();
					this._UseLoginBySupplierId = value;
					this.SendPropertyChanged("UseLoginBySupplierId");
				}
			}
		}
		
		[Column(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
		public long UserId {
			get {
				return this._UserId;
			}
			set {
				if ((this._UserId != value)) {
					// Raw ID writes are rejected once the user reference is loaded or assigned.
					// Use the LoginUserListInfo property to change it.
					if (this._LoginUserListInfo.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}

		[Column(Storage="_SupplierId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
		public long SupplierId {
			get {
				return this._SupplierId;
			}
			set {
				if ((this._SupplierId != value)) {
					// The same guard applies to the supplier key. Once SupplierInfo is set, only
					// that association may change SupplierId.
					if (this._SupplierInfo.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
				}
			}
		}

		[Column(Storage="_LevelAccess", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 4)]
		public int LevelAccess {
			get {
				return this._LevelAccess;
			}
			set {
				if ((this._LevelAccess != value)) {
					this.SendPropertyChanging();
					this._LevelAccess = value;
					this.SendPropertyChanged("LevelAccess");
				}
			}
		}
		
		/// <summary>
		/// A plain integer column with no association or validation: any int is accepted and
		/// stored.
		/// </summary>
		[Column(Storage="_ObjectType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
		public int ObjectType {
			get {
				return this._ObjectType;
			}
			set {
				if ((this._ObjectType != value)) {
					this.SendPropertyChanging();
					this._ObjectType = value;
					this.SendPropertyChanged("ObjectType");
				}
			}
		}
		
		[Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 6)]
		public string Note {
			get {
				return this._Note;
			}
			set {
				if ((this._Note != value)) {
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		[Association(Name="LoginUserListInfo_UserLoginBySupplierInfo", Storage="_LoginUserListInfo", ThisKey="UserId", OtherKey="LoginId", IsForeignKey=true)]
		public LoginUserListInfo LoginUserListInfo {
			get {
				return this._LoginUserListInfo.Entity;
			}
			set {
				// The previous user is captured first so that the row can be removed from that
				// user's UserLoginBySupplierInfos collection before the new user is attached.
				LoginUserListInfo previousValue = this._LoginUserListInfo.Entity;
				if (((previousValue != value) 
							|| (this._LoginUserListInfo.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._LoginUserListInfo.Entity = null;
						previousValue.UserLoginBySupplierInfos.Remove(this);
					}
					this._LoginUserListInfo.Entity = value;
					if ((value != null)) {
						value.UserLoginBySupplierInfos.Add(this);
						// The key is taken from the new user's LoginId; assigning null instead
						// resets it to 0.
						this._UserId = value.LoginId;
					}
					else {
						this._UserId = default(long);
					}
					this.SendPropertyChanged("LoginUserListInfo");
				}
			}
		}
		
		/// <summary>
		/// This association joins on SupplierId on both sides. For example, a supplier with
		/// SupplierId 15 gives _SupplierId 15 and adds this row to that supplier's
		/// UserLoginBySupplierInfos collection.
		/// </summary>
		[Association(Name="SupplierInfo_UserLoginBySupplierInfo", Storage="_SupplierInfo", ThisKey="SupplierId", OtherKey="SupplierId", IsForeignKey=true)]
		public SupplierInfo SupplierInfo {
			get {
				return this._SupplierInfo.Entity;
			}
			set {
				SupplierInfo previousValue = this._SupplierInfo.Entity;
				if (((previousValue != value) 
							|| (this._SupplierInfo.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before calling Remove on the old supplier's
						// collection, matching the order used by the other association setters.
						this._SupplierInfo.Entity = null;
						previousValue.UserLoginBySupplierInfos.Remove(this);
					}
					this._SupplierInfo.Entity = value;
					if ((value != null)) {
						value.UserLoginBySupplierInfos.Add(this);
						// The write goes to the field, bypassing the SupplierId setter, which
						// would throw now that the reference is assigned.
						this._SupplierId = value.SupplierId;
					}
					else {
						this._SupplierId = default(long);
					}
					this.SendPropertyChanged("SupplierInfo");
				}
			}
		}

		[OnDeserializing]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}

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
		
		private void Initialize() {
			this._LoginUserListInfo = default(EntityRef<LoginUserListInfo>);
			this._SupplierInfo = default(EntityRef<SupplierInfo>);
		}
	}

	/// <summary>
	/// Full mapping of the commission configuration table, including the sync codes and the
	/// rowversion. It has no associations, so Initialize has nothing to reset.
	/// </summary>
	[Table(Name="dbo.ConfigCommision4IOStock")]
	[DataContract]
	public class ConfigCommision4IOStock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public ConfigCommision4IOStock(){
			Initialize();
		}
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
				
				
		private long _ConfigCommision4IOStockId;
		
		private int _TotalDateForm;
		
		private int _TotalDateTo;
		
		private decimal _TotalPayment;
		
		private long _CustomerId;
		
		private int _CommisionPercent;

		private string _ClientCode;

		private string _SyncCode;

		/// <summary>
		/// An application-supplied 8-byte value. Unlike TimeStamp, it is not generated by the
		/// database.
		/// </summary>
		private System.Data.Linq.Binary _TimeStampCode;

		private System.Data.Linq.Binary _TimeStamp;

		#region General Properties
		[Column(Storage="_ConfigCommision4IOStockId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long ConfigCommision4IOStockId {
			get {
				return this._ConfigCommision4IOStockId;
			}
			set {
				if ((this._ConfigCommision4IOStockId != value)) {
					this.SendPropertyChanging();
					this._ConfigCommision4IOStockId = value;
					this.SendPropertyChanged("ConfigCommision4IOStockId");
				}
			}
		}
		
		[Column(Storage="_TotalDateForm", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
		public int TotalDateForm {
			get {
				return this._TotalDateForm;
			}
			set {
				if ((this._TotalDateForm != value)) {
					this.SendPropertyChanging();
					this._TotalDateForm = value;
					this.SendPropertyChanged("TotalDateForm");
				}
			}
		}
		
		[Column(Storage="_TotalDateTo", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
		public int TotalDateTo {
			get {
				return this._TotalDateTo;
			}
			set {
				if ((this._TotalDateTo != value)) {
					this.SendPropertyChanging();
					this._TotalDateTo = value;
					this.SendPropertyChanged("TotalDateTo");
				}
			}
		}
		
		[Column(Storage="_TotalPayment", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 4)]
		public decimal TotalPayment {
			get {
				return this._TotalPayment;
			}
			set {
				if ((this._TotalPayment != value)) {
					this.SendPropertyChanging();
					this._TotalPayment = value;
					this.SendPropertyChanged("TotalPayment");
				}
			}
		}
		
		[Column(Storage="_CustomerId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
		public long CustomerId {
			get {
				return this._CustomerId;
			}
			set {
				if ((this._CustomerId != value)) {
					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
				}
			}
		}
		
		[Column(Storage="_CommisionPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 6)]
		public int CommisionPercent {
			get {
				return this._CommisionPercent;
			}
			set {
				if ((this._CommisionPercent != value)) {
					this.SendPropertyChanging();
					this._CommisionPercent = value;
					this.SendPropertyChanged("CommisionPercent");
				}
			}
		}
		
		[Column(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 7)]
		public string ClientCode {
			get {
				return this._ClientCode;
			}
			set {
				if ((this._ClientCode != value)) {
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
				}
			}
		}
		
		[Column(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 8)]
		public string SyncCode {
			get {
				return this._SyncCode;
			}
			set {
				if ((this._SyncCode != value)) {
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}
		
		[Column(Storage="_TimeStampCode", DbType="VarBinary(8) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 9)]
		public System.Data.Linq.Binary TimeStampCode {
			get {
				return this._TimeStampCode;
			}
			set {
				if ((this._TimeStampCode != value)) {
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
				}
			}
		}
		
		/// <summary>
		/// A database rowversion marked IsVersion. LINQ to SQL uses it to detect concurrent edits
		/// on update and delete, and AutoSync.Always refreshes it after every insert and update.
		/// Values set by hand are overwritten on the next submit.
		/// </summary>
		[Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 10)]
		public System.Data.Linq.Binary TimeStamp {
			get {
				return this._TimeStamp;
			}
			set {
				if ((this._TimeStamp != value)) {
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Initialize is empty for this class, so this hook leaves the deserialized state
		/// untouched.
		/// </summary>
		[OnDeserializing]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}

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
		
		private void Initialize() {
		}
	}

	/// <summary>
	/// Maps the same table as ConfigCommision4IOStock but only the first six columns. Queries
	/// through this class do not read or write the client code, sync code or timestamp columns.
	/// </summary>
	[Table(Name="dbo.ConfigCommision4IOStock")]
	[DataContract]
	public class ConfigCommision4IOStockInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public ConfigCommision4IOStockInfo(){
			Initialize();
		}
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
				
		
		private long _ConfigCommision4IOStockId = 0L;
		
		private int _TotalDateForm = 0;
		
		private int _TotalDateTo = 0;
		
		/// <summary>
		/// The numeric columns start at explicit zeros, which match the defaults the other class
		/// gets implicitly.
		/// </summary>
		private decimal _TotalPayment = new decimal(0);
		
		private long _CustomerId = 0L;
		
		private int _CommisionPercent = 0;

		#region General Properties
		[Column(Storage="_ConfigCommision4IOStockId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long ConfigCommision4IOStockId {
			get {
				return this._ConfigCommision4IOStockId;
			}
			set {
				if ((this._ConfigCommision4IOStockId != value)) {
					this.SendPropertyChanging();
					this._ConfigCommision4IOStockId = value;
					this.SendPropertyChanged("ConfigCommision4IOStockId");
				}
			}
		}
		
		[Column(Storage="_TotalDateForm", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
		public int TotalDateForm {
			get {
				return this._TotalDateForm;
			}
			set {
				if ((this._TotalDateForm != value)) {
					this.SendPropertyChanging();
					this._TotalDateForm = value;
					this.SendPropertyChanged("TotalDateForm");
				}
			}
		}
		
		[Column(Storage="_TotalDateTo", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
		public int TotalDateTo {
			get {
				return this._TotalDateTo;
			}
			set {
				if ((this._TotalDateTo != value)) {
					this.SendPropertyChanging();
					this._TotalDateTo = value;
					this.SendPropertyChanged("TotalDateTo");
				}
			}
		}
		
		[Column(Storage="_TotalPayment", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 4)]
		public decimal TotalPayment {
			get {
				return this._TotalPayment;
			}
			set {
				if ((this._TotalPayment != value)) {
					this.SendPropertyChanging();
					this._TotalPayment = value;
					this.SendPropertyChanged("TotalPayment");
				}
			}
		}
		
		[Column(Storage="_CustomerId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
		public long CustomerId {
			get {
				return this._CustomerId;
			}
			set {
				if ((this._CustomerId != value)) {
					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
				}
			}
		}
		
		[Column(Storage="_CommisionPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 6)]
		public int CommisionPercent {
			get {
				return this._CommisionPercent;
			}
			set {
				if ((this._CommisionPercent != value)) {
					this.SendPropertyChanging();
					this._CommisionPercent = value;
					this.SendPropertyChanged("CommisionPercent");
				}
			}
		}
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		[OnDeserializing]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}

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
		/// There are no EntityRef fields here, so there is nothing to reset for the constructor or
		/// the deserialization hook.
		/// </summary>
		private void Initialize() {
		}
	}
}
#pragma warning restore 1591
