/*
 * Lets the signed-in user change their password in a popup. On first load it binds the change
 * button to an execute handler and to a can-execute check that enables the button only when all
 * three password boxes are filled. Executing the command checks that the two new entries match. It
 * then looks up the current user's record by the old password, stores the MD5 hash of the new one
 * and reports the outcome. Finally it fades the control out, and once opacity reaches zero the
 * popup is closed through the view manager.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Animation;
using AnimationHelper;
using DBMLHelper;
using MultiLangHelper;
using ThreadHelper;
using Utilities.CommandBinding;
using Viewer;
using VMUserControls;
using RoutedEventArgs = System.Windows.RoutedEventArgs;
using RoutedEventHandler = System.Windows.RoutedEventHandler;
using WelviNix;
using Xceed.Wpf.DataGrid;
using SuperMartConfig;
using SuperMartShared;
using SuperMartShared.SharedData;

namespace SuperMartSecurity
{
    /// <summary>
    /// Interaction logic for LoginChange.xaml
    /// </summary>
    public partial class LoginChange : VMUserControl, IView
    {
        /// <summary>
        /// Set on the first Loaded so the command binding and initial focus are applied once, even
        /// if Loaded is raised again when the control is reloaded.
        /// </summary>
        bool Isload = false;
        public LoginChange()
        {
            InitializeComponent();
            // Removing before adding keeps a single subscription to the handler.
            Loaded -= LoginChange_Loaded;
            Loaded += LoginChange_Loaded;
        } 

        void LoginChange_Loaded(object sender, RoutedEventArgs e)
        {
            if (Isload) return;
            Isload = true;
            Utilities.CommandBinding.CommandBindingHelper.AssignCondition(this, Button_LoginChange, ExecutedCommand_LoginChange, CanExecuteCommand_LoginChange);
            PasswordBox_OldPassword.Focus();
        }

        #region OPACITY OWNERCLASS
        void OpacityChanged(object sender, EventArgs e)
        {
            // Reached at the end of the fade started by CloseForm, when the animated opacity hits
            // zero.
            if (Opacity == 0)
            {
                ViewManager.ClosePopup(this);
            }
        }
        #endregion

        #region COMMAND KEYBINDING
        void CloseForm()
        {
            //trick to hide dialog
            //animation start to end.
            var dd = DependencyPropertyDescriptor.FromProperty(UIElement.OpacityProperty, typeof(Window));
            // The popup is closed in OpacityChanged rather than here, so it stays open until the
            // animation has finished.
            dd.AddValueChanged(this, OpacityChanged);
            AnimationTimeline animate = AnimationHelper.AnimationHelper.GetDoubleAnimation(1, 0, 500, 0);
            BeginAnimation(UIElement.OpacityProperty, animate);
        }

        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            CloseForm();
        }
        #endregion COMMAND KEYBINDING

        #region COMMAND

        public void ExecutedCommand_LoginChange(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            #region GUI PREVALIDATION CHECK
            if (PasswordBox_ReNewPassword.Password != PasswordBox_NewPassword.Password)
            {
                MessageBoxHelper.ShowMessageBox("New Password and Renew Password is not the same");
                return;
            }
            #endregion

            #region HASH PASSWORD
            LoginUserListInfo _info = new LoginUserListInfo();
            string sHash = MD5Hash.getMd5Hash(PasswordBox_OldPassword.Password);
            // A record matches if its stored password equals either the typed old password or its
            // MD5 hash; null means no match.
            _info = DataContextHelper.GetGenericEntity<LoginUserListInfo>(s => s.UserName == SharedData.CurrentUser.UserName && (s.Password == PasswordBox_OldPassword.Password || s.Password == sHash));
            #endregion

            #region RESULT NULL
            if (_info == null)
            {
                MessageBoxHelper.ShowMessageBox("Old Password is not correct");
                return;
            }
            #endregion

            #region UPDATE
            // The re-entered value equals the new one at this point, as checked above.
            _info.Password = MD5Hash.getMd5Hash(PasswordBox_ReNewPassword.Password);
            var result = DataContextHelper.UpdateGenericEntity<LoginUserListInfo>(_info);
            if (result) MessageBoxHelper.ShowMessageBox("Update successful"); else MessageBoxHelper.ShowMessageBox("Update failure");
            // The form closes whether the update succeeded or failed.
            CloseForm();
            #endregion
        }

        public void CanExecuteCommand_LoginChange(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // With the old and new boxes filled but the re-enter box empty, the command stays
            // disabled.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                !string.IsNullOrEmpty(PasswordBox_OldPassword.Password) &&
                !string.IsNullOrEmpty(PasswordBox_NewPassword.Password) &&
                !string.IsNullOrEmpty(PasswordBox_ReNewPassword.Password));
        }
        #endregion COMMAND
    }
}
