/*
 * Composes an SMS and queues it to the output folder instead of sending it directly. Callers fill
 * the recipient box through either SetupData overload; the array overload joins the numbers with
 * SendSMS.ConvertFromArray. On load the control makes the recipient and body boxes required and
 * binds Send and Exit. Send builds SendSMS records from the two boxes and writes them with
 * SendSMS.SaveToOutput.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using Viewer;
using Utilities.Validation;
using Utilities.CommandBinding;
using SMSEngine.SMSData;

namespace SMSEngine
{
    /// <summary>
    /// Interaction logic for SMEditor.xaml
    /// </summary>
    public partial class SMEditor : UserControl, IView
    {
        Validator validate = new Validator();

        public SMEditor()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(SMEditor_Loaded);
        }

        private void SMEditor_Loaded(object sender, RoutedEventArgs e)
        {
            SetupValidator();
            SetupUI();
            SetupCommandBinding();
        }

        /// <summary>
        /// Overwrites any recipient text already in the box rather than appending to it.
        /// </summary>
        public void SetupData(string sTo)
        {
            this.TextBox_To.Text = sTo;
        }

        public void SetupData(string[] sTos)
        {
            this.TextBox_To.Text = SMSEngine.SMSData.SendSMS.ConvertFromArray(sTos);
        }

        #region Validation & UI & Command

        private void SetupValidator()
        {
            validate.AddRequiredValidator<TextBox>(
                this.TextBox_To, this.TextBox_Body
                );
        }

        private void SetupUI()
        {

        }

        private void SetupCommandBinding()
        {
            CommandBindingHelper.AssignCondition(this, Button_Send,
                (object sender, ExecutedRoutedEventArgs e) =>
                {
                    SendSMSToOutput();
                },
                (object sender, CanExecuteRoutedEventArgs e) =>
                {
                    // Send stays disabled until validate.IsValid holds, which needs text in both
                    // the To and Body boxes.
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

        /// <summary>
        /// Messages are only queued here through SaveToOutput. SMSEnginerWithXML.SendSMSMessage
        /// later reads each output file back, sends what is not yet sent and marks it Sent.
        /// </summary>
        private void SendSMSToOutput()
        {
            // CreateNew gets the raw To text, so it decides how many records come back from
            // however the recipients are written there; null or an empty array ends in the no-data
            // notice.
            SendSMS[] sms = SendSMS.CreateNew(this.TextBox_Body.Text, this.TextBox_To.Text);
            if (sms != null && sms.Length > 0)
            {
                if (SendSMS.SaveToOutput(sms))
                {
                    // IsChecked is a nullable bool, so comparing it with true treats an
                    // indeterminate box as unchecked.
                    if (this.CheckBox_CloseAfterSend.IsChecked == true)
                    {
                        // The view closes before the confirmation is shown, so the notice appears
                        // after the editor is gone.
                        ViewManager.CloseView(this);
                    }
                    MessageBoxHelper.ShowMessageBoxInfo("Đã gởi tin nhắn", "Thông báo");                    
                }
                else
                    MessageBoxHelper.ShowMessageBoxInfo("Không gởi được tin nhắn", "Thông báo");                    
            }
            else
            {
                MessageBoxHelper.ShowMessageBoxInfo("Không có dữ liệu để gởi tin nhắn", "Thông báo");
            }
        }
    }
}
