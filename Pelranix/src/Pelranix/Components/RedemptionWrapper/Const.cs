/*
 * Gives names to MAPI message class strings for the item kinds a caller tests for or creates.
 */
namespace Pelranix.Components.RedemptionWrapper
{
    public class Const
    {
        public Const()
        {
        }

        public class MessageClass
        {
            public const string Mail = "IPM.Note";
            public const string Appointment = "IPM.Appointment";
            public const string Contact = "IPM.Contact";
            public const string DistList = "IPM.DistList";
            public const string Journal = "IPM.Activity";
            public const string Meeting = "IPM.Schedule.Meeting";
            public const string Note = "IPM.StickyNote";
            public const string Post = "IPM.Post";
            public const string Report = "REPORT.IPM";
            /// <summary>
            /// Rss begins with Post's value "IPM.Post", and TaskRequest begins with Task's value
            /// "IPM.Task". A prefix test against the shorter constant therefore also matches the
            /// longer one.
            /// </summary>
            public const string Rss = "IPM.Post.Rss";
            public const string Task = "IPM.Task";
            public const string TaskRequest = "IPM.TaskRequest";
        }
    }
}
