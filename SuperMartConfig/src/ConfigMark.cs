/*
 * A WPF popup that edits the configuration row named "Mark". On its first load it fetches that row
 * into the DataContext, then binds the OK button to save it. Saving updates the row when it has an
 * id and inserts it otherwise; OK and Exit both close the popup.
 */
using System.Windows;
using System.Windows.Controls;
using WelviNix;
using Viewer;
using DBMLHelper;
using Utilities.CommandBinding;

namespace SuperMartConfig
{
    /// <summary>
    /// Interaction logic for ConfigMark.xaml
    /// </summary>
    public partial class ConfigMark : System.Windows.Controls.UserControl, IView
    {
        bool isload = false;
        public ConfigMark()
        {
            this.InitializeComponent();
            // Removing the handler before adding it keeps a single Loaded subscription.
            this.Loaded -= new RoutedEventHandler(ConfigMark_Loaded);
            this.Loaded += new RoutedEventHandler(ConfigMark_Loaded);
        }
        private ConfigConstant CurrentConfigMark
        {
            get { return (ConfigConstant)this.DataContext; }
            set 
            {
                // When no "Mark" row is found, a new entity with a default value is bound instead;
                // its id is not set, so WriteConfigMark inserts it.
                if (value == null) value = new ConfigConstant { Name = "Mark", Value = "50000" };
                this.DataContext = value;
            }
        }
        void ConfigMark_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree, so the flag limits
            // the fetch and the command binding to the first time.
            if (isload) return;
            isload = true;
            this.CurrentConfigMark = DataContextHelper.GetGenericEntity<ConfigConstant>(a => a.Name == "Mark");
            this.SetupCommandBinding();
        }
        //Button_Ok
        private void SetupCommandBinding()
        {
            CommandBindingHelper.AssignCondition(this, Button_Ok, (s1, e1) =>
            {
                this.WriteConfigMark();
            },
            (s2, e2) =>
            {
                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e2, true, true);
            });
        }
        private void WriteConfigMark()
        {
            // A positive id means the row already exists, so it is updated by matching that id.
            if (this.CurrentConfigMark.ConfigConstantId > 0)
                DataContextHelper.UpdateGenericEntity(this.CurrentConfigMark, true, a=>a.ConfigConstantId == this.CurrentConfigMark.ConfigConstantId);
            else
                DataContextHelper.InsertGenericEntity(this.CurrentConfigMark);
            ViewManager.ClosePopup(this);
        }
        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            ViewManager.ClosePopup(this);
        }
    }
}
