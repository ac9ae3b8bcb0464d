/*
 * Writes a fetched entity into the store reached through DataContextHelper and records lookup
 * failures on a Log4SyncClient entry. SaveData chooses insert or update by whether a prior copy
 * was found, then rereads the row with the same filter. The Check methods and AddRefFailInfo build
 * up the ReasonFail and ObjectRefFail text across calls on one log entry.
 */
using DBMLHelper;
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using WelviNix;
using System;
using System.Linq.Expressions;

namespace GetDataFromServer.GetDatas
{
    public class EntityGetDynamic
    {
        /// <summary>
        /// Returns the row as read back after the write, so the caller gets what the store holds
        /// rather than the object passed in. oldEntity is used only as a null test and is never
        /// written.
        /// </summary>
        public static TEntity SaveData<TEntity>(TEntity newEntity, TEntity oldEntity, Expression<Func<TEntity, bool>> fSyncCode)
       where TEntity : class, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyPropertyChanging, new()
        {
            if (oldEntity == null)
            {
                DataContextHelper.InsertGenericEntity(newEntity);
            }
            else
            {
                // The true argument and fSyncCode are passed on to the update helper; fSyncCode
                // must match the same row that the reread below selects.
                DataContextHelper.UpdateGenericEntity(newEntity, true, fSyncCode);
            }
            return DataContextHelper.GetGenericEntity<TEntity>(fSyncCode);
        }

        /// <summary>
        /// Returns true for a missing entity and appends EntityNotFound to ReasonFail, so
        /// repeated failures concatenate with no separator.
        /// </summary>
        public static bool CheckEntityNotFound<TEntity>(TEntity entity, Log4SyncClient log)
        {

            if (entity == null)
            {
                if (string.IsNullOrEmpty(log.ReasonFail))
                    log.ReasonFail = Enum_Log4SyncClientFail.EntityNotFound.ToString();
                else
                    log.ReasonFail += Enum_Log4SyncClientFail.EntityNotFound.ToString();


                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same as CheckEntityNotFound but records RefObjectNotFound for a missing referenced row.
        /// </summary>
        public static bool CheckRefEntityNotFound<TRefEntity>(TRefEntity refentity, Log4SyncClient log)
        {

            if (refentity == null)
            {
                if (string.IsNullOrEmpty(log.ReasonFail))
                    log.ReasonFail = Enum_Log4SyncClientFail.RefObjectNotFound.ToString();
                else
                    log.ReasonFail += Enum_Log4SyncClientFail.RefObjectNotFound.ToString();


                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Appends info with no separator, so calls with "MaterialId" and then "ShelfId" leave
        /// "MaterialIdShelfId".
        /// </summary>
        public static void AddRefFailInfo(Log4SyncClient log,string info)
        {
            if (string.IsNullOrEmpty(log.ObjectRefFail))
                log.ObjectRefFail = info;
            else
                log.ObjectRefFail = log.ObjectRefFail + info;
        }
    }


}
