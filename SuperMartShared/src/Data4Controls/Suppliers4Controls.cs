using System;
using System.Windows.Controls;
using SuperMartShared.DatatCache;
using WelviNix;

namespace SuperMartShared.Data4Controls
{
    /// <summary>
    /// Turns a screen's own code and name combo boxes into a partner picker over the shared
    /// partner cache, offering the partners the condition lets through.
    /// </summary>
    public class Suppliers4Controls
    {
        private readonly ComboPair<SupplierInfo> pair;

        public Suppliers4Controls(ComboBox comboBoxCode, ComboBox comboBoxName, Func<SupplierInfo, bool> condition)
        {
            pair = new ComboPair<SupplierInfo>(comboBoxCode, comboBoxName, "SupplierCode", "SupplierName",
                s => s.SupplierCode, s => s.SupplierNameUnsign,
                () => MaterialControl.FMiliSecond2FilterAtComboBox == null ? 0 : MaterialControl.FMiliSecond2FilterAtComboBox());
            pair.Items = PickFilter.Suppliers(DatatCaches.Shared_SupplierInfos, null, condition);
        }
    }
}
