/*
 * Pairs each client command identifier with the caption shown for it. CommandNames holds the keys
 * used to look commands up in a work item's Commands collection, for example "c_ALROREX_Logout" in
 * the logout callback. CommandTexts holds the display text for the same seven entries. Both derive
 * from interface-level constant classes, so inherited constants are reachable through these types
 * as well.
 */
namespace ALROREX.Infrastructure.Client.Constants
{
    public class CommandNames : ALROREX.Infrastructure.Interface.Constants.CommandNames
    {
        public const string Login = "c_ALROREX_Login";
        public const string Logout = "c_ALROREX_Logout";
        public const string DACLManagement = "c_ALROREX_DACLManagement";
        public const string ACL_Permission = "c_ALROREX_ACL_Permission";
        public const string ACL_RoleManagement = "c_ALROREX_ACL_RoleManagement";
        public const string ACL_UserManagement = "c_ALROREX_ACL_UserManagement";
        public const string ACL_ChangePassword = "c_ALROREX_ACL_ChangePassword";
    }
    public class CommandTexts : ALROREX.Infrastructure.Interface.Constants.CommandTexts
    {
        public const string Login = "Login";
        public const string Logout = "Logout";
        public const string DACLManagement = "Database Access Management";
        public const string ACL_Permission = "ACL Permission";
        public const string ACL_RoleManagement = "Roles Management";
        public const string ACL_UserManagement = "Users Management";
        public const string ACL_ChangePassword = "Change Password";
    }
}
