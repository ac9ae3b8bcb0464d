/*
 * Holds the edit-time validation settings for one data grid column as four plain get/set
 * properties. The class only stores these values and checks nothing itself.
 */
namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// 编辑时验证器的配置结构体.
    /// </summary>
    public class ValidatorConfig
    {
        /// <summary>
        /// 是否必须.
        /// </summary>
        bool isRequired = false;
        /// <summary>
        /// 是否必须
        /// </summary>
        public bool IsRequired
        {
            get { return isRequired; }
            set { isRequired = value; }
        }

        /// <summary>
        /// Defaults to false, so a new config asks for no e-mail check unless the caller sets this.
        /// </summary>
        bool isEmailFormat = false;
        /// <summary>
        /// 是否符合EMAIL格式.
        /// </summary>
        public bool IsEmailFormat
        {
            get { return isEmailFormat; }
            set { isEmailFormat = value; }
        }

        /// <summary>
        /// Stored as object, so the class fixes no type for the bound, and comparing it with
        /// entered text is left to whatever reads this config.
        /// </summary>
        object fromValue = null;
        /// <summary>
        /// TextBox允许输入的最小值, null表示不判断.
        /// </summary>
        public object FromValue
        {
            get { return fromValue; }
            set { fromValue = value; }
        }

        /// <summary>
        /// Defaults to null like FromValue, so a new config sets neither bound.
        /// </summary>
        object toValue = null;
        /// <summary>
        /// TextBox允许输入的最大值, null表示不判断.
        /// </summary>
        public object ToValue
        {
            get { return toValue; }
            set { toValue = value; }
        }

    }
}
