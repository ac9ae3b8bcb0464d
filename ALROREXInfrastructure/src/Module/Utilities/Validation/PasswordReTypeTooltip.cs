using System.Windows.Controls;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    /// <summary>
    /// 重複輸入密碼驗證
    /// </summary>
    /// <example>
    /// PasswordReTypeTooltip objValidPWD = null;
    /// objValidPWD = new PasswordReTypeTooltip(this.PasswordBox_UserPassword, this.PasswordBox_UserPasswordConfirm, "Password is not the same");
    /// </example>
    public class PasswordReTypeTooltip
    {
        private PasswordBox _pwb1;
        private PasswordBox _pwb2;
        private string _sToolTip;
        /// <summary>
        /// Null until the first comparison; the IsValid getter compares on demand so it never reads
        /// an empty value.
        /// </summary>
        private bool? _IsValid = null;

        /// <summary>
        /// 重複輸入密碼驗證
        /// </summary>
        /// <param name="pwb1">Control: Inputed password PasswordBox 1</param>
        /// <param name="pwb2">Control: Inputed password PasswordBox 2</param>
        /// <param name="sToolTip">Property: ToolTip of Control(pwb2) when the two passwords are not the same</param>
        public PasswordReTypeTooltip(PasswordBox pwb1, PasswordBox pwb2,string sToolTip)
        {
            this._pwb1 = pwb1;
            this._pwb2 = pwb2;
            this._sToolTip = sToolTip;

            // Both boxes share one handler, so typing in either box re-runs the comparison.
            pwb1.PasswordChanged += new RoutedEventHandler(pwb_PasswordChanged);
            pwb2.PasswordChanged += new RoutedEventHandler(pwb_PasswordChanged);
        }

        /// <summary>
        /// Property of Is the two passwords are the same.<br/>
        /// Access: get/internal
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Lazy first check: no PasswordChanged event may have fired yet.
                if (!this._IsValid.HasValue)
                {
                    this.ReCompare();
                }
                return this._IsValid.Value;
            }
            internal set
            {
                this._IsValid = value;
                // The tooltip appears only on the second box and is cleared as soon as the
                // passwords match again.
                if ((bool)this._IsValid == false
                    && this._pwb2 != null)
                {
                    this._pwb2.ToolTip = this._sToolTip;
                }
                else
                {
                    this._pwb2.ToolTip = null;
                }
            }
        }

        #region sub functions

        private void pwb_PasswordChanged(object sender, RoutedEventArgs e)
        {
            this.ReCompare();
        }
        private void ReCompare()
        {
            // A missing box first marks the entries as not matching, and the comparison below
            // still runs.
            if (this._pwb1 == null || this._pwb2 == null)
            {
                this.IsValid = false;
            }
            this.IsValid = (this._pwb1.Password == this._pwb2.Password);
        }

        #endregion
    }
}
