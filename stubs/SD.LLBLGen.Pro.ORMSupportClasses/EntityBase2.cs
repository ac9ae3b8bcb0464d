// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>An adapter entity.</summary>
	public interface IEntity2 : INotifyPropertyChanged
	{
		IEntityFields2 Fields { get; set; }
		bool IsNew { get; set; }
		bool IsDirty { get; set; }
		bool MarkedForDeletion { get; set; }
		string LLBLGenProEntityName { get; }
		int LLBLGenProEntityTypeValue { get; }
		Context ActiveContext { get; set; }
		IValidator Validator { get; set; }
		event EventHandler AfterSave;
		IEntityFactory2 GetEntityFactory();
		void SetRelatedEntity(IEntity2 relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne);
		void SetRelatedEntityProperty(string propertyName, IEntity2 entity);
		RelationCollection GetRelationsForFieldOfType(string fieldName);
		List<IEntityRelation> GetAllRelations();
		Dictionary<string, object> GetRelatedData();
		List<IEntityCollection2> GetMemberEntityCollections();
		List<IEntity2> GetDependingRelatedEntities();
		List<IEntity2> GetDependentRelatedEntities();
	}

	/// <summary>Checks values before an entity takes them.</summary>
	public interface IValidator
	{
		/// <summary>True when <paramref name="value"/> may be set into field <paramref name="fieldIndex"/> of the entity.</summary>
		bool ValidateFieldValue(IEntity2 involvedEntity, int fieldIndex, object value);
	}

	/// <summary>Gives the value a property returns for a field that holds null.</summary>
	public interface ITypeDefaultValue
	{
		object DefaultValue(Type defaultValueType);
	}

	/// <summary>Gives the concurrency filter for saving or deleting an entity.</summary>
	public interface IConcurrencyPredicateFactory
	{
		IPredicateExpression CreatePredicate(ConcurrencyPredicateType predicateTypeToCreate, object containingEntity);
	}

	/// <summary>Marks a collection property with the type of entity it holds.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class TypeContainedAttribute : Attribute
	{
		public TypeContainedAttribute(Type typeContainedInCollection)
		{
			TypeContainedInCollection = typeContainedInCollection;
		}

		public Type TypeContainedInCollection { get; private set; }
	}

	/// <summary>How entities serialize themselves (see <see cref="SerializationOptimization"/>).</summary>
	public static class SerializationHelper
	{
		public static SerializationOptimization Optimization { get; set; }
	}

	/// <summary>Base of all adapter entities.</summary>
	[Serializable]
	public abstract class EntityBase2 : IEntity2, ISerializable
	{
		private sealed class SyncInfo
		{
			public IEntity2 RelatedEntity;
			public IEntityRelation Relation;
		}

		private static readonly Dictionary<Type, ITypeDefaultValue> _typeDefaultValueProviders = new Dictionary<Type, ITypeDefaultValue>();

		private string _name;
		private IEntityFields2 _fields;
		private bool _isNew;
		private bool _markedForDeletion;
		private IValidator _validator;
		[NonSerialized]
		private Context _activeContext;
		[NonSerialized]
		private bool _isDeserializing;
		[NonSerialized]
		private bool _syncingForeignKeys;
		[NonSerialized]
		private Dictionary<string, SyncInfo> _syncedRelatedEntities = new Dictionary<string, SyncInfo>();
		[NonSerialized]
		private IConcurrencyPredicateFactory _concurrencyPredicateFactory;
		[NonSerialized]
		private PendingFieldData _pendingFieldData;

		[field: NonSerialized]
		public event EventHandler AfterSave;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected EntityBase2()
		{
		}

		protected EntityBase2(string name)
		{
			_name = name;
		}

		/// <summary>Deserialization constructor; the fields are rebuilt by <see cref="FixupDeserialization"/> or, in fast mode, here.</summary>
		protected EntityBase2(SerializationInfo info, StreamingContext context)
		{
			_isDeserializing = true;
			_syncedRelatedEntities = new Dictionary<string, SyncInfo>();
			if(SerializationHelper.Optimization == SerializationOptimization.Fast)
			{
				DeserializeOwnedData(new SerializationReader((object[])info.GetValue("__ownedData", typeof(object[]))), context);
				IEntityFactory2 factory = CreateEntityFactory();
				ApplyPendingFieldData((factory == null) ? null : factory.CreateFields());
				_isDeserializing = false;
			}
			else
			{
				SetPendingData(info.GetString("__name"), info.GetBoolean("__isNew"), info.GetBoolean("__markedForDeletion"), info.GetBoolean("__isDirty"),
					(object[])info.GetValue("__currentValues", typeof(object[])), (object[])info.GetValue("__dbValues", typeof(object[])),
					(bool[])info.GetValue("__changed", typeof(bool[])));
			}
		}

		#region Fields and state
		/// <summary>Name of the entity type, as registered with the field info provider.</summary>
		public string LLBLGenProEntityName { get { return _name; } }

		public IEntityFields2 Fields
		{
			get { return _fields; }
			set { _fields = value; }
		}

		public bool IsNew
		{
			get { return _isNew; }
			set { _isNew = value; }
		}

		/// <summary>True when a field value was changed since the entity was created, read or saved.</summary>
		public bool IsDirty
		{
			get { return (_fields != null) && _fields.IsDirty; }
			set
			{
				if(_fields != null)
				{
					_fields.IsDirty = value;
				}
			}
		}

		public bool MarkedForDeletion
		{
			get { return _markedForDeletion; }
			set { _markedForDeletion = value; }
		}

		public IValidator Validator
		{
			get { return _validator; }
			set { _validator = value; }
		}

		public Context ActiveContext
		{
			get { return _activeContext; }
			set
			{
				if(_activeContext == value)
				{
					return;
				}
				_activeContext = value;
				AddInternalsToContext();
			}
		}

		protected bool IsDeserializing
		{
			get { return _isDeserializing; }
			set { _isDeserializing = value; }
		}

		protected void SetName(string name)
		{
			_name = name;
		}

		/// <summary>Value of the field; a null value gives the type's default value when <paramref name="returnDefaultIfNull"/> is set.</summary>
		public object GetValue(int fieldIndex, bool returnDefaultIfNull)
		{
			IEntityField2 field = _fields[fieldIndex];
			object value = field.CurrentValue;
			if(((value == null) || (value is DBNull)) && returnDefaultIfNull)
			{
				ITypeDefaultValue provider = GetTypeDefaultValueProvider();
				value = (provider == null) ? null : provider.DefaultValue(field.DataType);
			}
			return value;
		}

		/// <summary>Sets the field's value; returns false when the value is the one the field holds or the validator refuses it.</summary>
		public bool SetValue(int fieldIndex, object value)
		{
			IEntityField2 field = _fields[fieldIndex];
			if(value is DBNull)
			{
				value = null;
			}
			if(Equals(field.CurrentValue, value))
			{
				return false;
			}
			if((value != null) && (field.DataType != null))
			{
				Type expected = Nullable.GetUnderlyingType(field.DataType) ?? field.DataType;
				if(!expected.IsInstanceOfType(value))
				{
					throw new ArgumentException(string.Format("The value of type {0} can't be set into field {1} of type {2}.", value.GetType().FullName, field.Name, field.DataType.FullName), "value");
				}
			}
			if((_validator != null) && !_validator.ValidateFieldValue(this, fieldIndex, value))
			{
				return false;
			}
			field.CurrentValue = value;
			_fields.IsDirty = true;
			if(field.IsForeignKey && !_syncingForeignKeys)
			{
				PerformDesyncSetupFKFieldChange(fieldIndex);
			}
			OnPropertyChanged(field.Name);
			return true;
		}

		/// <summary>The value the field holds now.</summary>
		public object GetCurrentFieldValue(int fieldIndex)
		{
			return _fields[fieldIndex].CurrentValue;
		}

		/// <summary>Sets the field's value as <see cref="SetValue"/> does.</summary>
		public bool SetNewFieldValue(int fieldIndex, object value)
		{
			return SetValue(fieldIndex, value);
		}

		protected bool CheckIfCurrentFieldValueIsNull(int fieldIndex)
		{
			object value = _fields[fieldIndex].CurrentValue;
			return (value == null) || (value is DBNull);
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if(handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private ITypeDefaultValue GetTypeDefaultValueProvider()
		{
			ITypeDefaultValue provider;
			lock(_typeDefaultValueProviders)
			{
				if(!_typeDefaultValueProviders.TryGetValue(GetType(), out provider))
				{
					provider = CreateTypeDefaultValueProvider();
					_typeDefaultValueProviders.Add(GetType(), provider);
				}
			}
			return provider;
		}

		/// <summary>Makes the current field values the stored ones: the entity is then neither new nor dirty.</summary>
		internal void AcceptChanges()
		{
			if(_fields != null)
			{
				foreach(IEntityField2 field in _fields)
				{
					EntityField2 f = field as EntityField2;
					if(!ReferenceEquals(f, null))
					{
						f.AcceptChange();
					}
				}
				_fields.IsDirty = false;
			}
			_isNew = false;
		}

		/// <summary>Raises AfterSave, telling the entities that refer to this one that it was saved.</summary>
		internal void RaiseAfterSave()
		{
			EventHandler handler = AfterSave;
			if(handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Initialization hooks
		protected virtual void OnInitializing()
		{
		}

		protected virtual void OnInitialized()
		{
		}

		protected virtual void OnInitClassMembersComplete()
		{
		}

		/// <summary>No dependency injection container is configured here, so nothing is injected.</summary>
		protected virtual void PerformDependencyInjection()
		{
		}
		#endregion

		#region Related entity synchronisation
		/// <summary>Ties this entity (the FK side) to the related entity: its foreign key fields take the related entity's key values,
		/// now and whenever the related entity is saved.</summary>
		protected void PerformSetupSyncRelatedEntity(IEntity2 relatedEntity, PropertyChangedEventHandler relatedEntityPropertyChangedHandler, string fieldName,
			IEntityRelation relation, bool thisIsFkSide, string[] forfNames)
		{
			if(relatedEntity == null)
			{
				return;
			}
			if(relatedEntityPropertyChangedHandler != null)
			{
				relatedEntity.PropertyChanged += relatedEntityPropertyChangedHandler;
			}
			if(thisIsFkSide && (relation != null))
			{
				_syncedRelatedEntities[fieldName] = new SyncInfo { RelatedEntity = relatedEntity, Relation = relation };
				relatedEntity.AfterSave += OnEntityAfterSave;
				SyncForeignKeyFields(relatedEntity, relation);
			}
		}

		/// <summary>Unties this entity from the related entity; optionally tells the related entity (so it drops this one from its
		/// member named <paramref name="relatedEntityFieldName"/>) and resets the foreign key fields given.</summary>
		protected void PerformDesetupSyncRelatedEntity(IEntity2 relatedEntity, PropertyChangedEventHandler relatedEntityPropertyChangedHandler, string fieldName,
			IEntityRelation relation, bool thisIsFkSide, bool signalRelatedEntity, string relatedEntityFieldName, bool resetFKFields, int[] fkFieldIndexes)
		{
			if(relatedEntity == null)
			{
				return;
			}
			if(relatedEntityPropertyChangedHandler != null)
			{
				relatedEntity.PropertyChanged -= relatedEntityPropertyChangedHandler;
			}
			if(thisIsFkSide)
			{
				relatedEntity.AfterSave -= OnEntityAfterSave;
				_syncedRelatedEntities.Remove(fieldName);
			}
			if(signalRelatedEntity)
			{
				relatedEntity.UnsetRelatedEntity(this, relatedEntityFieldName, false);
			}
			if(resetFKFields && (fkFieldIndexes != null))
			{
				_syncingForeignKeys = true;
				try
				{
					foreach(int index in fkFieldIndexes)
					{
						SetValue(index, null);
					}
				}
				finally
				{
					_syncingForeignKeys = false;
				}
			}
		}

		/// <summary>Removes <paramref name="relatedEntity"/> from the member collection; when <paramref name="signalRelatedEntityManyToOne"/> is set,
		/// the removed entity also drops its reference to this entity.</summary>
		protected void PerformRelatedEntityRemoval(IEntityCollection2 collectionToRemoveFrom, IEntity2 relatedEntity, bool signalRelatedEntityManyToOne)
		{
			if((collectionToRemoveFrom == null) || (relatedEntity == null))
			{
				return;
			}
			IContainedEntityCollection contained = collectionToRemoveFrom as IContainedEntityCollection;
			if(contained != null)
			{
				contained.RemoveWithoutSignal(relatedEntity);
				if(signalRelatedEntityManyToOne && !string.IsNullOrEmpty(contained.ContainingEntityPropertyName))
				{
					relatedEntity.UnsetRelatedEntity(this, contained.ContainingEntityPropertyName, false);
				}
			}
			else
			{
				collectionToRemoveFrom.Remove(relatedEntity);
			}
		}

		/// <summary>A related entity this entity refers to was saved: take over its (possibly new) key values.</summary>
		protected void OnEntityAfterSave(object sender, EventArgs e)
		{
			foreach(SyncInfo info in _syncedRelatedEntities.Values)
			{
				if(ReferenceEquals(info.RelatedEntity, sender))
				{
					SyncForeignKeyFields(info.RelatedEntity, info.Relation);
				}
			}
		}

		private void SyncForeignKeyFields(IEntity2 relatedEntity, IEntityRelation relation)
		{
			if((relatedEntity.Fields == null) || (_fields == null))
			{
				return;
			}
			_syncingForeignKeys = true;
			try
			{
				for(int i = 0; i < relation.AmountFields; i++)
				{
					object pkValue = relatedEntity.Fields[relation.GetPKEntityFieldCore(i).FieldIndex].CurrentValue;
					if(pkValue != null)
					{
						SetValue(relation.GetFKEntityFieldCore(i).FieldIndex, pkValue);
					}
				}
			}
			finally
			{
				_syncingForeignKeys = false;
			}
		}

		/// <summary>Called when a foreign key field got a new value: the generated code drops the related entity it no longer matches.</summary>
		protected virtual void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
		}

		public virtual void SetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
		}

		public void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName)
		{
			UnsetRelatedEntity(relatedEntity, fieldName, true);
		}

		public virtual void UnsetRelatedEntity(IEntity2 relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}

		public virtual void SetRelatedEntityProperty(string propertyName, IEntity2 entity)
		{
		}

		protected virtual bool CheckOneWayRelations(string propertyName)
		{
			return false;
		}
		#endregion

		#region Relations and related data (overridden by the generated entities)
		public virtual RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return new RelationCollection();
		}

		public virtual List<IEntityRelation> GetAllRelations()
		{
			return new List<IEntityRelation>();
		}

		public virtual Dictionary<string, object> GetRelatedData()
		{
			return new Dictionary<string, object>();
		}

		public virtual List<IEntityCollection2> GetMemberEntityCollections()
		{
			return new List<IEntityCollection2>();
		}

		public virtual List<IEntity2> GetDependingRelatedEntities()
		{
			return new List<IEntity2>();
		}

		public virtual List<IEntity2> GetDependentRelatedEntities()
		{
			return new List<IEntity2>();
		}

		protected virtual void AddToMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
		}

		protected virtual void GetFromMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue)
		{
		}

		protected virtual void CreateMemberEntityCollectionsQueue(Queue<IEntityCollection2> collectionsQueue, Queue<bool> requiredQueue)
		{
		}

		protected virtual bool HasPopulatedMemberEntityCollections()
		{
			return false;
		}

		/// <summary>Passes <see cref="ActiveContext"/> on to the related entities and collections.</summary>
		protected virtual void AddInternalsToContext()
		{
		}
		#endregion

		#region Type information (overridden by the generated entities)
		public virtual Dictionary<string, string> CustomPropertiesOfType
		{
			get { return new Dictionary<string, string>(); }
		}

		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return new Dictionary<string, Dictionary<string, string>>(); }
		}

		public abstract int LLBLGenProEntityTypeValue { get; }

		protected virtual bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		protected virtual InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None; }
		}

		public virtual bool CheckIfIsSubTypeOf(int typeOfEntity)
		{
			return false;
		}

		public virtual IInheritanceInfo GetInheritanceInfo()
		{
			return null;
		}

		protected virtual IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return null;
		}

		protected virtual ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return null;
		}

		protected virtual IEntityFactory2 CreateEntityFactory()
		{
			return null;
		}

		public IEntityFactory2 GetEntityFactory()
		{
			return CreateEntityFactory();
		}
		#endregion

		#region Concurrency
		protected virtual IConcurrencyPredicateFactory CreateConcurrencyPredicateFactory()
		{
			return null;
		}

		/// <summary>Filter a save or delete of this entity must also meet; null when there is none.</summary>
		public virtual IPredicateExpression GetConcurrencyPredicate(ConcurrencyPredicateType predicateTypeToCreate)
		{
			if(_concurrencyPredicateFactory == null)
			{
				_concurrencyPredicateFactory = CreateConcurrencyPredicateFactory();
			}
			return (_concurrencyPredicateFactory == null) ? null : _concurrencyPredicateFactory.CreatePredicate(predicateTypeToCreate, this);
		}
		#endregion

		#region Serialization
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(SerializationHelper.Optimization == SerializationOptimization.Fast)
			{
				SerializationWriter writer = new SerializationWriter();
				SerializeOwnedData(writer, context);
				info.AddValue("__ownedData", writer.ToObjectArray(), typeof(object[]));
				return;
			}
			object[] currentValues;
			object[] dbValues;
			bool[] changed;
			GetFieldData(out currentValues, out dbValues, out changed);
			info.AddValue("__name", _name);
			info.AddValue("__isNew", _isNew);
			info.AddValue("__markedForDeletion", _markedForDeletion);
			info.AddValue("__isDirty", IsDirty);
			info.AddValue("__currentValues", currentValues, typeof(object[]));
			info.AddValue("__dbValues", dbValues, typeof(object[]));
			info.AddValue("__changed", changed, typeof(bool[]));
		}

		/// <summary>Writes the entity's own data: name, state and field values.</summary>
		protected internal virtual void SerializeOwnedData(SerializationWriter writer, object context)
		{
			object[] currentValues;
			object[] dbValues;
			bool[] changed;
			GetFieldData(out currentValues, out dbValues, out changed);
			writer.WriteObject(_name);
			writer.WriteObject(_isNew);
			writer.WriteObject(_markedForDeletion);
			writer.WriteObject(IsDirty);
			writer.WriteObject(currentValues);
			writer.WriteObject(dbValues);
			writer.WriteObject(changed);
		}

		/// <summary>Reads what <see cref="SerializeOwnedData"/> wrote. Field values are applied to the fields object the entity has or gets.</summary>
		protected internal virtual void DeserializeOwnedData(SerializationReader reader, object context)
		{
			SetPendingData((string)reader.ReadObject(), (bool)reader.ReadObject(), (bool)reader.ReadObject(), (bool)reader.ReadObject(),
				(object[])reader.ReadObject(), (object[])reader.ReadObject(), (bool[])reader.ReadObject());
			if(_fields != null)
			{
				ApplyPendingFieldData(_fields);
			}
		}

		/// <summary>Gives the deserialized entity its fields, built by the field info provider, with the values read.</summary>
		protected void FixupDeserialization(IFieldInfoProvider fieldInfoProvider)
		{
			if(_pendingFieldData != null)
			{
				ApplyPendingFieldData(fieldInfoProvider.GetEntityFields(GetInheritanceInfoProvider(), _name));
			}
			_isDeserializing = false;
		}

		private void GetFieldData(out object[] currentValues, out object[] dbValues, out bool[] changed)
		{
			int count = (_fields == null) ? 0 : _fields.Count;
			currentValues = new object[count];
			dbValues = new object[count];
			changed = new bool[count];
			for(int i = 0; i < count; i++)
			{
				IEntityField2 field = _fields[i];
				if(field != null)
				{
					currentValues[i] = field.CurrentValue;
					dbValues[i] = field.DbValue;
					changed[i] = field.IsChanged;
				}
			}
		}

		private void SetPendingData(string name, bool isNew, bool markedForDeletion, bool isDirty, object[] currentValues, object[] dbValues, bool[] changed)
		{
			_name = name;
			_isNew = isNew;
			_markedForDeletion = markedForDeletion;
			_pendingFieldData = new PendingFieldData { CurrentValues = currentValues, DbValues = dbValues, Changed = changed, IsDirty = isDirty };
		}

		private void ApplyPendingFieldData(IEntityFields2 fields)
		{
			if((_pendingFieldData == null) || (fields == null))
			{
				return;
			}
			PendingFieldData data = _pendingFieldData;
			for(int i = 0; (i < data.CurrentValues.Length) && (i < fields.Count); i++)
			{
				EntityField2 field = fields[i] as EntityField2;
				if(!ReferenceEquals(field, null))
				{
					field.ForceValues(data.CurrentValues[i], data.DbValues[i], data.Changed[i]);
				}
			}
			fields.IsDirty = data.IsDirty;
			_fields = fields;
			_pendingFieldData = null;
		}

		private sealed class PendingFieldData
		{
			public object[] CurrentValues;
			public object[] DbValues;
			public bool[] Changed;
			public bool IsDirty;
		}
		#endregion
	}

	/// <summary>A member collection which knows the entity it belongs to.</summary>
	internal interface IContainedEntityCollection
	{
		string ContainingEntityPropertyName { get; }
		void RemoveWithoutSignal(IEntity2 entity);
	}
}
