/*
 * Maps Windows EventLogEntryType values onto TraceXLevel through an extension method, so event log
 * severities can pick a TraceX level.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;

namespace Pelranix.Components.Extensions.Tracing
{
	public static class ConvertEventLogEntryType
	{
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed.")]
		public static TraceXLevel ToTraceXLevel(this EventLogEntryType entryType)
		{
			switch (entryType)
			{
				case EventLogEntryType.Error: return TraceXLevel.Exception;
				case EventLogEntryType.FailureAudit: return TraceXLevel.Exception;
				case EventLogEntryType.Information: return TraceXLevel.Informational;
				// SuccessAudit maps to Important rather than Informational, while both failure
				// kinds map to Exception.
				case EventLogEntryType.SuccessAudit: return TraceXLevel.Important;
				case EventLogEntryType.Warning: return TraceXLevel.Warning;
				// Any value not listed, such as an integer cast to the enum, falls back to
				// Informational instead of throwing.
				default: return TraceXLevel.Informational;
			}
		}	
	}
}
