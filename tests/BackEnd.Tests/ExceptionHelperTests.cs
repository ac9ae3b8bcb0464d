using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Threading;
using ExceptionHelper;
using Xunit;

namespace BackEnd.Tests
{
    // Start and the error report need a WPF Application; the handler registry is tested here.
    [Collection("ExceptionCatcher")]
    public class ExceptionHelperTests
    {
        /// <summary>
        /// The registry is a private static field read by reflection, so renaming the field breaks
        /// this test.
        /// </summary>
        internal static List<Action<DispatcherUnhandledExceptionEventArgs>> Handlers
        {
            get
            {
                return (List<Action<DispatcherUnhandledExceptionEventArgs>>)typeof(ExceptionCatcher)
                    .GetField("ActionWhenUnhandledExceptionsHappen", BindingFlags.NonPublic | BindingFlags.Static)
                    .GetValue(null);
            }
        }

        [Fact]
        public void AddRegistersEachHandlerOnce()
        {
            Action<DispatcherUnhandledExceptionEventArgs> handler = e => { };

            ExceptionCatcher.Add(handler);
            ExceptionCatcher.Add(handler);

            // Other tests may have registered handlers as well, so only this delegate's count is
            // checked.
            Assert.Single(Handlers, h => h == handler);
        }
    }
}
