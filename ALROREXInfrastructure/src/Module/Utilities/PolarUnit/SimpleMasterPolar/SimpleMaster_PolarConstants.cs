/*
 * Holds a shared string constant, State, whose text matches its name.
 */
namespace ALROREX.Infrastructure.Module.Utilities.PolarUnit.SimpleMasterPolar
{
    public class SimpleMaster_PolarConstants
    {
        public const string State = "State";
    }
}
