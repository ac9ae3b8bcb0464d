/*
 * Holds the settings for a delete confirmation dialog and shows it. Show first raises
 * ShowMessageBox with a copy of the settings that handlers may change, then displays a standard
 * message box with the handler-edited values when any handler is attached, otherwise the
 * instance's own, and stores the answer in Result.
 */
using System;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class DeleteMessageBoxInfo
    {
        /// <summary>
        /// Static defaults read by the constructor; changing them affects only instances created
        /// afterwards.
        /// </summary>
        public static string _MessageBoxText = "Delete this Item";
        public static string _Caption = "Delete Action";
        public static MessageBoxButton _MessageBoxButton = MessageBoxButton.YesNo;
        public static MessageBoxImage _Icon = MessageBoxImage.Question;
        public static MessageBoxResult _DefaultResult = MessageBoxResult.No;

        /// <summary>
        /// DefaultResult is not assigned here, so it starts as MessageBoxResult.None unless set by
        /// the caller.
        /// </summary>
        public DeleteMessageBoxInfo()
        {
            MessageBoxText = DeleteMessageBoxInfo._MessageBoxText;
            MessageBoxButton = MessageBoxButton.YesNo;
            Caption = DeleteMessageBoxInfo._Caption;
            Icon = DeleteMessageBoxInfo._Icon;
        }

        /// <summary>
        /// When set, this callback builds the text from Data and takes precedence over both
        /// MessageBoxText and any text a handler put into the event args.
        /// </summary>
        public Func<object, string> CreateMessageBoxText { get; set; }

        public String MessageBoxText { get; set; }

        public String Caption { get; set; }

        public MessageBoxButton MessageBoxButton { get; set; }

        public MessageBoxImage Icon { get; set; }

        public MessageBoxResult DefaultResult { get; set; }

        /// <summary>
        /// Holds MessageBoxResult.None until Show has run.
        /// </summary>
        public MessageBoxResult Result { get; private set; }

        public object Data { get; set; }

        public EventHandler<DeleteShowMessageBoxEventArgs> ShowMessageBox;

        public MessageBoxResult Show()
        {
            // Raise the event
            OnShowMessageBox();

            // return the user feedback
            return Result;
        }

        private void OnShowMessageBox()
        {
            bool bContinue = false;
            DeleteShowMessageBoxEventArgs e = null;
            if (ShowMessageBox != null) 
            {
                e = new DeleteShowMessageBoxEventArgs(Data)
                {
                    MessageBoxText = MessageBoxText,
                    Caption = Caption,
                    MessageBoxButton = MessageBoxButton,
                    Icon = Icon,
                    DefaultResult = DefaultResult,
                };
                ShowMessageBox(this, e);
            }
            if (!bContinue)
            {
                String messageBoxText = String.Empty;
                if (CreateMessageBoxText != null)
                {
                    // Fires in debug builds when a handler changed the text, since the callback's
                    // result replaces that change.
                    System.Diagnostics.Debug.Assert(e == null || !Equals(e.MessageBoxText, MessageBoxText), "Warning: MessageBoxText will be Overrided!");
                    messageBoxText = CreateMessageBoxText(Data);
                }
                else messageBoxText = e == null ? MessageBoxText : e.MessageBoxText;

                String caption = e == null ? Caption : e.Caption;
                MessageBoxButton messageBoxButton = e == null ? MessageBoxButton : e.MessageBoxButton;
                MessageBoxImage icon = e == null ? Icon : e.Icon;
                MessageBoxResult defaultResult = e == null ? DefaultResult : e.DefaultResult;
                Result = MessageBox.Show(messageBoxText, caption, messageBoxButton, icon, defaultResult);
            }
        }
    }
}
