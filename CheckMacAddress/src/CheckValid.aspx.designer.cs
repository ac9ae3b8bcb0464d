namespace CheckMacAddress
{
    public partial class CheckValid
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label LabelResult;
    }
}
