/*
 * Declares shared data-sync types for the client: update-mode and result enumerations, a callback
 * that receives an updated entity, and a handler notified with a table type, row ID and notice
 * revision.
 */
using ALROREX.Infrastructure.ClientServer;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Log;
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Client.Services
{
    public enum DataSyncUpdateMode
    {
        Before,After,BeforeAndAfter
    }
    public enum DataSyncUpdateResult
    {
        Updated,NotUpdated,AlreadyUpdated
    }
    public delegate void DActionOnDataUpdated(object sender, EntityBase2 UpdatedEntity);
    public interface ILLBL_DataSyncHandler
    {
        void Notify(object sender, Type TableType, int ID, ulong NoticeRevision);
    }
}
