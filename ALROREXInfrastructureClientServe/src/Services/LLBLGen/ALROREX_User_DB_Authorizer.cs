using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.ClientServerLib.Services.LLBLGen
{
    /// <summary>
    /// The authorizer of the signed-in user's database access that the module authorizers share
    /// (<see cref="IFES_Module_DB_Authorizer.UDA"/>).
    /// </summary>
    public class ALROREX_User_DB_Authorizer : IAuthorizer
    {
    }
}
