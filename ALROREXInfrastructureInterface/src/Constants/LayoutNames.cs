/*
 * Names of the styles used to lay out user controls and menu-item separators.
 */
namespace ALROREX.Infrastructure.Interface.Constants
{
    public class LayoutNames
    {
        public const string SmartPartLayout = "ALROREX_UserControlStyle";
        public const string SeparatorLayout = "ALROREX_MenuItemSeparatorStyle";
    }
}
