/*
 * Holds ACL tooltip texts; ToolTip_PleaseChoseOnList("a user") returns "Please choose a user
 * first".
 */
namespace ALROREX.Infrastructure.Client.Utilities.Constants
{
    public static class ACLConstant
    {
        public static string ToolTip_PleaseChoseOnList(string sNoun)
        {
            return string.Format("Please choose {0} first", sNoun);
        }
        public const string ToolTip_EditOnAnother = "You are editing on another area";



    }
}
