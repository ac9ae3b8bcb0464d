using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SuperMartShared.DatatCache;
using WelviNix;

namespace SuperMartShared.Data4Controls
{
    /// <summary>
    /// Picks a partner (supplier or customer) by code or name from the shared partner cache,
    /// limited to the partner types the screen sets.
    /// </summary>
    public partial class SupplierControl : UserControl
    {
        private readonly ComboPair<SupplierInfo> pair;
        private long[] supplierTypes;
        private Func<SupplierInfo, bool> _FilterCondition4ItemSource;

        public event SelectionChangedEventHandler SelectionChanged;

        public SupplierControl()
        {
            InitializeComponent();
            Focusable = true;
            pair = new ComboPair<SupplierInfo>(ComboBox_SupplierCode, ComboBox_SupplierName, "SupplierCode", "SupplierName",
                s => s.SupplierCode, s => s.SupplierNameUnsign,
                () => MaterialControl.FMiliSecond2FilterAtComboBox == null ? 0 : MaterialControl.FMiliSecond2FilterAtComboBox());
            pair.SelectionChanged += (s, e) => { if (SelectionChanged != null) SelectionChanged(this, e); };
            ResetItemSource();
        }

        /// <summary>
        /// Offers only partners of these types; none given offers every type.
        /// </summary>
        public void SetSupplierTypes(params long[] typeIds)
        {
            supplierTypes = typeIds;
            ResetItemSource();
        }

        /// <summary>
        /// A further condition on the partners offered; setting it lists them again.
        /// </summary>
        public Func<SupplierInfo, bool> FilterCondition4ItemSource
        {
            get { return _FilterCondition4ItemSource; }
            set
            {
                _FilterCondition4ItemSource = value;
                ResetItemSource();
            }
        }

        public void ResetItemSource()
        {
            pair.Items = PickFilter.Suppliers(DatatCaches.Shared_SupplierInfos, supplierTypes, _FilterCondition4ItemSource);
        }

        /// <summary>
        /// Picks the partner when just one is on offer; <paramref name="isReadOnly"/> then also locks the choice.
        /// </summary>
        public void SelectFirstItemIfJust1Item(bool isReadOnly)
        {
            if (pair.Items.Count() != 1) return;
            pair.SelectedItem = pair.Items.First();
            if (isReadOnly) pair.IsReadOnly = true;
        }

        public SupplierInfo Current_SupplierInfo
        {
            get { return pair.SelectedItem; }
        }

        public SupplierInfo SelectedItem
        {
            get { return pair.SelectedItem; }
        }

        public void Clear()
        {
            pair.Clear();
        }

        public bool IsReadOnly
        {
            set { pair.IsReadOnly = value; }
        }

        public string SupplierCodeTitle
        {
            get { return TextBlock_SupplierCode.Text; }
            set { TextBlock_SupplierCode.Text = value; }
        }

        public string SupplierNameTitle
        {
            get { return TextBlock_SupplierName.Text; }
            set { TextBlock_SupplierName.Text = value; }
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            if (e.OriginalSource == this) ComboBox_SupplierCode.Focus();
        }
    }
}
