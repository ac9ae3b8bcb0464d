/*
 * Extends the LLBLGen IValidator contract in two ways: module validators expose a domain ID, and
 * generic validators expose a Type.
 */
using System;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX;

namespace ALROREX.Infrastructure.ClientServerLib.Services.LLBLGen
{
    public interface IFES_Module_DB_Validator : IValidator
    {
        int DomainID { get; }
    }

    public interface ILLBL_Generic_Validator : IValidator
    {
        Type Type { get; }
    }
}
