/*
 * Read-only lookup of untyped values by string key; only an indexer getter is declared.
 */
using System.Linq.Expressions;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
    public interface ICrudStore
    {
        object this[string sKey] { get; }
    }

}
