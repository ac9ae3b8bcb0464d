using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using SuperMartShared.DatatCache;
using WelviNix;

namespace SuperMartShared.Data4Controls
{
    /// <summary>
    /// Picks a member customer by card code or name. The customers are read from the database
    /// when the control is made, so a customer added meanwhile is offered by the next screen.
    /// </summary>
    public partial class CusFriendlyControl : UserControl
    {
        private readonly ComboPair<CusFriendlyInfo> pair;

        public CusFriendlyControl()
        {
            InitializeComponent();
            Focusable = true;
            pair = new ComboPair<CusFriendlyInfo>(ComboBox_CusFriendlyCode, ComboBox_CusFriendlyName, "CusFriendlyCode", "CusFriendlyName",
                c => c.CusFriendlyCode, c => c.CusFriendlyNameUnsign,
                () => MaterialControl.FMiliSecond2FilterAtComboBox == null ? 0 : MaterialControl.FMiliSecond2FilterAtComboBox());
            if (!DesignerProperties.GetIsInDesignMode(this))
                pair.Items = new DataCache<CusFriendlyInfo>(DataContextHelper.GetGenericEntities<CusFriendlyInfo>).Items;
        }

        public CusFriendlyInfo Current_CusFriendlyInfo
        {
            get { return pair.SelectedItem; }
        }

        public CusFriendlyInfo SelectedItem
        {
            get { return pair.SelectedItem; }
        }

        /// <summary>
        /// A customer is picked.
        /// </summary>
        public bool IsValid
        {
            get { return pair.SelectedItem != null; }
        }

        public void Clear()
        {
            pair.Clear();
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            if (e.OriginalSource == this) ComboBox_CusFriendlyCode.Focus();
        }
    }
}
