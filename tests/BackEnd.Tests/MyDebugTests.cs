using System.Collections.Generic;
using System.Diagnostics;
using Xunit;

namespace BackEnd.Tests
{
    public class MyDebugTests
    {
        /// <summary>
        /// Only Fail messages are kept, so plain trace output written during the test doesn't
        /// count.
        /// </summary>
        class RecordingListener : TraceListener
        {
            public readonly List<string> Failures = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message) { }
            public override void Fail(string message) { Failures.Add(message); }
            public override void Fail(string message, string detailMessage) { Failures.Add(message); }
        }

        [Fact]
        public void AssertReportsOnlyWhenTheConditionFails()
        {
            var listener = new RecordingListener();
            // Trace.Listeners is shared by the whole process, so the current listeners are saved
            // here and put back in finally.
            var saved = new TraceListener[Trace.Listeners.Count];
            Trace.Listeners.CopyTo(saved, 0);
            Trace.Listeners.Clear();
            Trace.Listeners.Add(listener);
            try
            {
                MyDebug.MyDebug.Assert(true, "never");
                MyDebug.MyDebug.Assert(false, "giá trị sai");
            }
            finally
            {
                Trace.Listeners.Clear();
                Trace.Listeners.AddRange(saved);
            }
            // Only the failing assert's message is recorded; the passing one adds nothing.
            Assert.Equal(new[] { "giá trị sai" }, listener.Failures);
        }
    }
}
