/*
 * Extension that writes a message both to TraceX, at a level mapped from the entry type, and to an
 * EventLog, with the exception message and argument appended. A null EventLog is traced as a
 * warning and skipped.
 */
using System;
using System.Diagnostics;
using Pelranix.Components.Extensions.Tracing;
using Pelranix.Components.Extensions.Extensions;

namespace Pelranix.Components.Extensions.Extensions
{
// ReSharper disable once InconsistentNaming
    public static class EventLogExtension
    {
        public static void WriteLogEntry(this EventLog eventLog, string message, EventLogEntryType type, TraceCategory category, Exception exp = null, string argument = "")
        {
            // The trace is written before the null check, so the message reaches TraceX even
            // without an EventLog.
            TraceX.WriteLine2(ConvertEventLogEntryType.ToTraceXLevel(type), category, message, argument, exp);
            var expo = string.Empty;
            if(exp != null){
                expo = exp.Message;
            }
            var arg = string.Empty;
            if(argument != null){
                arg = argument;
            }
            // Example: message "M", no exception and argument "a" give "M (Exp:, Arg:a)".
            string meldung = string.Format("{0} (Exp:{1}, Arg:{2})", message, expo, arg);
            if(eventLog == null){
                TraceX.WriteLine2(TraceXLevel.Warning, category, "EventLog==null");
                return;
            }
            try{
                // The category's numeric value is used as the event-log category. A failing write
                // is traced as a warning and not thrown.
                eventLog.WriteEntry(meldung, type, (int)category);
            }catch(Exception expTransfer){
                exp.PreserveStackTrace();
                TraceX.WriteLine2(TraceXLevel.Warning, category, "EventLog.Write erzeugt Exception", exp: expTransfer);
            }
        }

    }
}
