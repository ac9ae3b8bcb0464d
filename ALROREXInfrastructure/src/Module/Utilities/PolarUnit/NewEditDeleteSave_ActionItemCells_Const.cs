/*
 * Two string constants name the delete and save result keys, so each key is spelled one way
 * wherever it is used.
 */
using System.Collections.Concurrent;
using ALROREX.Infrastructure.Interface;
using System.Windows;
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit
{
    public class NewEditDeleteSave_ActionItemCells_Const
    {
        public const string Delete_Result_Key = "Delete_Result";
        public const string Save_Result_Key = "Save_Result";
    }
}
