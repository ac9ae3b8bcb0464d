using System.Linq;
using DBMLHelper;
using WelviNix;

namespace SuperMartShared.Constants
{
    /// <summary>
    /// The full-power rule (the owner's), read from dbo.RuleUser at startup.
    /// </summary>
    public static class RuleUserHelper
    {
        private static RuleUserInfo _RuleUser_FullPower = new RuleUserInfo { RuleId = (int)Enum_UserRole.Boss };

        public static RuleUserInfo RuleUser_FullPower
        {
            get { return _RuleUser_FullPower; }
        }

        /// <summary>
        /// Reloads the rule from the database; when the table has no such row the rule keeps its
        /// id and no name.
        /// </summary>
        public static void SyncData()
        {
            int ruleId = (int)Enum_UserRole.Boss;
            RuleUserInfo rule = DataContextHelper.GetGenericEntity<RuleUserInfo>(r => r.RuleId == ruleId);
            if (rule != null) _RuleUser_FullPower = rule;
        }
    }
}
