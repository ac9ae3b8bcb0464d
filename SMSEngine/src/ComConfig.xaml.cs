/*
 * Lets the user pick a COM port and baud rate and save them. When the control loads, it adds
 * required-field checks, binds the Save and Exit buttons, fills the port and baud lists, and loads
 * the saved setting into Grid_Detail's DataContext. The XAML bindings edit that same ComInfoConfig
 * object, so Save passes it straight to ComInfoConfig.SaveComSetting, which also replaces the
 * shared ComSetting.comm connection.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using Viewer;
using Utilities.Validation;
using Utilities.CommandBinding;

namespace SMSEngine
{
    /// <summary>
    /// Interaction logic for ComConfig.xaml
    /// </summary>
    public partial class ComConfig : UserControl, IView
    {
        Validator validate = new Validator();

        public ComConfig()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ComConfig_Loaded);
        }

        private void ComConfig_Loaded(object sender, RoutedEventArgs e)
        {
            SetupValidator();
            SetupUI();
            SetupCommandBinding();
            InitData();
        }

        #region Data

        /// <summary>
        /// Grid_Detail's DataContext is the only place the edited config lives, and the cast
        /// expects nothing else to be assigned to that DataContext.
        /// </summary>
        private ComInfoConfig Config
        {
            get { return (ComInfoConfig)Grid_Detail.DataContext; }
            set { Grid_Detail.DataContext = value; }
        }

        private void InitData()
        {
            this.ComboBox_ComPort.ItemsSource = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            this.ComboBox_BaudRate.ItemsSource = new int[] { 9600, 19200, 38400, 57600, 115200 };

            // LoadComSetting also builds ComSetting.comm when the file was read. When it returns
            // null, the defaults of port 4 at 9600 are shown, and they are not written to disk
            // until Save succeeds.
            this.Config = ComInfoConfig.LoadComSetting();
            if (this.Config == null)
                this.Config = new ComInfoConfig()
                {
                    ComPort = 4,
                    BaudRate = 9600
                };
        }
        #endregion
        #region Validation & UI & Command

        private void SetupValidator()
        {
            validate.AddRequiredValidator<ComboBox>(
                this.ComboBox_BaudRate, this.ComboBox_ComPort
                );
        }

        private void SetupUI()
        {

        }

        private void SetupCommandBinding()
        {
            CommandBindingHelper.AssignCondition(this, Button_Save,
                (object sender, ExecutedRoutedEventArgs e) =>
                {
                    SaveComConfig();
                },
                (object sender, CanExecuteRoutedEventArgs e) =>
                {
                    // Save is enabled through validate.IsValid, so both combo boxes must have a
                    // value before it can run.
                    CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.validate.IsValid);
                });

            CommandBindingHelper.AssignCondition(this, Button_Exit,
                (object sender, ExecutedRoutedEventArgs e) =>
                {
                    ViewManager.CloseView(this);
                },
                (object sender, CanExecuteRoutedEventArgs e) =>
                {
                    CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true);
                });
        }
        #endregion

        private void SaveComConfig()
        {
            // The view closes only if SaveComSetting reports success; otherwise it stays open with
            // the entered values and shows an error notice.
            if (ComInfoConfig.SaveComSetting(this.Config))
                ViewManager.CloseView(this);
            else
                MessageBoxHelper.ShowMessageBoxInfo("Lỗi lưu cấu hình COM Port", "Thông báo");
        }
    }
}
