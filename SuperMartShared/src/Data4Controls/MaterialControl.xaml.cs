using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SuperMartShared.DatatCache;
using WelviNix;

namespace SuperMartShared.Data4Controls
{
    /// <summary>
    /// Picks a material by code or name from the shared material cache and shows its unit, sell
    /// price and output VAT. The picked material is a copy of the cached row, so a price typed
    /// here belongs to this pick only.
    /// </summary>
    public partial class MaterialControl : UserControl
    {
        /// <summary>
        /// Milliseconds the control waits after a key before filtering its lists; unset or 0
        /// filters at once.
        /// </summary>
        public static Func<int> FMiliSecond2FilterAtComboBox;

        private readonly ComboPair<MaterialInfo> pair;
        private Func<MaterialInfo, bool> _FilterCondition4ItemSource;
        private MaterialInfo current;

        public event SelectionChangedEventHandler SelectionChanged;

        public MaterialControl()
        {
            InitializeComponent();
            Focusable = true;
            Grid_Material.DataContext = null;
            pair = new ComboPair<MaterialInfo>(ComboBox_MaterialCode, ComboBox_MaterialName, "MaterialCode", "MaterialName",
                m => m.MaterialCode, m => m.MaterialNameUnsign, () => FMiliSecond2FilterAtComboBox == null ? 0 : FMiliSecond2FilterAtComboBox());
            pair.SelectionChanged += Pair_SelectionChanged;
            ResetItemSource();
        }

        /// <summary>
        /// Which cached materials the control offers; setting it lists them again.
        /// </summary>
        public Func<MaterialInfo, bool> FilterCondition4ItemSource
        {
            get { return _FilterCondition4ItemSource; }
            set
            {
                _FilterCondition4ItemSource = value;
                ResetItemSource();
            }
        }

        /// <summary>
        /// Lists the materials of the cache again (after the cache or the condition changed).
        /// </summary>
        public void ResetItemSource()
        {
            pair.Items = PickFilter.Materials(DatatCaches.Shared_MaterialInfos, _FilterCondition4ItemSource);
        }

        public MaterialInfo Current_MaterialInfo
        {
            get { return current; }
        }

        /// <summary>
        /// A material is picked.
        /// </summary>
        public bool IsValid
        {
            get { return Current_MaterialInfo != null; }
        }

        public void Clear()
        {
            pair.Clear();
        }

        /// <summary>
        /// Shows the material with the id, or nothing when the control does not offer it.
        /// </summary>
        public void DisplayMaterialWithId(long materialId)
        {
            pair.SelectedItem = pair.Items.FirstOrDefault(m => m.MaterialId == materialId);
        }

        public bool IsReadOnly
        {
            set { pair.IsReadOnly = value; }
        }

        public bool IsReadOnlySellPrice
        {
            set { TextBox_SellPrice.IsReadOnly = value; }
        }

        public bool IsReadOnlyVATOut
        {
            set { TextBox_VATOut.IsReadOnly = value; }
        }

        private void Pair_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            current = PickFilter.Copy(pair.SelectedItem);
            Grid_Material.DataContext = current;
            if (SelectionChanged != null) SelectionChanged(this, e);
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            if (e.OriginalSource == this) ComboBox_MaterialCode.Focus();
        }
    }
}
