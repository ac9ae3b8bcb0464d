namespace ALROREX.Infrastructure.ClientServerLib.ACL2.Constants
{
    /// <summary>
    /// A class to foster the use of important constants in ACL2.
    /// </summary>
    public static class Acl
    {
        /// <summary>
        /// Constants relevant for domains.
        /// </summary>
        public static class Dm
        {
            public const string sRoot = "";
        }
        /// <summary>
        /// Constants relevant for fields.
        /// </summary>
        public static class Fld
        {
            public const string Default = "";
            /// <summary>
            /// Enum members take implicit ordinals from their order, so reordering or inserting
            /// changes the stored numbers.
            /// </summary>
            public enum FldAction
            {
                Get, Set, SetNew
            }
        }
        /// <summary>
        /// Constants relevant for roles.
        /// </summary>
        public static class Rl
        {
            /// <summary>
            /// These are const, so their values are compiled into callers. Changing one needs
            /// dependent assemblies rebuilt.
            /// </summary>
            public const string admins = "admins";
            public const string users = "users";
            public const string supervisors = "supervisors";
        }
        /// <summary>
        /// Constants relevant for tables.
        /// </summary>
        public static class Tbl
        {
            public const string Default = ""; //same to ALL acl.
            /// <summary>
            /// Implicit ordinals follow declaration order, so new members belong at the end.
            /// </summary>
            public enum TblAction
            {
                Read, Create, Update, Delete
            }
        }
        /// <summary>
        /// Constants relevant for users.
        /// </summary>
        public static class Usr
        {
            public const string admin = "admin";
        }
        /// <summary>
        /// Constants relevant for verbs.
        /// </summary>
        public static class Vrb
        {
            public const string all = "";
            public const string access = "access";
            public const string set = "set";
            public const string insert = "insert";
            public const string update = "update";
            public const string delete = "delete";
        }
    }
}
