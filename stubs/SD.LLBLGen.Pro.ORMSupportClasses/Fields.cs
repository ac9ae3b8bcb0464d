// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Static description of one entity field.</summary>
	public interface IFieldInfo
	{
		string Name { get; }
		string ContainingObjectName { get; }
		string ActualContainingObjectName { get; }
		Type DataType { get; }
		bool IsPrimaryKey { get; }
		bool IsForeignKey { get; }
		bool IsReadOnly { get; }
		bool IsNullable { get; }
		int FieldIndex { get; }
		int MaxLength { get; }
		byte Scale { get; }
		byte Precision { get; }
	}

	/// <summary>Persistence information of a field; the database back end is not part of this stand-in.</summary>
	public interface IFieldPersistenceInfo
	{
	}

	[Serializable]
	internal sealed class FieldInfo : IFieldInfo
	{
		public FieldInfo(string containingObjectName, string name, Type dataType, bool isPrimaryKey, bool isForeignKey, bool isReadOnly,
			bool isNullable, int fieldIndex, int maxLength, byte scale, byte precision)
		{
			ContainingObjectName = containingObjectName;
			ActualContainingObjectName = containingObjectName;
			Name = name;
			DataType = dataType;
			IsPrimaryKey = isPrimaryKey;
			IsForeignKey = isForeignKey;
			IsReadOnly = isReadOnly;
			IsNullable = isNullable;
			FieldIndex = fieldIndex;
			MaxLength = maxLength;
			Scale = scale;
			Precision = precision;
		}

		/// <summary>Copy of this info as it stands in the fields of entity <paramref name="actualContainingObjectName"/> (a subtype).</summary>
		public FieldInfo ForActualContainer(string actualContainingObjectName)
		{
			FieldInfo copy = (FieldInfo)MemberwiseClone();
			copy.ActualContainingObjectName = actualContainingObjectName;
			return copy;
		}

		public string Name { get; private set; }
		public string ContainingObjectName { get; private set; }
		public string ActualContainingObjectName { get; private set; }
		public Type DataType { get; private set; }
		public bool IsPrimaryKey { get; private set; }
		public bool IsForeignKey { get; private set; }
		public bool IsReadOnly { get; private set; }
		public bool IsNullable { get; private set; }
		public int FieldIndex { get; private set; }
		public int MaxLength { get; private set; }
		public byte Scale { get; private set; }
		public byte Precision { get; private set; }
	}

	/// <summary>A field with its current value.</summary>
	public interface IEntityFieldCore
	{
		string Name { get; }
		string ContainingObjectName { get; }
		string ActualContainingObjectName { get; }
		Type DataType { get; }
		int FieldIndex { get; }
		bool IsPrimaryKey { get; }
		bool IsForeignKey { get; }
		bool IsReadOnly { get; }
		bool IsNullable { get; }
		int MaxLength { get; }
		/// <summary>Value the field holds now.</summary>
		object CurrentValue { get; set; }
		/// <summary>Value the field had when it was last read from or written to the database.</summary>
		object DbValue { get; }
		/// <summary>True when the value was changed since it was last read or written.</summary>
		bool IsChanged { get; set; }
		/// <summary>True when the original (database) value is null.</summary>
		bool IsNull { get; }
	}

	/// <summary>A field of an adapter entity.</summary>
	public interface IEntityField2 : IEntityFieldCore, ICloneable
	{
	}

	/// <summary>A field of an adapter entity.</summary>
	[Serializable]
	public class EntityField2 : IEntityField2
	{
		private readonly IFieldInfo _info;
		private object _currentValue;
		private object _dbValue;
		private bool _isChanged;

		public EntityField2(IFieldInfo fieldInfo)
		{
			if(fieldInfo == null)
			{
				throw new ArgumentNullException("fieldInfo");
			}
			_info = fieldInfo;
		}

		public string Name { get { return _info.Name; } }
		public string ContainingObjectName { get { return _info.ContainingObjectName; } }
		public string ActualContainingObjectName { get { return _info.ActualContainingObjectName; } }
		public Type DataType { get { return _info.DataType; } }
		public int FieldIndex { get { return _info.FieldIndex; } }
		public bool IsPrimaryKey { get { return _info.IsPrimaryKey; } }
		public bool IsForeignKey { get { return _info.IsForeignKey; } }
		public bool IsReadOnly { get { return _info.IsReadOnly; } }
		public bool IsNullable { get { return _info.IsNullable; } }
		public int MaxLength { get { return _info.MaxLength; } }

		public object CurrentValue
		{
			get { return _currentValue; }
			set
			{
				_currentValue = value;
				_isChanged = true;
			}
		}

		public object DbValue { get { return _dbValue; } }

		public bool IsChanged
		{
			get { return _isChanged; }
			set { _isChanged = value; }
		}

		public bool IsNull { get { return _dbValue == null; } }

		internal IFieldInfo Info { get { return _info; } }

		/// <summary>Sets current and database value as read from a store; the field is then unchanged.</summary>
		internal void ForceValues(object currentValue, object dbValue, bool isChanged)
		{
			_currentValue = currentValue;
			_dbValue = dbValue;
			_isChanged = isChanged;
		}

		/// <summary>Makes the current value the stored one.</summary>
		internal void AcceptChange()
		{
			_dbValue = _currentValue;
			_isChanged = false;
		}

		/// <summary>Copy of the field with its values.</summary>
		public object Clone()
		{
			EntityField2 copy = new EntityField2(_info);
			copy.ForceValues(_currentValue, _dbValue, _isChanged);
			return copy;
		}

		/// <summary>field == value: a compare predicate on this field.</summary>
		public static Predicate operator ==(EntityField2 field, object value)
		{
			return new FieldCompareValuePredicate(field, null, ComparisonOperator.Equal, value);
		}

		/// <summary>field != value: a compare predicate on this field.</summary>
		public static Predicate operator !=(EntityField2 field, object value)
		{
			return new FieldCompareValuePredicate(field, null, ComparisonOperator.NotEqual, value);
		}

		public override bool Equals(object obj)
		{
			return ReferenceEquals(this, obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return ContainingObjectName + "." + Name;
		}
	}

	/// <summary>The fields of an entity (or of a resultset).</summary>
	public interface IEntityFields2 : IEnumerable
	{
		IEntityField2 this[int index] { get; set; }
		IEntityField2 this[string name] { get; }
		int Count { get; }
		bool IsDirty { get; set; }
		List<IEntityField2> PrimaryKeyFields { get; }
	}

	/// <summary>The fields of an entity (or of a resultset).</summary>
	[Serializable]
	public class EntityFields2 : IEntityFields2
	{
		private readonly IEntityField2[] _fields;
		private readonly Dictionary<string, int> _fieldNameLookup;
		private bool _isDirty;

		/// <summary>Reserves <paramref name="fieldCount"/> empty slots.</summary>
		public EntityFields2(int fieldCount, IInheritanceInfoProvider inheritanceInfoProvider, Dictionary<string, int> fieldNameLookup)
		{
			_fields = new IEntityField2[fieldCount];
			_fieldNameLookup = fieldNameLookup;
		}

		/// <summary>Fields object holding the fields given, in their order.</summary>
		public EntityFields2(IEntityFieldCore[] fields, IInheritanceInfoProvider inheritanceInfoProvider, Dictionary<string, int> fieldNameLookup)
			: this(fields.Length, inheritanceInfoProvider, fieldNameLookup)
		{
			for(int i = 0; i < fields.Length; i++)
			{
				_fields[i] = (IEntityField2)fields[i];
			}
		}

		public IEntityField2 this[int index]
		{
			get { return _fields[index]; }
			set { _fields[index] = value; }
		}

		/// <summary>The field with the name given; where a subtype repeats a supertype's field name, the subtype's own field.</summary>
		public IEntityField2 this[string name]
		{
			get
			{
				int index;
				if((_fieldNameLookup != null) && _fieldNameLookup.TryGetValue(name, out index))
				{
					return _fields[index];
				}
				IEntityField2 toReturn = null;
				foreach(IEntityField2 f in _fields)
				{
					if((f != null) && (f.Name == name))
					{
						toReturn = f;
						if(f.ContainingObjectName == f.ActualContainingObjectName)
						{
							break;
						}
					}
				}
				return toReturn;
			}
		}

		public int Count { get { return _fields.Length; } }

		public bool IsDirty
		{
			get { return _isDirty; }
			set { _isDirty = value; }
		}

		public List<IEntityField2> PrimaryKeyFields
		{
			get
			{
				List<IEntityField2> toReturn = new List<IEntityField2>();
				foreach(IEntityField2 f in _fields)
				{
					if((f != null) && f.IsPrimaryKey)
					{
						toReturn.Add(f);
					}
				}
				return toReturn;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _fields.GetEnumerator();
		}
	}
}
