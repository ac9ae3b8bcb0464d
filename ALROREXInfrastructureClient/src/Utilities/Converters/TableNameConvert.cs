/*
 * Value converters for WPF bindings that turn table and field ids or names into display text, and
 * roles' allow/deny settings into short summaries. TableEntityIdToName.Tables and
 * FieldEntityIdToName.Fields are static arrays shared by every converter here. They must be
 * assigned before lookups give names; until then most lookups return null or an empty string.
 * DACL_RoleToTableAction works differently: it keeps one table's allow/deny entries per instance.
 * It keeps an editable copy of them, applies role edits to that copy, and reports added, changed
 * and removed entries by comparing the copy with the original through DACLHelper.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Collections.Generic;

using ALROREX.Infrastructure.ClientServerLib.DACL.ServiceEntities;
using AllowDenyTableEntity = ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.AllowDenyTableEntity;
using AllowDenyFieldEntity = ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.AllowDenyFieldEntity;
using TableEntity = ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.TableEntity;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    public class TableNameConverter : IValueConverter
    {
        /// <summary>
        /// This text is both the fallback shown for an empty name and the marker IsDefaultTable
        /// tests for, so a real table whose name equals this text also counts as the default.
        /// </summary>
        public const string sDefaultTableDisplay = "Default Table";
        public static bool IsDefaultTable(string sValue)
        {
            return sValue == sDefaultTableDisplay;
        }
        public static string ConvertTableName(string sValue)
        {
            // Both null and "" map to the fallback: ConvertTableName(null) gives "Default Table",
            // and ConvertTableName("Orders") gives "Orders" unchanged.
            return string.IsNullOrEmpty(sValue) ? (sDefaultTableDisplay) : (sValue);
        }
        #region IValueConverter Members
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The direct cast throws InvalidCastException for a non-string value, while a null
            // value passes through and yields the fallback text.
            var svalue = (string)value;
            return ConvertTableName(svalue);
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // These converters are one-way: a binding that tries to write back gets
            // NotSupportedException.
            throw new NotSupportedException();
        }
        #endregion
    }

    public class TableEntityIdToName : IValueConverter
    {
        /// <summary>
        /// Shared lookup table for every id-to-name converter in this namespace; it stays null
        /// until assigned.
        /// </summary>
        public static TableEntity[] Tables;

        public static bool IsDefaultTable(int nTableId)
        {
            // An id with no matching table gives null from FirstOrDefault, which ConvertTableName
            // maps to the fallback text, so unknown ids also report true here.
            return TableNameConverter.IsDefaultTable(TableNameConverter.ConvertTableName(
                Tables.Where(t => t.TableId == nTableId).Select(t => t.TableName).FirstOrDefault()));
        }

        public static string TableIdToName(int nTableId)
        {
            if (Tables == null) return null;
            // Unknown ids yield the fallback text rather than null. For example, with Tables
            // holding only id 3 named "Orders", TableIdToName(3) is "Orders" and TableIdToName(9)
            // is "Default Table".
            return TableNameConverter.ConvertTableName(
                Tables.Where(t => t.TableId == nTableId).Select(t => t.TableName).FirstOrDefault());
        }

        #region IValueConverter Members
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || Tables == null) return null;
            // Unboxing needs a boxed int; any other value type throws InvalidCastException.
            var nTableId = (int)value;
            return TableIdToName(nTableId);
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    public class FieldNameConverter : IValueConverter
    {
        public const string sDefaultTableDisplay = "Default Field";
        public static bool IsDefaultTable(string sValue)
        {
            return sValue == sDefaultTableDisplay;
        }
        public static string ConvertTableName(string sValue)
        {
            // Same null-or-empty fallback rule as the table converter, but it substitutes "Default
            // Field".
            return string.IsNullOrEmpty(sValue) ? (sDefaultTableDisplay) : (sValue);
        }
        #region IValueConverter Members
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var svalue = (string)value;
            return ConvertTableName(svalue);
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    public class FieldEntityIdToName : IValueConverter
    {
        /// <summary>
        /// Shared field list, read both here and by FieldEntityIdToTableName; it stays null until
        /// assigned.
        /// </summary>
        public static FieldEntity[] Fields;

        public static string FieldIdToName(int nFieldId)
        {
            if (Fields == null) return null;
            var field = Fields.Where(t => t.FieldId == nFieldId).FirstOrDefault();
            // Unlike table lookups, an unknown field id gives an empty string, not a fallback
            // label.
            return (field != null) ? field.FieldName : string.Empty;
        }

        #region IValueConverter Members
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || Fields == null) return null;
            var nFieldId = (int)value;
            return FieldIdToName(nFieldId);
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

   public class TableEntityIdToDomainName : IValueConverter
    {
        public static string TableIdToDomainName(int nTableId)
        {
            // Reads the table list owned by TableEntityIdToName, so it yields nothing until that
            // array is set.
            if (TableEntityIdToName.Tables == null) return string.Empty;
            var table = TableEntityIdToName.Tables.Where(f => f.TableId == nTableId).FirstOrDefault();
            // A missing table or a DomainId below 1 means no domain, and an empty string is
            // returned instead of a lookup.
            if (table == null || table.DomainId < 1) return string.Empty;
            return ACLDomainIdToName.DomainIdToName(table.DomainId);
        }
        #region IValueConverter Members
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // No null check precedes this cast, unlike the id-to-name converters.
            var nTableId = (int)value;
            return TableIdToDomainName(nTableId);
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    public class FieldEntityIdToTableName : IValueConverter
    {
        public static string FieldIdToTableName(int nFieldId)
        {
            if (FieldEntityIdToName.Fields == null) return string.Empty;
            var field = FieldEntityIdToName.Fields.Where(f => f.FieldId == nFieldId).FirstOrDefault();
            // A field whose TableId is below 1 is treated as having no table. Otherwise the name
            // comes through TableIdToName, so a TableId with no entry in Tables shows the table
            // fallback text.
            if (field == null || field.TableId < 1) return string.Empty;
            return TableEntityIdToName.TableIdToName(field.TableId);
        }
        #region IValueConverter Members
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var nFieldId = (int)value;
            return FieldIdToTableName(nFieldId);
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    public class DACL_TableToStatusOfRoleAction : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return string.Empty;
            var allowDenies = (AllowDenyTableEntity[])value;
            StringBuilder sbAllow = new StringBuilder();
            StringBuilder sbDeny = new StringBuilder();
            // The parameter has the form "<action>-<separator>", for example "Read-\n". The
            // separator is placed between the allowed and denied lists.
            string action = (string)parameter;
            if (action == null) { System.Diagnostics.Debug.Assert(false, "Paramater must be exist"); return string.Empty; }
            var actions = action.Split('-');
            // A separator that itself contains '-' yields more than two parts and is rejected
            // here.
            if (actions.Length != 2) { System.Diagnostics.Debug.Assert(false, "Paramater must inluce '-' character"); return string.Empty; }
            var act = actions[0];
            var dataAction = actions[1];
            bool? granted;
            // Roles whose setting for the chosen action is null add nothing. An unrecognised
            // action name leaves every setting null, so the whole result becomes null.
            foreach (var allowDeny in allowDenies)
            {
                granted = null;
                switch (act)
                {
                    case "Read": granted = allowDeny.CanRead; break;
                    case "Create": granted = allowDeny.CanCreate; break;
                    case "Update": granted = allowDeny.CanUpdate; break;
                    case "Delete": granted = allowDeny.CanDelete; break;
                    default: break;
                }
                // Each entry is written with a leading ", ", and the first two characters are cut
                // off below. For example, role 1 allowed and role 2 denied for Read, with
                // parameter "Read-; ", give "+name1; -name2".
                if (granted == true) { sbAllow.AppendFormat(", +{0}", ACLRoleIdToName_2.RoleIdToName(allowDeny.RoleId)); continue; }
                if (granted == false) { sbDeny.AppendFormat(", -{0}", ACLRoleIdToName_2.RoleIdToName(allowDeny.RoleId)); }
            }
            var allowText = sbAllow.Length >= 2 ? sbAllow.ToString().Substring(2) : string.Empty;
            var denyText = sbDeny.Length >= 2 ? sbDeny.ToString().Substring(2) : string.Empty;
            // Binding parameters written in XAML carry a literal backslash followed by n, so that
            // pair is replaced with a real newline.
            if (dataAction == @"\n")
            {
                dataAction = "\n";
            }
            // The separator is used only when both lists are non-empty; otherwise whichever list
            // exists is returned alone.
            var res = (allowText.Length > 0 && denyText.Length > 0 ) ? ( allowText + dataAction + denyText) : (allowText + denyText);
            // A null value returns an empty string, but an empty summary returns null.
            return string.IsNullOrEmpty(res) ? null : res;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class DACL_FieldToStatusOfRoleAction : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return string.Empty;
            var allowDenies = (AllowDenyFieldEntity[])value;
            StringBuilder sbAllow = new StringBuilder();
            StringBuilder sbDeny = new StringBuilder();
            string action = (string)parameter;
            if (action == null) { System.Diagnostics.Debug.Assert(false, "Paramater must be exist"); return string.Empty; }
            // Same "<action>-<separator>" parameter format as the table version, here with the
            // field actions Get, Set and SetNew.
            var actions = action.Split('-');
            if (actions.Length != 2) { System.Diagnostics.Debug.Assert(false, "Paramater must inluce '-' character"); return string.Empty; }
            var act = actions[0];
            var dataAction = actions[1];
            bool? granted;
            foreach (var allowDeny in allowDenies)
            {
                granted = null;
                switch (act)
                {
                    case "Get": granted = allowDeny.CanGet; break;
                    case "Set": granted = allowDeny.CanSet; break;
                    case "SetNew": granted = allowDeny.CanSetNew; break;
                    default: break;
                }
                if (granted == true) { sbAllow.AppendFormat(", +{0}", ACLRoleIdToName_2.RoleIdToName(allowDeny.RoleId)); continue; }
                if (granted == false) { sbDeny.AppendFormat(", -{0}", ACLRoleIdToName_2.RoleIdToName(allowDeny.RoleId)); }
            }
            var allowText = sbAllow.Length >= 2 ? sbAllow.ToString().Substring(2) : string.Empty;
            var denyText = sbDeny.Length >= 2 ? sbDeny.ToString().Substring(2) : string.Empty;
            if (dataAction == @"\n")
            {
                dataAction = "\n";
            }
            var res = (allowText.Length > 0 && denyText.Length > 0) ? (allowText + dataAction + denyText) : (allowText + denyText);
            return string.IsNullOrEmpty(res) ? null : res;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class DACL_RoleToTableAction : IValueConverter
    {
        public AllowDenyTableEntity[] AllowDenies_Original
        {
            set
            {
                // A null assignment becomes an empty array, so the NewUpdate and Delete
                // comparisons always get a non-null original.
                allowDenies_Original = value == null ? new AllowDenyTableEntity[] { } : value;
                // Assigning originals discards any edits made so far and rebuilds the working
                // copy.
                allowDenies_Changed.Clear();
                if (allowDenies_Original != null)
                {
                    foreach (var a in allowDenies_Original)
                    {
                        // Each entry is copied into a new object, so edits through SetAllowDeny
                        // change only the working list and the originals stay intact for
                        // comparison.
                        allowDenies_Changed.Add(new AllowDenyTableEntity()
                        {
                            CanCreate = a.CanCreate,
                            CanDelete = a.CanDelete,
                            CanRead = a.CanRead,
                            CanUpdate = a.CanUpdate,
                            RoleId = a.RoleId,
                            TableId = a.TableId
                        });
                    }
                }
            }
        }
        public int? nTableId {get;set;}

        /// <summary>
        /// Working list of the current allow/deny entries, at most one per role through
        /// SetAllowDeny. Convert and the NewUpdate/Delete properties read it.
        /// </summary>
        List<AllowDenyTableEntity> allowDenies_Changed = new List<AllowDenyTableEntity>();
        AllowDenyTableEntity[] allowDenies_Original = null;

        public DACL_RoleToTableAction( )
        {
        }

        /// <summary>
        /// The table's TableId is stored as nTableId and is written into the TableId of any new
        /// entry.
        /// </summary>
        public DACL_RoleToTableAction(ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.TableEntity table ) 
        {
            nTableId = table.TableId;
            // Goes through the property setter so the working copy is built from the table's
            // entries.
            AllowDenies_Original = table.AllowDenyTables;
        }

        /// <summary>
        /// With no entry for the role, a new one is created with every action null and then the
        /// action is applied. A null bAllow on an existing entry removes the role's whole entry,
        /// clearing all of its actions, not only the one named.
        /// </summary>
        public void SetAllowDeny(int nRoleId, bool? bAllow, string action)
        {
            // nTableId must be set first: a new entry reads nTableId.Value, which throws
            // InvalidOperationException when it is empty.
            System.Diagnostics.Debug.Assert(nTableId.HasValue);
            var allowDeny = allowDenies_Changed.Where(a => a.RoleId == nRoleId).FirstOrDefault();
            if (allowDeny == null)
            {
                allowDeny = new AllowDenyTableEntity()
                {
                    RoleId = nRoleId,
                    TableId = nTableId.Value,
                    CanCreate = null,
                    CanUpdate = null,
                    CanDelete = null,
                    CanRead = null
                };
                allowDenies_Changed.Add(allowDeny);
            }
            else
            {
                if (!bAllow.HasValue)
                {
                    allowDenies_Changed.Remove(allowDeny);
                    return;
                }
            }
            DACLHelper.SetAllowDenyOfTableAction(allowDeny, action, bAllow);
        }

        public AllowDenyTableEntity[] NewUpdate
        {
            // Recomputed on every read from the working list and the originals, so it reflects
            // every edit made so far.
            get { return DACLHelper.GetNewUpdate(allowDenies_Changed, allowDenies_Original); }
        }

        public AllowDenyTableEntity[] Delete
        {
            // Also recomputed on each read from the same two collections as NewUpdate.
            get { return DACLHelper.GetDelete(allowDenies_Changed, allowDenies_Original); }
        }


        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            // The bound value is the role id and the parameter names the action (Read, Create,
            // Update or Delete). The answer comes from that role's entry in the working list, so
            // edits show before they are saved.
            var nRoleId = (int)value;
            var action = (string)parameter;
            System.Diagnostics.Debug.Assert(action != null , "Must be set Paramater. inlist:Read, Create, Update, Delete ");
            var allowDeny = allowDenies_Changed.Where(a => a.RoleId == nRoleId).FirstOrDefault();
            // A role with no entry yields null, the same value as an action that is neither
            // allowed nor denied.
            return (allowDeny != null) ? DACLHelper.GetAllowDenyOfTableAction(allowDeny, action) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
