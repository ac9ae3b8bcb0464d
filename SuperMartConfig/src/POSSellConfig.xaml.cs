/*
 * Code-behind for a popup that edits the sell-time quantity settings in Config.Instance. The first
 * Loaded copies the current values into a check box and a text box and binds the OK command. OK
 * writes those values back and closes; Exit closes without writing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VMUserControls;
using Viewer;

namespace SuperMartConfig
{
    /// <summary>
    /// Interaction logic for POSSellConfig.xaml
    /// </summary>
    public partial class PosSellConfig : VMUserControl, IView
    {

        #region Loaded
        /// <summary>
        /// Set on the first Loaded, so later Loaded events do not reset the controls to the stored
        /// values over the user's edits.
        /// </summary>
        bool isload = false;
        public PosSellConfig()
        {
            InitializeComponent();
            this.Loaded -= new RoutedEventHandler(CounterConfig_Loaded);
            this.Loaded += new RoutedEventHandler(CounterConfig_Loaded);
        }
        void CounterConfig_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;

            CheckBox_AllowTypeQuanlity.IsChecked = Config.Instance.AllowTypeQuanlityWhenSell;
            TextBox_QuanltyDefault.Text = Config.Instance.QuanlityDefaultWhenSell.ToString();
            //
            SetupCommandBinding();
        }
        #endregion Loaded

        #region ComandBinding
        void SetupCommandBinding()
        {
            Utilities.CommandBinding.CommandBindingHelper.AssignCondition(this, Button_OK
                , ExecutedCommand_Ok, CanExecuteCommand_Ok);
        }
        #region ExecutedCommand_Ok
        void ExecutedCommand_Ok(object sender, ExecutedRoutedEventArgs e)
        {
            // Writing and closing both happen inside WriteConfigCounter.
            WriteConfigCounter();
        }
        #endregion ExecutedCommand_Ok
        #region CanExecuteCommand_Ok
        void CanExecuteCommand_Ok(object sender, CanExecuteRoutedEventArgs e)
        {
            Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true);
        }
        #endregion CanExecuteCommand_Ok

        #region WriteConfigCounter
        void WriteConfigCounter()
        {

            Config.Instance.AllowTypeQuanlityWhenSell = CheckBox_AllowTypeQuanlity.IsChecked;
            int idefault;
            // Text that does not parse as an int keeps the previous default quantity: " 5 " stores
            // 5, while "5.5" stores nothing.
            if (int.TryParse(TextBox_QuanltyDefault.Text.Trim(), out idefault)) Config.Instance.QuanlityDefaultWhenSell = idefault;

            ViewManager.ClosePopup(this);
        }
        #endregion WriteConfigCounter

        /// <summary>
        /// Closes without calling WriteConfigCounter, so the edited controls are discarded.
        /// </summary>
        void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            ViewManager.ClosePopup(this);
        }
        //

        #endregion ComandBinding



    }
}
