/*
 * Three saving modes. None is declared first, so it is the zero value and the default of any
 * uninitialized field.
 */
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServer;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL
{
    public enum EnumRecursiveSavingMode
    {
        None, SaveTree, SaveDeleteTree
    }
}
