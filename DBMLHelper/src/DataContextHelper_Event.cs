/*
 * Static save events raised by the insert, update and delete helpers, with a null sender.
 */
using DBMLHelper.Support;

namespace DBMLHelper
{
    public partial class DataContextHelper
    {
        public delegate void StateChangedHandler(object sender, EntitySavedEventArgs e);
        public static event StateChangedHandler EntitySaved;
        public static event StateChangedHandler EntitySaving;
    }
}
