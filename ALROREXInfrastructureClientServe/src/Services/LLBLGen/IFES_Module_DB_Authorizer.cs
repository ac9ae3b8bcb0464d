/*
 * Extends the LLBLGen IAuthorizer contract with a domain ID and an ALROREX_User_DB_Authorizer
 * exposed as UDA.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.ClientServerLib.Services.LLBLGen
{
    public interface IFES_Module_DB_Authorizer : IAuthorizer
    {
        int DomainID { get; }
        ALROREX_User_DB_Authorizer UDA { get; }
    }
}
