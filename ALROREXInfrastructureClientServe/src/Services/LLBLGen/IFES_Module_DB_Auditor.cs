/*
 * Extends the LLBLGen IAuditor contract with a domain ID for module auditors and an entity Type
 * for generic auditors.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.ClientServerLib.Services.LLBLGen
{
    public interface IFES_Module_DB_Auditor : IAuditor
    {
        int DomainID { get; }
    }

    public interface ILLBL_Generic_Auditor : IAuditor
    {
        Type Type { get; }
    }
}
