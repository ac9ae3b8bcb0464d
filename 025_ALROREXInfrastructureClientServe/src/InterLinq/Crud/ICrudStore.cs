using System.Linq.Expressions;
using ALROREX.Infrastructure.DAL.InterfaceClasses;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ErrorLevel = ALROREX.Infrastructure.ClientServer.ErrorLevel;
using ErrorEventArgs = ALROREX.Infrastructure.ClientServer.ErrorEventArgs;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
    public interface ICrudStore
    {
        object this[string sKey] { get; }
    }

}
