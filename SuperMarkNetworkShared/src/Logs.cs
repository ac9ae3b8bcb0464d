/*
 * Static hooks for reporting sync save problems, one per case: duplicates, foreign keys that
 * cannot be created or found, failed type conversions, and insert or update conflicts. All bodies
 * are empty, so a call returns without doing anything and the type arguments are never read.
 */
using System.Linq.Expressions;
using DBMLHelper;
using WelviNix;
using SuperMartShared;
using SuperMartShared.SharedData;

namespace SuperMarkNetworkShared
{
    public class Logs
    {
        public static void SaveLog_Duplicate<TEntity>()
        {
        }

        public static void SaveLog_CannotCreateForeigKey<TEntity, TForeign>()
        {
        }

        public static void SaveLog_ForeigKeyNotFound<TEntity, TForeign>()
        {
        }

        public static void SaveLog_CannotConvertType<TEntity>()
        {
        }

        public static void SaveLog_InsertConflict<TEntity>(TEntity entity)
            where TEntity : class
        {
        }

        public static void SaveLog_UpdateConflict<TEntity>(TEntity entity)
            where TEntity : class
        {
        }
    }
}
