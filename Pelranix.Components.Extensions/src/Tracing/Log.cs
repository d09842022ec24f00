using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System;
using Pelranix.Components.Extensions.Extensions;

namespace Pelranix.Components.Extensions.Tracing
{
	/// <summary>Diese Klasse speichert logische Events in die Windows Event Standard-Logs (z.B. Anwendung) und des eigenen Logs. 
	/// Wenn kein Ereignislog verfügbar ist, wird in die Datei- oder Konsolen-Ausgabe (TraceX) geschrieben.
	/// 
	/// All available eventlogs are accessable: WMIC.exe /OUTPUT:List.txt PATH Win32_NTEventlogFile GET LogfileName,NumberOfRecords,Sources 
	/// 
	/// </summary>
	public class Log
	{
		public const string LogSourcePrefix = "Pelranix";
		public const string LogNamePelranix = "PelranixLog";
		public const string LogNameApplication = "Application";
		public const string LogSourceApplication = "Application";
		/// <summary>
		/// Created lazily by GetEventLog; keys are the prefixed source, or "Application" after the
		/// fallback, so all fallback callers share one instance.
		/// </summary>
		public static Dictionary<string, EventLog> s_DictEventLogs = null;		// saved EventLog instances

		/// <summary>Get an EventLog instance or the default one in the case it is not available.</summary>
		public static EventLog GetEventLog(string source)
		{
			string logName = LogNamePelranix;
			// The prefix is applied before the cache lookup, so "Webcam" and "PelranixWebcam"
			// resolve to different sources.
			source = LogSourcePrefix + source;

			if (s_DictEventLogs == null) s_DictEventLogs = new Dictionary<string, EventLog>();

			if (s_DictEventLogs.ContainsKey(source)) return s_DictEventLogs[source];

			// test if event source exists
			try
			{
				if (!EventLog.SourceExists(source))
				{
					EventLog.CreateEventSource(source, logName);
				}
			}
			catch
			{		
				// EventLog.SourceExists requires Administrator access
				logName = LogNameApplication;
				// Without admin rights the source is replaced too, so entries land in the
				// Application log under the "Application" source.
				source = LogSourceApplication;
			}

			EventLog evtLog = new EventLog();
			evtLog.Source = source;
			evtLog.Log = logName;

			// Guards against a fallback entry already cached under "Application" by an earlier
			// caller.
			if (!s_DictEventLogs.ContainsKey(source)) s_DictEventLogs.Add(source, evtLog);

			return evtLog;
		}

		public static void WriteLog(TraceCategory category, string message, EventLogEntryType entryType, string argument = "", Exception exp = null, bool traceOutput = true, EventLog eventLog = null)
		{
			// Without an explicit log, the first cached instance is used, which may belong to
			// another source.
			if (eventLog == null && s_DictEventLogs != null && s_DictEventLogs.Count > 0) eventLog = s_DictEventLogs.Values.First();

			// wenn kein Windows-Logfile mit angegeben ist, trotzdem TraceX-Eintrag erzeugen
			if (traceOutput || eventLog == null)
				TraceX.WriteLine2(entryType.ToTraceXLevel(), category, message, argument, exp);

			string expMessage = string.Empty;
			if (exp != null) expMessage = exp.Message;

			// Example: message "Start", argument "cam1", no exception gives "Start: <cam1> ()".
			message = string.Format("{0}: <{1}> ({2})", message, argument, expMessage);

			if (eventLog != null)
			{
				try
				{
					// The category value becomes the event ID, so it must fit the range WriteEntry
					// accepts.
					eventLog.WriteEntry(message, entryType, (int)category);
				}
				catch (Exception exp1)
				{
					// eventlog nicht verfügbar
					exp.PreserveStackTrace();
					TraceX.WriteLine2(TraceXLevel.Warning, category, "EventLog.Write erzeugt Exception", null, exp1);
				}
			}
		}
	}
}
