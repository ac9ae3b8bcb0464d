/*
 * Hooks entity saving so that a newly inserted entity with a sync handler can receive its client
 * and sync codes, and builds sync code strings for a type. Start must run before any saves for the
 * hook to have an effect.
 */
using System;
using System.Collections.Generic;
using SuperMartConfig;
using WelviNix;
using SuperMartShared.SharedData;
using DBMLHelper;

namespace SuperMarkNetworkShared
{
    public class SyncCodeEngine
    {
        static List<Type> TypeOfEnitity4SyncData2Client = new List<Type>();
        public static void Start()
        {
            // Each call adds another subscription, so calling Start twice runs the handler twice
            // per save.
            DataContextHelper.EntitySaving += DataContextHelper_EntitySaving;
        }

        static void DataContextHelper_EntitySaving(object sender, EntitySavedEventArgs e)
        {
            if (e.SaveType != Enum_SaveType.Insert)
                return;
            // A null result means the entity's type has no sync handler, and the insert goes on
            // untouched. For CusFriendly, CustomerCard, Promotion, Shelf, Stock and Unit the
            // called method is empty.
            ISyncData syncData = SyncDataHelper.GetSyncData(e.Entity);
            if (syncData != null)
                syncData.SetClientCodeAndSyncCode(e);
        }

        /// <summary>
        /// Seeded with the second of the minute, 0 to 59, at the time the class initializes.
        /// </summary>
        static Random ran = new Random(DateTime.Now.Second);
        static int ranPre = 0;
        static string GetRand()
        {
            int ranCode = 0;
            // Redraws until the value is neither 0 nor the last one returned, so two calls in a
            // row never give the same suffix. For example, if the previous value was 42 and the
            // draw is 42, the loop runs again.
            while (ranCode == 0 || ranCode == ranPre)
            {
                ranCode = ran.Next() % 10000;
            }
            ranPre = ranCode;
            // Pads to four digits, so 7 becomes "0007".
            return ranCode.ToString("0000");
        }

        public static string CreateSyncCode(Type type)
        {
            string rand = GetRand();
            // The result has the shape TypeName_yyyyMMddHHmmssfff_ClientCode_UserName_NNNN. It
            // reads Config.Instance and SharedData.CurrentUser, so a null current user throws
            // here.
            return string.Format("{0}_{1}_{2}_{3}_{4}",
                type.Name,
                DateTime.Now.ToString("yyyyMMddHHmmssfff"),
                Config.Instance.ClientCode,
                SharedData.CurrentUser.UserName,
                rand);
        }

    }
}
