using System.Windows;
using CheckMacAddress;

namespace CheckMAC_WPF
{
    /// <summary>
    /// The licence check of the WPF main windows: asks the check page (CheckMAC.Checker.CheckUrl)
    /// about this machine and acts on its answer.
    /// </summary>
    public static class Checker
    {
        #region Methods

        /// <summary>
        /// The machine is named by its host name followed by the company details
        /// ("name-address-phone-taxcode"), so the page's list shows whose machine it is. OK or no
        /// answer lets the program go on; Message and Warning are shown over owner; Stop is shown
        /// and then shuts application down. Returns the key of the answer, empty for OK.
        /// </summary>
        public static string Check(Application application, Window owner, string companyInfo, string hostname)
        {
            string code = string.IsNullOrEmpty(companyInfo) ? hostname : hostname + "-" + companyInfo;
            if (string.IsNullOrEmpty(code))
                return string.Empty;

            string sMsg;
            string key = CheckMAC.Checker.Ask(code, out sMsg);
            MessageBoxImage icon = MessageBoxImage.Information;
            switch (key)
            {
                case "":
                case KeyToUser.OK:
                    return string.Empty;
                case KeyToUser.Stop:
                    icon = MessageBoxImage.Stop;
                    break;
                case KeyToUser.Warning:
                    icon = MessageBoxImage.Warning;
                    break;
                case KeyToUser.Mesage:
                    break;
            }

            MessageBox.Show(owner, sMsg, "ZenriLio", MessageBoxButton.OK, icon);
            if (key == KeyToUser.Stop)
                application.Shutdown();
            return key;
        }

        #endregion
    }
}
