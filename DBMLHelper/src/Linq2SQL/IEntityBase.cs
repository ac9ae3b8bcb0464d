/*
 * Entity contract: GetChangeSet produces an EntityChangeSet, and ApplyChangeSet applies one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DBMLHelper.Linq2SQL
{
    public interface IEntityBase
    {
        EntityChangeSet GetChangeSet();
        Boolean ApplyChangeSet(EntityChangeSet changeset);
    }
}
