using WelviNix;

namespace CommitData2Server.CommitDatas
{
    /// <summary>
    /// Shared pieces of the commit classes: the note a log gathers, and the entities a delete
    /// returns when the server no longer holds the record and the log has been sent 50 times, so
    /// the delete counts as done.
    /// </summary>
    public static class EntityCommitHelper
    {
        public static readonly Build Delete_ThinkItSucc_BuildEntity = new Build();
        public static readonly BuildDetail Delete_ThinkItSucc_BuildDetailEntity = new BuildDetail();
        public static readonly CustomerPayment Delete_ThinkItSucc_CustomerPaymentEntity = new CustomerPayment();

        /// <summary>
        /// Adds note to log.Note unless the note already ends with it, so a log that fails on
        /// every pass names the reason once: "HD01" then "Không truyền về được" gives
        /// "HD01-Không truyền về được".
        /// </summary>
        public static void AdddNote(Log4SyncServer log, string note)
        {
            if (string.IsNullOrEmpty(log.Note))
                log.Note = note;
            else if (!log.Note.EndsWith(note))
                log.Note = log.Note + "-" + note;
        }
    }
}
