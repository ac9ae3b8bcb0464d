using DBMLHelper;

namespace CommitData2Server
{
    /// <summary>
    /// Log4SyncServer kinds beside the saves (Enum_SaveType Insert 0, Update 1, Delete 2, the codes
    /// the shop writes): an update that needs no sending of its own (UpdateIgnore), and an insert
    /// logged ahead of later updates (InsertBeforeUpdate), whose send carries the record whole.
    /// A delete or UpdateIgnore row is closed unsent when an InsertBeforeUpdate row for the same
    /// record exists. Their codes follow the save codes so that no save row counts as one.
    /// </summary>
    public enum LogTypes
    {
        UpdateIgnore = (int)Enum_SaveType.Delete + 1,
        InsertBeforeUpdate
    }
}
