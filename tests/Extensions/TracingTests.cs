/*
 * Checks that a trace file added with TraceX.AddTraceFile receives only lines whose level passes
 * TraceX.TraceLevel, from both TraceX and Log.WriteLog. Each line is written as
 * semicolon-separated fields. The assertions show a semicolon inside a message stored as a comma,
 * and Log's Error entries stored at Exception level. The finally block removes the file listeners
 * and restores Informational, because both settings are static and would carry over into other
 * tests.
 */
using System.Diagnostics;
using System.IO;
using Pelranix.Components.Extensions.Tracing;
using Xunit;

namespace T2EX.Tests.Extensions
{
    [Collection("Extensions")]
    public class TracingTests
    {
        [Fact]
        public void TraceFileKeepsLinesAtOrAboveLevel()
        {
            string file = Path.Combine(HelperTests.Temp(), "trace.csv");
            TraceX.AddTraceFile(file);
            try
            {
                // Warning threshold: the Debug line is dropped and the Warning line kept.
                TraceX.TraceLevel = TraceXLevel.Warning;
                TraceX.WriteLine2(TraceXLevel.Debug, TraceCategory.MainApp, "debug-dropped");
                TraceX.WriteLine2(TraceXLevel.Warning, TraceCategory.MainApp, "warning;kept", "arg1");
                // An Error entry is written at Exception level (see the assertion below), so it
                // passes. The Information entry does not.
                Log.WriteLog(TraceCategory.Webcam, "log-error", EventLogEntryType.Error, "arg2");
                Log.WriteLog(TraceCategory.Webcam, "log-info-dropped", EventLogEntryType.Information);

                // Important passes any threshold but None; None closes the file.
                TraceX.TraceLevel = TraceXLevel.Exception;
                TraceX.WriteLine(TraceXLevel.Important, "important-kept", "Cat");
                TraceX.WriteLine(TraceXLevel.Informational, "info-dropped", "Cat");
                TraceX.TraceLevel = TraceXLevel.None;
                TraceX.WriteLine(TraceXLevel.Exception, "none-dropped", "Cat");
                // Raising the level from None again reopens the same file and appends to it.
                TraceX.TraceLevel = TraceXLevel.Informational;
                TraceX.WriteLine(TraceXLevel.Informational, "reopened-appended", "Cat");
            }
            finally
            {
                TraceX.RemoveTraceFileListeners();
                TraceX.TraceLevel = TraceXLevel.Informational;
            }

            string text = File.ReadAllText(file);
            // The ';' inside "warning;kept" appears as ',' so the field count of the line stays
            // fixed.
            Assert.Contains(";Warning;MainApp;warning,kept;arg1;", text);
            Assert.Contains(";Exception;Webcam;log-error;arg2;", text);
            Assert.Contains(";Important;Cat;important-kept;", text);
            Assert.Contains("reopened-appended", text);
            foreach (string dropped in new[] { "debug-dropped", "log-info-dropped", "info-dropped", "none-dropped" })
                Assert.DoesNotContain(dropped, text);
        }
    }
}
