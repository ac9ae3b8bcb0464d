/*
 * Holds message format strings whose {0} takes the item name; for example,
 * string.Format(Warning_Delete, "order") gives "Are you sure to delete order?".
 */
namespace ALROREX.Infrastructure.Module.Constants
{
    /// <summary>
    /// Store all the warning and info texts
    /// </summary>
    public class DialogMessages
    {
        /// <summary>
        /// Constants are compiled into their callers, so edited text reaches them only after the
        /// callers are rebuilt.
        /// </summary>
        public const string Warning_Delete = "Are you sure to delete {0}?";
        public const string Warning_CloseView = "This {0} is edited and unsaved. Do you want to close?";

        public const string Warning_UnSaved = "You are editing a {0}, do you want to save ?";

        public const string Info_DeleteSuccess = "{0} deleted successfully!";
        public const string Info_DeleteFailed = "{0} deleted failed!";

        public const string Info_SaveSuccess = "{0} saved successfully!";
        public const string Info_SaveFailed = "{0} saved failed!";
    }
}
