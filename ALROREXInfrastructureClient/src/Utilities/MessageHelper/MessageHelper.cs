using System.Windows;
using ALROREX.Infrastructure.Client.Constants;
using ALROREX.Infrastructure.Interface.Services;

namespace ALROREX.Infrastructure.Client.Utilities.MessageHelper
{
    /// <summary>
    /// The client's messages: dialogs through the module's message helper under the "ALROREX"
    /// caption, and status texts through the status bar operation IC_ModuleController opens at
    /// start (messageInfoOperation; before that, status texts are dropped).
    /// </summary>
    public static class MessageHelper
    {
        private static readonly ALROREX.Infrastructure.Module.Utilities.MessageManager.MessageHelper Helper =
            new ALROREX.Infrastructure.Module.Utilities.MessageManager.MessageHelper("ALROREX");

        public static IMessageOperation messageInfoOperation;

        public static void ShowInfoStatus(string message)
        {
            Helper.ShowInfoStatus(messageInfoOperation, message);
        }

        public static void ShowErrorStatus(string message)
        {
            Helper.ShowErrorStatus(messageInfoOperation, message);
        }

        /// <summary>
        /// Asks whether the edited object is saved before going on: Yes, No or Cancel.
        /// </summary>
        public static MessageBoxResult ShowUnSaveWarning(string objName)
        {
            return Helper.ShowYesNoCancelMessage_Unsave(objName);
        }

        public static void ShowSaveFail(string objName)
        {
            Helper.ShowErrorMessage(string.Format(DialogMessages.Info_SaveFailed, objName));
        }

        public static void ShowMesageSuccess(string message)
        {
            Helper.ShowInfoMessage(message);
        }

        public static void ShowMesageFail(string message)
        {
            Helper.ShowErrorMessage(message);
        }
    }
}
