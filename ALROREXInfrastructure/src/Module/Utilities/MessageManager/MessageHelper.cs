/*
 * Wraps WPF MessageBox calls so that dialogs share a caption chosen at construction, and forwards
 * status-bar text to an IMessageOperation. Most dialog methods return the user's MessageBoxResult.
 */
using System;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.MessageManager
{
    public class MessageHelper
    {
        private String MessageCaptionDefault = "ALROREX";

        public MessageHelper(String CaptionDefault)
        {
            // A null or empty caption falls back to "ALROREX".
            MessageCaptionDefault = String.IsNullOrEmpty(CaptionDefault) ? "ALROREX" : CaptionDefault;
        }

        public void ShowErrorMessage(String message)
        {
            // Hand shows the stop/error icon; ShowInfoMessage uses the same OK button with the
            // Asterisk information icon.
            MessageBox.Show(message, MessageCaptionDefault, MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        public MessageBoxResult ShowOKCancelMessage(String message)
        {
            return MessageBox.Show(message, MessageCaptionDefault, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
        }

        public MessageBoxResult ShowYesNoMessage(String message)
        {
            return MessageBox.Show(message, MessageCaptionDefault, MessageBoxButton.YesNo, MessageBoxImage.Question);
        }

        public MessageBoxResult ShowYesNoCancelMessage(String message)
        {
            return MessageBox.Show(message, MessageCaptionDefault, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
        }

        /// <summary>
        /// Uses the instance caption and offers Cancel, unlike ShowUnSaveWarning, which builds the
        /// same text but uses a fixed "Confirm" caption and Yes/No only.
        /// </summary>
        public MessageBoxResult ShowYesNoCancelMessage_Unsave(String objName)
        {
            return MessageBox.Show(
                String.Format("You are editing a {0}, do you want to save ?", objName),
                MessageCaptionDefault,
                MessageBoxButton.YesNoCancel,
                MessageBoxImage.Question);
        }

        public void ShowInfoMessage(String message)
        {
            MessageBox.Show(message, MessageCaptionDefault, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        public MessageBoxResult ShowUnSaveWarning(String message)
        {
            return MessageBox.Show(
                String.Format("You are editing a {0}, do you want to save ?", message),
                "Confirm",
                MessageBoxButton.YesNo,
                MessageBoxImage.Question
                );

        }

        /// <summary>
        /// The argument fills the {0} slot, e.g. "order" gives "This order is edited and unsaved.
        /// Do you want to close?".
        /// </summary>
        public MessageBoxResult ShowCloseViewWarning(String message)
        {
            return MessageBox.Show(
                String.Format("This {0} is edited and unsaved. Do you want to close?", message),
                "Confirm",
                MessageBoxButton.YesNo,
                MessageBoxImage.Question
                );
        }

        #region Show in StatusBar
        /// <summary>
        /// A null operation is ignored silently, and no message box appears.
        /// </summary>
        public void ShowInfoStatus(Interface.Services.IMessageOperation messageInfoOperation, String message)
        {
            if (messageInfoOperation != null)
                messageInfoOperation.Text = message;
        }

        /// <summary>
        /// Behaves the same as ShowInfoStatus: it only assigns Text and applies no error styling.
        /// </summary>
        public void ShowErrorStatus(Interface.Services.IMessageOperation messageInfoOperation, String message)
        {
            if (messageInfoOperation != null)
                messageInfoOperation.Text = message;
        }
        #endregion    
    }
}
