/*
 * Declares what an entity type T offers through a DataNonIdentityDataContext: an ID, two Binary
 * stamps, a lookup of one T by id, a list of every id, and queued deletion of given ids.
 */
using DBMLHelper;
using CloneHelper;
using SyncDataFromIdentity2NonIdentity.LinQDatas;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    public interface IIdentity2NonIdentityEntity<T>
    {
        System.Data.Linq.Binary TimeStampCode { get; set; }
        System.Data.Linq.Binary TimeStamp { get; set; }
        long ID { get; set; }
        T FirstOrDefault(DataNonIdentityDataContext dc, long Id);
        long[] GetAllID(DataNonIdentityDataContext dc);
        void DeleteOnSubmitEntities(DataNonIdentityDataContext dc, long[] IDs);
    }
}
