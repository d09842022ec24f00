using System.Diagnostics;

namespace Pelranix.Components.Extensions.Tracing
{
    /// <summary>
    /// The event logs of the services; created on first use through Log.GetEventLog, which falls
    /// back to the Application log without administrator rights.
    /// </summary>
    public static class EventLogX
    {
        private static EventLog s_OmidsLog;

        public static EventLog OmidsLog
        {
            get { return s_OmidsLog ?? (s_OmidsLog = Log.GetEventLog("Omdis")); }
        }
    }
}
