/*
 * Defines this module's two log categories; each is registered through the generic base's Register
 * with a dotted name and a description as the class's static fields initialize.
 */
using ALROREX.Infrastructure.Interface.Log;


namespace ALROREX.Infrastructure.Module
{
    public class IM_LogCategories : LogCategoriesBase<IM_LogCategories>
    {

        public static readonly LogCategory Demo1 =
           Register("Infrastructure.Module.Demo1", "Demo1 category for Infrastructure.Module project");
        public static readonly LogCategory Demo2 =
            Register("Infrastructure.Module.Demo2", "Demo2 category for Infrastructure.Module project");
    }
}
