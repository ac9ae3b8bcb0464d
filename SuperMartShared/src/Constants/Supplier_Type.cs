using System.Linq;
using DBMLHelper;
using WelviNix;

namespace SuperMartShared.Constants
{
    /// <summary>
    /// The partner types of dbo.SupplierType: suppliers (1), customers (2) and partners that are
    /// both (3). Debt vouchers and the lock-debt procedures use the same numbers.
    /// </summary>
    public static class Supplier_Type
    {
        public static SupplierTypeInfo Supplier = new SupplierTypeInfo { TypeId = 1 };
        public static SupplierTypeInfo Customer = new SupplierTypeInfo { TypeId = 2 };
        public static SupplierTypeInfo Cus_Sup = new SupplierTypeInfo { TypeId = 3 };

        /// <summary>
        /// Reloads the three types from the database; a type missing there keeps its id.
        /// </summary>
        public static void SyncData()
        {
            SupplierTypeInfo[] types = DataContextHelper.GetGenericEntities<SupplierTypeInfo>();
            Supplier = types.FirstOrDefault(t => t.TypeId == Supplier.TypeId) ?? Supplier;
            Customer = types.FirstOrDefault(t => t.TypeId == Customer.TypeId) ?? Customer;
            Cus_Sup = types.FirstOrDefault(t => t.TypeId == Cus_Sup.TypeId) ?? Cus_Sup;
        }
    }
}
