using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.ClientServerLib.LLBL.Mapping;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.InterfaceClasses;
using ALROREX.Infrastructure.DAL.DatabaseSpecific;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServer;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL
{
    public enum EnumRecursiveSavingMode
    {
        None, SaveTree, SaveDeleteTree
    }
}
