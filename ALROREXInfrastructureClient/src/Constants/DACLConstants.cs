/*
 * Groups constant values: default permission flags for fields and tables, every one set to true,
 * and dialog message templates whose {0} placeholder is filled with string.Format.
 */
namespace ALROREX.Infrastructure.Client.Constants
{
    public class DACLConstants
    {
        public const bool Field_CanGet_Default = true;
        public const bool Field_CanSet_Default = true;
        public const bool Table_CanCreate_Default = true;
        public const bool Table_CanDelete_Default = true;
        public const bool Table_CanRead_Default = true;
        public const bool Table_CanUpdate_Default = true;
    }

    public class DialogMessages
    {
        /// <summary>
        /// Each template takes one argument; for example string.Format(Warning_Delete, "user")
        /// gives "Are you sure to delete user?".
        /// </summary>
        public const string Warning_Delete  = "Are you sure to delete {0}?";
        public const string Warning_Save    = "Are you sure to save {0}?";
        public const string Warning_UnSaved = "This {0} is edited and unsaved. Do you want to save?";

        public const string Info_DeleteSuccess = "{0} deleted successfully!";
        public const string Info_DeleteFailed  = "{0} deleted failed!";
        public const string Info_SaveSuccess   = "{0} saved successfully!";
        public const string Info_SaveFailed    = "{0} saved failed!";
    }
}
