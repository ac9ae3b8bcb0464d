/*
 * Shared helpers for the per-table getter classes, which derive from EntityGetStatic. SaveData
 * inserts or updates an entity through DataContextHelper and then reads it back. The two check
 * methods test a fetched entity for null and add a failure code to the sync log's ReasonFail,
 * without appending the same code twice in a row. AddRefFailInfo records the name of the reference
 * field that failed, so a caller runs a check first and then names the field.
 */
using SuperMarkNetworkShared.Data;
using WelviNix;
using System;
using System.Data.Linq;
using System.ComponentModel;
using DBMLHelper;
using SuperMarkNetworkShared;
using System.Linq.Expressions;

namespace GetDataFromServer.GetDatas
{
    public class EntityGetStatic
    {

        /// <summary>
        /// Appends add unless source already ends with it: ("abc","bc") returns "abc" and
        /// ("abc","x") returns "abcx". When source is shorter than add, strEnd stays empty and add
        /// is appended. A null argument throws on .Length.
        /// </summary>
        public static string ConcatStringIfNotEnd(string source, string add)
        {
            string strEnd = string.Empty;

            if (source.Length >= add.Length)
            {
                strEnd = source.Substring(source.Length - (add.Length));
            }
            if (strEnd != add)
                source = source + add;
            return source;
        }

        public static TEntity SaveData<TEntity>(TEntity newEntity, TEntity oldEntity, Expression<Func<TEntity, bool>> fSyncCode)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging, new()
        {
            // A null oldEntity means no local row matched, so the new entity is inserted;
            // otherwise the row selected by fSyncCode is updated. Either way the result is re-read
            // with fSyncCode, so the caller gets the stored copy, or null if that read finds
            // nothing.
            if (oldEntity == null)
            {
                DataContextHelper.InsertGenericEntity<TEntity>(newEntity, true);
            }
            else
            {
                DataContextHelper.UpdateGenericEntity<TEntity>(newEntity, true, fSyncCode);
            }
            return DataContextHelper.GetGenericEntity<TEntity>(fSyncCode);
        }

        public static bool CheckEntityNotFound<TEntity>(TEntity entity, Log4SyncClient log)
        {
            if (entity == null)
            {
                // This is the same end-check as ConcatStringIfNotEnd, written inline. A repeated
                // miss on the same log leaves ReasonFail unchanged instead of doubling the code.
                if (string.IsNullOrEmpty(log.ReasonFail))
                    log.ReasonFail = Enum_Log4SyncClientFail.KhongTimThayDuLieu.ToString();
                else
                {
                    string add = Enum_Log4SyncClientFail.KhongTimThayDuLieu.ToString();
                    string strEnd = string.Empty;
                    if (log.ReasonFail.Length >= add.Length)
                    {
                        strEnd = log.ReasonFail.Substring(log.ReasonFail.Length - (add.Length));
                    }
                    if (strEnd != add)
                        log.ReasonFail = log.ReasonFail + Enum_Log4SyncClientFail.KhongTimThayDuLieu.ToString();
                }
                return true;
            }
            else
                return false;
        }

        public static bool CheckRefEntityNotFound<TRefEntity>(TRefEntity refentity, Log4SyncClient log)
        {
            if (refentity == null)
            {
                if (string.IsNullOrEmpty(log.ReasonFail))
                    log.ReasonFail = Enum_Log4SyncClientFail.LoiDataContextHelper.ToString();
                else
                {
                    string add = Enum_Log4SyncClientFail.LoiDataContextHelper.ToString();
                    string strEnd = string.Empty;
                    if (log.ReasonFail.Length >= add.Length)
                    {
                        strEnd = log.ReasonFail.Substring(log.ReasonFail.Length - (add.Length));
                    }
                    if (strEnd != add)
                        log.ReasonFail = log.ReasonFail + Enum_Log4SyncClientFail.LoiDataContextHelper.ToString();
                }
                return true;
            }
            else
                return false;

        }

        public static void AddRefFailInfo(Log4SyncClient log, string info)
        {
            if (string.IsNullOrEmpty(log.ObjectRefFail))
                log.ObjectRefFail = info;
            else
                log.ObjectRefFail = log.ObjectRefFail = info;
        }
    }
}
