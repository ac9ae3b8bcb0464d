using System;
using System.Collections.Generic;
using CommitData2Server;
using CommitData2Server.CommitDatas;
using WelviNix;
using Xunit;

namespace BackEnd.Tests
{
    public class CommitData2ServerTests
    {
        // A record that fails on every pass keeps its display text and names the failure once.
        [Fact]
        public void FailedSendIsNotedOncePerLog()
        {
            Log4SyncServer log = new Log4SyncServer { Note = "HD01" };
            EntityCommitHelper.AdddNote(log, "Không truyền về được");
            EntityCommitHelper.AdddNote(log, "Không truyền về được");
            // The existing text and the failure are joined by a dash. An empty note gets the
            // failure alone, with no leading dash.
            Assert.Equal("HD01-Không truyền về được", log.Note);

            Log4SyncServer fresh = new Log4SyncServer { Note = "" };
            EntityCommitHelper.AdddNote(fresh, "Not Found On Server");
            Assert.Equal("Not Found On Server", fresh.Note);
        }

        // Errors reach the one status handler with the inner message appended; with no handler
        // they are dropped.
        [Fact]
        public void ErrorsReachTheStatusHandler()
        {
            List<string> shown = new List<string>();
            // The handler is static and shared by every test, so it is saved here and restored in
            // finally.
            Action<string> before = CommitData2ServerEngineNotifier.SetStatusErrorRun;
            try
            {
                CommitData2ServerEngineNotifier.SetStatusErrorRun = null;
                // With no handler set, reporting an error must not throw.
                CommitData2ServerEngineNotifier.SetStatusError(new Exception("lost"));

                CommitData2ServerEngineNotifier.SetStatusErrorRun = shown.Add;
                CommitData2ServerEngineNotifier.SetStatusError(new Exception("Lỗi gửi. ", new Exception("Hết thời gian")));
                // A null exception adds nothing, so only one message is expected.
                CommitData2ServerEngineNotifier.SetStatusError((Exception)null);
                // The outer and inner messages are joined as they are, so the outer text supplies
                // its own trailing space.
                Assert.Equal(new[] { "Lỗi gửi. Hết thời gian" }, shown);
            }
            finally
            {
                CommitData2ServerEngineNotifier.SetStatusErrorRun = before;
            }
        }
    }
}
