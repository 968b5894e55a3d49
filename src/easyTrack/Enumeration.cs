namespace easyTrack
{
    /// <summary>
    /// Approval states of a transfer or a write-off/disposal transaction (Approval_Status) and of
    /// its history rows (approval_status). A draft is 0: it is created with that status.
    /// </summary>
    public class Enumeration
    {
        public enum Proceedings
        {
            /// <summary>Sent to an approver and waiting there.</summary>
            progress = 1,
            /// <summary>Approved.</summary>
            submit = 2,
            /// <summary>Rejected back to the sender, who finds it among the drafts again.</summary>
            reject = 3
        }
    }
}
