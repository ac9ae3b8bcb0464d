namespace DBMLHelper.Linq2SQL
{
    /// <summary>
    /// The changes an IEntityBase entity hands out with GetChangeSet and takes back with
    /// ApplyChangeSet.
    /// </summary>
    public class EntityChangeSet
    {
    }
}
