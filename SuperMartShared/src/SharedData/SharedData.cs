using System;
using System.Data;
using DBMLHelper;
using SuperMartShared.Constants;
using WelviNix;
using WelviNix.Data;

namespace SuperMartShared.SharedData
{
    /// <summary>
    /// Values the whole program shares once the main window has loaded and the user has logged
    /// in: the company, the user, the counter and area of this machine, the default voucher type
    /// and the default (retail) customer.
    /// </summary>
    public static class SharedData
    {
        #region Current values
        public static CompanyInfo CurrentCompany { get; set; }

        public static LoginUserListInfo CurrentUser { get; set; }

        public static CounterInfo CurrentCounter { get; set; }

        public static BranchInfo CurrentBranch { get; set; }

        public static IOTypeInfo CurrentIOType { get; set; }

        public static SupplierInfo CurrentSupplier { get; set; }
        #endregion Current values

        /// <summary>
        /// The page the touch menu of the till last showed.
        /// </summary>
        public static class PagingInfo
        {
            public static int CurrentPageIndex { get; set; }
        }

        /// <summary>
        /// Rights and stock checks the voucher screens make before a change.
        /// </summary>
        public static class CheckRegular
        {
            /// <summary>
            /// A voucher may be changed by the user who made it, or by a user with the full-power
            /// rule. With nobody logged in nothing may be changed.
            /// </summary>
            public static bool CheckPowerUser(long userId)
            {
                LoginUserListInfo user = CurrentUser;
                if (user == null) return false;
                return user.LoginId == userId || user.RuleId == RuleUserHelper.RuleUser_FullPower.RuleId;
            }

            /// <summary>
            /// Quantity of the material on hand in the stock at the date, as dbo.proc_GetQuantityInventory
            /// computes it; a stock with no figure gives 0.
            /// </summary>
            public static double GetQuantityInStock(string materialCode, DateTime date, long stockId)
            {
                using (SuperMartProcDataContext db = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                {
                    db.Connection.Open();
                    using (IDbCommand cmd = db.Connection.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "dbo.proc_GetQuantityInventory";
                        AddParameter(cmd, "@materialcode", materialCode);
                        AddParameter(cmd, "@date", date);
                        AddParameter(cmd, "@stockId", stockId);
                        object value = cmd.ExecuteScalar();
                        return (value == null || value == DBNull.Value) ? 0 : Convert.ToDouble(value);
                    }
                }
            }

            private static void AddParameter(IDbCommand cmd, string name, object value)
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = name;
                p.Value = value ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
        }
    }
}
