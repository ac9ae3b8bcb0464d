using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Threading;
using Xunit;

namespace BackEnd.Tests
{
    // The view and theme lists scan the grid's WPF types, which Mono cannot load; the handler the
    // helper registers for the grid's clipboard errors is tested here.
    [Collection("ExceptionCatcher")]
    public class XceedHelperTests
    {
        static bool HandledByXceedHelper(Exception exception)
        {
            // First use of the helper registers its handler.
            XceedHelper.XceedHelper.InitializeLicense();
            var handlers = ExceptionHelperTests.Handlers
                .Where(h => h.Method.DeclaringType.FullName.StartsWith("XceedHelper.")).ToList();

            var args = (DispatcherUnhandledExceptionEventArgs)FormatterServices.GetUninitializedObject(typeof(DispatcherUnhandledExceptionEventArgs));
            typeof(DispatcherUnhandledExceptionEventArgs)
                .GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(f => f.FieldType == typeof(Exception))
                .SetValue(args, exception);
            foreach (var handler in handlers) handler(args);
            return args.Handled;
        }

        [Fact]
        public void OnlyTheClipboardCannotOpenErrorIsHandled()
        {
            Assert.True(HandledByXceedHelper(new COMException("clipboard busy", unchecked((int)0x800401D0))));
            Assert.False(HandledByXceedHelper(new COMException("other", unchecked((int)0x80004005))));
            Assert.False(HandledByXceedHelper(new InvalidOperationException()));
        }
    }
}
