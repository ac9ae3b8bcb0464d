/*
 * String names of the three validator states, used as the StateUnit's state set.
 */
namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    class StateEnum_Validator : ALROREX.Infrastructure.Interface.StateEnum<string>
    {
        public static readonly string NULL = "NULL";
        public static readonly string Valid = "Valid"; 
        public static readonly string InValid = "InValid";        
    }
}
