/*
 * Copies LoginUserList records, keyed by LoginId, from dc into the DataContextHelper store, first
 * resolving the rule each login refers to. GetData deletes on action type 2, saves on types 0 and
 * 1, and returns null for any other type. GetDataIfNotExist returns an existing copy and otherwise
 * goes through the same prepare-then-save steps. When the referenced rule cannot be resolved, the
 * login is not saved and the log records the field name.
 */
using CloneHelper;
using DBMLHelper;
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using System.Linq;
using System.Windows;

namespace GetDataFromServer.GetDatas
{
    public class LoginUserListGet : EntityGetStatic
    {
        /// <summary>
        /// Asks RuleUserGet for the RuleId record first. If CheckRefEntityNotFound flags the
        /// result, "RuleId" is written to the log and false is returned, so the caller returns null
        /// without saving.
        /// </summary>
        public static bool PrepairData(WelviNixCategoryDataContext dc, LoginUserList newEntity, Log4SyncClient log)
        {
            var ret = RuleUserGet.GetDataIfNotExist(dc, newEntity.RuleId);
            if (CheckRefEntityNotFound(ret, log) == true)
            {
                AddRefFailInfo(log, "RuleId");
                return false;
            }
            // Writes the RuleId of the record that RuleUserGet returned into the login.
            newEntity.RuleId = ret.RuleId;
            return true;
        }

        public static LoginUserList GetDataIfNotExist(WelviNixCategoryDataContext dc, long id, Log4SyncClient log)
        {
            var oldEntity = DataContextHelper.GetGenericEntity<LoginUserList>(i => i.LoginId == id);
            if (oldEntity != null)
                return oldEntity;
            var newEntity = dc.LoginUserLists.FirstOrDefault(i => i.LoginId == id);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            if (newEntity == null)
                return null;
            if (PrepairData(dc, newEntity, log) == false)
                return null;
            // Reached only when no copy existed, so SaveData always receives null as oldEntity
            // here.
            return SaveData(newEntity, oldEntity, i => i.LoginId == id);
        }

        public static LoginUserList GetData(WelviNixCategoryDataContext dc, Log4SyncClient log)
        {
            var newEntity = dc.LoginUserLists.FirstOrDefault(i => i.LoginId == log.ObjectId);
            if (newEntity != null)
                newEntity = newEntity.CloneWithSerializer();
            // The helper copy is read after the dc row, and both are looked up with the same
            // log.ObjectId.
            var oldEntity = DataContextHelper.GetGenericEntity<LoginUserList>(i => i.LoginId == log.ObjectId);
            switch (log.ActionType)
            {
                case 2:
                    if (oldEntity != null)
                    {
                        if (DataContextHelper.DeleteGenericEntity<LoginUserList>(i => i.LoginId == oldEntity.LoginId) == true)
                            return oldEntity;
                    }
                    // For example, a log with ObjectId 7 and no existing copy returns a
                    // LoginUserList whose only set field is LoginId 7.
                    return new LoginUserList
                    {
                        LoginId = log.ObjectId,
                    };
                case 0:
                case 1:
                    if (CheckEntityNotFound(newEntity, log) == true)
                        return null;
                    // Types 0 and 1 return null when the rule is missing, even though the dc row
                    // exists.
                    if (PrepairData(dc, newEntity, log) == false)
                        return null;
                    return SaveData(newEntity, oldEntity, i => i.LoginId == log.ObjectId);
                default:
                    return null;
            }
        }
    }
}
