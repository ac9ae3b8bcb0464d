using System.Windows;

namespace Testing
{
    public static class TestingDebug
    {
        /// <summary>
        /// Debugging running: true || false;
        /// </summary>
        public static bool DebugRunning = true;

        /// <summary>
        /// Check something... we never remove a assert point
        /// </summary>
        public static void Assert(bool aMustBeTrue, string aAssertMessage)
        {
            // Only when DebugRunning is set does the check reach Debug.Assert, which itself only
            // fires in builds defining DEBUG.
            if (DebugRunning)
            {
                System.Diagnostics.Debug.Assert(aMustBeTrue, aAssertMessage);
            }
        }
    }

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
