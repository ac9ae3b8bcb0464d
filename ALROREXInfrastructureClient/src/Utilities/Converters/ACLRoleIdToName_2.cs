/*
 * Keeps a static, process-wide list of role entities and resolves role IDs to names, descriptions
 * and domain names for data binding, with domain names coming from ACLDomainIdToName_2. Roles
 * enter through the Roles setter or AddRoleEntities and leave through RemoveRoleEntities. It also
 * collects the cached roles' allow/deny entries for one node and verb, remembering the last pair
 * and its result; every add clears that remembered result. Helpers flatten or copy the allow/deny
 * entries of a given role array.
 */
using System.Linq;
using System.Windows.Data;
using System.Collections.Generic;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    public class ACLRoleIdToName_2 : IValueConverter
    {
        private static List<RoleEntity> _Roles = new List<RoleEntity>();

        /// <summary>
        /// Node and verb IDs of the last GetAllowDenyEntities query, plus its result list;
        /// ResetInfoSupport returns them to 0, 0 and null.
        /// </summary>
        private static int nOldNodeId = 0;
        private static int nOldVerbId = 0;
        private static List<AllowDenyEntity> ListAllowDenyEntities = null;

        public static RoleEntity[] Roles
        {
            get
            {
                return _Roles.ToArray();
            }
            set
            {
                if (value == null) return;

                // Set this simple version of overwrite check here instead, ACLRoleIdToName is used for certain in 
                // many view/display scenarios only.
                if (_Roles == null || _Roles.Count < value.Length)
                {
                    // Only an array longer than the cache is merged; with 6 cached roles a
                    // 6-element array is ignored even if its roles differ.
                    AddRoleEntities(value);
                }
            }
        }

        /// <summary>
        /// Drops the cached role for each given ID; IDs not in the cache are ignored.
        /// </summary>
        public static void RemoveRoleEntities(params int[] roleIds)
        {
            if (roleIds == null) return;

            foreach (var i in roleIds)
            {
                RoleEntity r = _Roles.FirstOrDefault(r2 => r2.RoleId == i);

                if (r != null) _Roles.Remove(r);
            }
        }

        public static void AddRoleEntities(RoleEntity[] roles)
        {
            AddRoleEntities(roles, false);
        }

        public static void AddRoleEntities(RoleEntity[] roles, bool bOverwrite)
        {
            // Runs before the null check, so even a null array clears the remembered allow/deny
            // query.
            ResetInfoSupport();

            if (roles == null) return;

            if (bOverwrite)
            {
                // Overwrite replaces the whole cache with a copy of the array, dropping roles not
                // in it.
                _Roles = roles.ToList();
            }
            else
            {
                foreach (var d in roles)
                {
                    if (_Roles == null)
                        _Roles = new List<RoleEntity>();

                    int nIndex = _Roles.FindIndex(r => r.RoleId == d.RoleId);

                    if (nIndex == -1)
                    {
                        _Roles.Add(d);
                    }
                    else
                    {
                        // Unlike the domain and user caches, an existing role with the same ID is
                        // replaced by the incoming one.
                        _Roles[nIndex] = d;
                    }
                }
            }
        }

        public static string RoleIdToDomainName(int nRoleId)
        {
            if (Roles == null) return null;

            RoleEntity role = (from t in Roles
                               where t.RoleId == nRoleId
                               select t).FirstOrDefault();

            // An unknown role gives an empty string rather than null.
            if (role == null) return string.Empty;

            return ACLDomainIdToName_2.DomainIdToName(role.DomainId);
        }

        public static string RoleIdToName(int nRoleId)
        {
            if (Roles == null) return null;

            return (from t in Roles
                        where t.RoleId == nRoleId
                        select t.RoleName).FirstOrDefault();
        }

        /// <summary>
        /// Qualifies the role name with its domain only when the role belongs to a domain other
        /// than nDomainId: a role named Admin in domain 2, asked for with nDomainId 2, gives Admin;
        /// with nDomainId 1 it gives the domain-2 name, a backslash, then Admin.
        /// </summary>
        public static string RoleIdToName(int nDomainId, int nRoleId)
        {
            if (Roles == null) return null;

            RoleEntity role = (from t in Roles
                                where t.RoleId == nRoleId
                                select t).FirstOrDefault();

            if (role == null) return string.Empty;

            string strRoleName = (from t in Roles
                                  where t.RoleId == nRoleId
                                  select t.RoleName).FirstOrDefault();

            return (role.DomainId == nDomainId) ? strRoleName : string.Format("{0}\\{1}", ACLDomainIdToName_2.DomainIdToName(role.DomainId), strRoleName);
        }

        public static string RoleIdToDescription(int nRoleId)
        {
            if (Roles == null) return null;

            return (from t in Roles
                        where t.RoleId == nRoleId
                        select t.Description).FirstOrDefault();
        }

        public static AllowDenyEntity[] GetAllowDenyEntities(int nNodeId, int nVerbId)
        {
            // Repeating the last node and verb pair returns a copy of the remembered list instead
            // of scanning every role again.
            if (nOldNodeId == nNodeId && nVerbId == nOldVerbId)
                return ListAllowDenyEntities.ToArray();

            nOldVerbId = nVerbId;
            nOldNodeId = nNodeId;

            if (_Roles == null) return null;

            ListAllowDenyEntities = new List<AllowDenyEntity>();

            // Gathers, across all cached roles, each allow/deny entry for this exact node and
            // verb; roles without entries are skipped.
            foreach (var r in _Roles)
                if (r.AllowDenies != null)
                    ListAllowDenyEntities.AddRange(r.AllowDenies.Where(a => a.NodeId == nNodeId && a.VerbId == nVerbId));

            return ListAllowDenyEntities.ToArray();
        }

        /// <summary>
        /// Concatenates the allow/deny entries of the given roles in order, returning the same
        /// entity objects rather than copies.
        /// </summary>
        public static AllowDenyEntity[] GetAllowDenyEntities(RoleEntity[] roles)
        {
            List<AllowDenyEntity> lstAllowDenyEntities = new List<AllowDenyEntity>();

            foreach (var role in roles)
            {
                lstAllowDenyEntities.AddRange(role.AllowDenies);
            }

            return lstAllowDenyEntities.ToArray();
        }

        /// <summary>
        /// This method uniforms clone of _Roles.AllowDenyEntities from different roles
        /// </summary>
        public static AllowDenyEntity[] CloneAllowDenyEntities(RoleEntity[] roles)
        {
            List<AllowDenyEntity> lstAllowDenyEntities = new List<AllowDenyEntity>();

            if (roles != null)
            {
                foreach (var role in roles)
                {
                    foreach (var allowDeny in role.AllowDenies)
                    {
                        // New objects copying role, node, verb and denied flag, so edits to the
                        // result leave the roles' own entries untouched.
                        lstAllowDenyEntities.Add(new AllowDenyEntity()
                                                       {
                                                           RoleId = allowDeny.RoleId, 
                                                           NodeId = allowDeny.NodeId, 
                                                           Denied = allowDeny.Denied, 
                                                           VerbId = allowDeny.VerbId,
                                                       });
                    }
                }
            }

            return lstAllowDenyEntities.ToArray();
        }


        private static void ResetInfoSupport()
        {
            ListAllowDenyEntities = null;
            nOldNodeId = 0;
            nOldVerbId = 0;
        }

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value gives null; otherwise value must be a boxed int, and an unknown ID
            // gives null.
            if (value == null || Roles == null) return null;

            int nRoleId = (int)value;
            return RoleIdToName(nRoleId);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
