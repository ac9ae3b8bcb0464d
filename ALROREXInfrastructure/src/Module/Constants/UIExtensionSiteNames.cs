/*
 * Adds nothing to the shared site name constants it inherits.
 */
namespace ALROREX.Infrastructure.Module.Constants
{
    public class UIExtensionSiteNames : ALROREX.Infrastructure.Interface.Constants.UIExtensionSiteNames
    {
        public UIExtensionSiteNames() 
        {
        }
    }
}
