/*
 * Declares one table's sync job, named by TableName, with separate insert/update and delete runs,
 * two flags and two progress counters.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    public interface ISyncDataFromIdentity2NonIdentityItem
    {
        void Run_InsertUpdate();
        void Run_Delete();
        bool IsRun{get;set;}
        bool Status { get; set; }
        long TotalNumberRun { get; set; }
        long TotalNumberRunCompleted{get;set;}
        string TableName { get; }
    }
}
