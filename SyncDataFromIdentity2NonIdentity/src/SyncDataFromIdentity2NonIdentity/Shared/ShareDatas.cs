/*
 * Keeps the two connection strings as static state shared across the process and builds LINQ to
 * SQL data contexts from them. Each factory call returns a new DataNonIdentityDataContext and
 * differs only in which stored string it passes, so the matching property must be set first.
 */
using System;
using System.Data.Linq;

namespace SyncDataFromIdentity2NonIdentity.Shared
{
    public static class ShareDatas
    {
        private static String _ConnectStringIdentity;
        private static String _ConnectStringNonIdentity;
        public static String ConnectStringIdentity
        {
            get { return ShareDatas._ConnectStringIdentity; }
            set { ShareDatas._ConnectStringIdentity = value; }
        }
        public static String ConnectStringNonIdentity
        {
            get { return ShareDatas._ConnectStringNonIdentity; }
            set { ShareDatas._ConnectStringNonIdentity = value; }
        }

        /// <summary>
        /// Each call returns a fresh context on the non-identity string.
        /// </summary>
        public static SyncDataFromIdentity2NonIdentity.LinQDatas.DataNonIdentityDataContext DataNonIdentityDataContext_POS()
        {
            return new LinQDatas.DataNonIdentityDataContext(ShareDatas.ConnectStringNonIdentity);
        }
        /// <summary>
        /// Builds the same context type as above, but on the identity connection string.
        /// </summary>
        public static SyncDataFromIdentity2NonIdentity.LinQDatas.DataNonIdentityDataContext DataNonIdentityDataContext_Server()
        {
            return new LinQDatas.DataNonIdentityDataContext(ShareDatas.ConnectStringIdentity);
        }
    }
}
