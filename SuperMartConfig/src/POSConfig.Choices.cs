/*
 * Builds two fixed lists of choices for point-of-sale settings, each entry pairing an enum value
 * stored as an int with display text. Each class fills its static list on the first read of
 * Intances and reuses that list on every later read, so the entries, their order and their text
 * are set once per process.
 */
using XMLDataSerializer;
using System.Collections.Generic;

namespace SuperMartConfig
{
    public class POSConfigRouteInfo
    {
        /// <summary>
        /// Stays null until the first read of Intances builds it; it is kept for the rest of the
        /// process.
        /// </summary>
        private static List<POSConfigRouteInfo> _Intances;
        private int _Value;
        private string _Description;
        private string _SubDescription;
        public int Value { get { return this._Value; } set { this._Value = value; } }
        public string Description { get { return this._Description; } set { this._Description = value; } }
        public string SubDescription { get { return this._SubDescription; } set { this._SubDescription = value; } }
        /// <summary>
        /// Each read returns a new array from ToArray, so callers cannot add or drop entries, but
        /// the entry objects are shared: setting Value or Description on one changes what later
        /// reads return.
        /// </summary>
        public static POSConfigRouteInfo[] Intances
        {
            get
            {
                if (_Intances == null)
                {
                    _Intances = new List<POSConfigRouteInfo>();
                    // Entries come out in the order added here, so index 0 is the first route;
                    // Value holds the enum cast to int.
                    _Intances.Add(new POSConfigRouteInfo() { Value = (int)POSConfigRoute.Quantity_Material_List_NoChangePrice, Description = "Xuống lưới ngay khi nhập hàng", SubDescription = "Nếu số lượng khác 1 thì nhấn F2 để nhập số lượng rồi mới nhập hàng. Chỉ sửa được số lượng." });
                    _Intances.Add(new POSConfigRouteInfo() { Value = (int)POSConfigRoute.Quantity_Material_List_CanChangePriceInSomeCaseThenList, Description = "Xuống lưới ngay khi nhập hàng. Có thể sửa giá.", SubDescription = "Nếu số lượng khác 1 thì nhấn F2 để nhập số lượng rồi mới nhập hàng. Chỉ sửa được số lượng." });
                    _Intances.Add(new POSConfigRouteInfo() { Value = (int)POSConfigRoute.Material_Price_Quantity_List, Description = "Nhập hàng, nhập giá, nhập số lượng", SubDescription = "Có thể sửa giá lẫn số lượng" });
                }
                return _Intances.ToArray();
            }
        }
    }
    /// <summary>
    /// Same lazy pattern as POSConfigRouteInfo, with two entries and no SubDescription.
    /// </summary>
    public class POSConfigFocusWhenBeginEdit_EnterInfo
    {
        private static List<POSConfigFocusWhenBeginEdit_EnterInfo> _Intances;
        private int _Value;
        private string _Description;

        public int Value { get { return this._Value; } set { this._Value = value; } }
        public string Description { get { return this._Description; } set { this._Description = value; } }

        public static POSConfigFocusWhenBeginEdit_EnterInfo[] Intances
        {
            get
            {
                if (_Intances == null)
                {
                    _Intances = new List<POSConfigFocusWhenBeginEdit_EnterInfo>();
                    // Quantity is added before Price, so it is index 0 of the returned array.
                    _Intances.Add(new POSConfigFocusWhenBeginEdit_EnterInfo() { Value = (int)POSConfigFocusWhenBeginEdit_Enter.Quantity, Description = "Focus tới số lượng" });
                    _Intances.Add(new POSConfigFocusWhenBeginEdit_EnterInfo() { Value = (int)POSConfigFocusWhenBeginEdit_Enter.Price, Description = "Focus tới giá" });
                }
                return _Intances.ToArray();
            }
        }
    }
}
