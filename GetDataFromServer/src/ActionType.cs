using DBMLHelper;

namespace GetDataFromServer
{
    /// <summary>
    /// Log4SyncClient kinds beside the saves (Enum_SaveType Insert 0, Update 1, Delete 2, the codes
    /// the server writes): a record to be sent whole again, by the server on its own (Auto) or when
    /// the shop asks for it (Manual). The engine closes such a row unapplied when an Insert row for
    /// the same record exists. Their codes follow the save codes so that no save row counts as one.
    /// </summary>
    public enum ActionType
    {
        Auto = (int)Enum_SaveType.Delete + 1,
        Manual
    }
}
