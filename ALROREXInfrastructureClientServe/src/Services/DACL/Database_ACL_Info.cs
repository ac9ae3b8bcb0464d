/*
 * Answers per-type access questions (read, create, update, delete) and per-field questions (get,
 * set, set on a new record) from a dictionary of Table_ACL_Info entries keyed by entity type.
 * Table-level checks fall back to a default entry and otherwise deny. Field checks go through
 * three levels. User_Database_ACL_Info finds the table entry. Table_ACL_Info checks the matching
 * table-level right and then a per-table default. Field_ACL_Info maps the field name to an id and
 * looks the id up in a denied-id list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.ClientServerLib.Services.DACL
{
  [DataContract]
  public class User_Database_ACL_Info
  {
    /// <summary>
    /// Keyed by entity type; the entry stored under typeof(System.Nullable) acts as the default for
    /// the four table-level checks.
    /// </summary>
    [DataMember]
    private readonly ThreadSafeDictionary<System.Type, Table_ACL_Info> Table_ACL_Dictionary;
    public User_Database_ACL_Info(ThreadSafeDictionary<System.Type, Table_ACL_Info> _Table_ACL_Dictionary)
    { Table_ACL_Dictionary = _Table_ACL_Dictionary; }

    public bool CanRead(System.Type _type)
    {
      Table_ACL_Info info = null;
      if (Table_ACL_Dictionary.TryGetValue(_type, out info))
        return info.CanRead;
      // Example: if the dictionary holds only the typeof(System.Nullable) key with CanRead true,
      // CanRead returns true for any type.
      if (Table_ACL_Dictionary.TryGetValue(typeof(System.Nullable), out info)) //check default
        return info.CanRead;
      // Neither the exact type nor the default entry is present, so access is denied.
      return false;//no rights
    }

    public bool CanCreate(System.Type _type)
    {
      Table_ACL_Info info = null;
      if (Table_ACL_Dictionary.TryGetValue(_type, out info))
        return info.CanCreate;
      if (Table_ACL_Dictionary.TryGetValue(typeof(System.Nullable), out info)) //check default
        return info.CanCreate;
      return false;//no rights
    }

    public bool CanUpdate(System.Type _type)
    {
      Table_ACL_Info info = null;
      if (Table_ACL_Dictionary.TryGetValue(_type, out info))
        return info.CanUpdate;
      if (Table_ACL_Dictionary.TryGetValue(typeof(System.Nullable), out info)) //check default
        return info.CanUpdate;
      return false;//no rights
    }

    public bool CanDelete(System.Type _type)
    {
      Table_ACL_Info info = null;
      if (Table_ACL_Dictionary.TryGetValue(_type, out info))
        return info.CanDelete;
      if (Table_ACL_Dictionary.TryGetValue(typeof(System.Nullable), out info)) //check default
        return info.CanDelete;
      return false;//no rights
    }

    /// <summary>
    /// Field checks use only the exact-type entry, with no default fallback. A type covered only by
    /// the default entry gets false here, even when CanRead returns true for it.
    /// </summary>
    public bool CanGetField(System.Type _type, string _FieldName)
    {
      Table_ACL_Info info = null;
      if (Table_ACL_Dictionary.TryGetValue(_type, out info))
        return info.CanGetField(_FieldName);
      return false;//no rights
    }

    public bool CanSetField(System.Type _type, string _FieldName)
    {
      Table_ACL_Info info = null;
      if (Table_ACL_Dictionary.TryGetValue(_type, out info))
        return info.CanSetField(_FieldName);
      return false;//no rights
    }

    public bool CanSetNewField(System.Type _type, string _FieldName)
    {
      Table_ACL_Info info = null;
      if (Table_ACL_Dictionary.TryGetValue(_type, out info))
        return info.CanSetNewField(_FieldName);
      return false;//no rights
    }
  }


  [DataContract]
  public class Table_ACL_Info
  {
    [DataMember]
    public readonly bool CanRead;
    [DataMember]
    public readonly bool CanCreate;
    [DataMember]
    public readonly bool CanUpdate;
    [DataMember]
    public readonly bool CanDelete;
    [DataMember]
    public readonly bool? FieldDefaultCanSet;
    [DataMember]
    public readonly bool? FieldDefaultCanGet;
    [DataMember]
    public readonly bool? FieldDefaultCanSetNew;
    /// <summary>
    /// Maps field names to the numeric ids used by Field_ACL_Info's denied lists.
    /// </summary>
    [DataMember]
    ThreadSafeDictionary<string, int> FieldNames_Dictionary_ref;
    /// <summary>
    /// When null, the nullable FieldDefault* values decide field rights for every field of this
    /// table.
    /// </summary>
    [DataMember]
    Field_ACL_Info Field_ACL;
    public Table_ACL_Info(ThreadSafeDictionary<string, int> _FieldNames_Dictionary_ref, bool _CanRead, bool _CanCreate, bool _CanUpdate, bool _CanDelete
      , bool? _FieldDefaultCanGet, bool? _FieldDefaultCanSet, bool? _FieldDefaultCanSetNew, Field_ACL_Info _Field_ACL)
    {
      FieldNames_Dictionary_ref = _FieldNames_Dictionary_ref;
      CanRead = _CanRead;
      CanCreate = _CanCreate;
      CanUpdate = _CanUpdate;
      CanDelete = _CanDelete;
      Field_ACL = _Field_ACL;
      FieldDefaultCanGet = _FieldDefaultCanGet;
      FieldDefaultCanSet = _FieldDefaultCanSet;
      FieldDefaultCanSetNew = _FieldDefaultCanSetNew;
    }

    public bool CanGetField(string _FieldName)
    {
      // The table-level right gates every field answer, whatever Field_ACL or the defaults say.
      if (!CanRead)//cannot see this form -> no field rights
        return false;
      if (Field_ACL == null) {
        if (FieldDefaultCanGet.HasValue) return FieldDefaultCanGet.Value;
        // With no field list and no default set, the field is allowed.
        return true;
      }
      return Field_ACL.CanGet(_FieldName);
    }

    public bool CanSetField(string _FieldName)
    {
      // Setting an existing field needs the table-level update right.
      if (!CanUpdate)
        return false;
      if (Field_ACL == null) {
        if (FieldDefaultCanSet.HasValue) return FieldDefaultCanSet.Value;
        return true;
      }
      return Field_ACL.CanSet(_FieldName);
    }

    public bool CanSetNewField(string _FieldName)
    {
      // Setting a field on a new record needs the table-level create right instead of update.
      if (!CanCreate)
        return false;
      if (Field_ACL == null) {
        if (FieldDefaultCanSetNew.HasValue) return FieldDefaultCanSetNew.Value;
        return true;
      }
      return Field_ACL.CanSetNew(_FieldName);
    }
  }

  [DataContract]
  public class Field_ACL_Info
  {
    [DataMember]
    ThreadSafeDictionary<string, int> FieldNames_Dictionary_ref;
    /// <summary>
    /// Each list holds the ids of fields denied for one operation; ids come from
    /// FieldNames_Dictionary_ref.
    /// </summary>
    [DataMember]
    List<int> DeniedSet;
    [DataMember]
    List<int> DeniedGet;
    [DataMember]
    List<int> DeniedSetNew;

    public Field_ACL_Info(ThreadSafeDictionary<string, int> _FieldNames_Dictionary_ref, List<int> _DeniedSet, List<int> _DeniedGet, List<int> _DeniedSetNew)
    {
      FieldNames_Dictionary_ref = _FieldNames_Dictionary_ref;
      DeniedGet = _DeniedGet;
      DeniedSet = _DeniedSet;
      DeniedSetNew = _DeniedSetNew;
    }

    public bool CanGet(string _FieldName)
    {
      int FieldId = 0;
      // Names missing from the dictionary are allowed. Example: with DeniedGet = {5} and "Price"
      // mapped to 5, CanGet("Price") is false, while an unmapped "Qty" gives true.
      if (FieldNames_Dictionary_ref.TryGetValue(_FieldName, out FieldId)) {
        if (DeniedGet.Contains(FieldId))
          return false;
      }
      return true;
    }

    public bool CanSet(string _FieldName)
    {
      int FieldId = 0;
      // Same lookup as CanGet, checked against the ids in DeniedSet.
      if (FieldNames_Dictionary_ref.TryGetValue(_FieldName, out FieldId)) {
        if (DeniedSet.Contains(FieldId))
          return false;
      }
      return true;
    }
    public bool CanSetNew(string _FieldName)
    {
      int FieldId = 0;
      // Same lookup, checked against DeniedSetNew, which is used for fields of new records.
      if (FieldNames_Dictionary_ref.TryGetValue(_FieldName, out FieldId)) {
        if (DeniedSetNew.Contains(FieldId))
          return false;
      }
      return true;
    }
  }
}
