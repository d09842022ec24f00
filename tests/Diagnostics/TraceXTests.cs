/*
 * Checks TraceX's static switches through a file listener: the output level threshold, the
 * NoOutput level that closes listeners and reopens them on leaving it, and the stack-trace flag.
 * Each test sets these static values and restores them in finally, and ReadShared reads the log
 * while the listener still holds the file open.
 */
using System;
using System.IO;
using Pelranix.Diagnostics;
using Xunit;

namespace T2EX.Tests.Diagnostics
{
    /// <summary>
    /// All tests in this collection share TraceX's static state, and xUnit runs a collection's
    /// tests one at a time.
    /// </summary>
    [Collection("TraceX")]
    public class TraceXTests
    {
        [Fact]
        public void WritesFileDropsLinesBelowLevelAndNoOutputClosesListeners()
        {
            string file = Path.Combine(Path.GetTempPath(), "tracex-" + Guid.NewGuid().ToString("N") + ".csv");
            TraceX.AddTraceFileListener(file);
            try
            {
                // With Warning as the threshold, Error passes while Debug and Audit are dropped.
                TraceX.TraceOutputLevel = Level.Warning;
                TraceX.WriteLine(Level.Debug, "Test", "below the level");
                TraceX.WriteLine(Level.Error, "Test", "at or above the level");
                TraceX.WriteLine(Level.Audit, "Test", "below the level too");

                TraceX.TraceOutputLevel = Level.NoOutput;
                // NoOutput suppresses even Critical.
                TraceX.WriteLine(Level.Critical, "Test", "after NoOutput");

                string text = ReadShared(file);
                Assert.Contains("at or above the level", text);
                // One substring covers both dropped lines, since "below the level too" also
                // contains it.
                Assert.DoesNotContain("below the level", text);
                Assert.DoesNotContain("after NoOutput", text);

                // Leaving NoOutput reopens the file and appends.
                TraceX.TraceOutputLevel = Level.Debug;
                TraceX.WriteLine(Level.Important, "Test", "back online");
                Assert.Contains("back online", ReadShared(file));
                // Text written before NoOutput is still there, so reopening appends and doesn't
                // truncate.
                Assert.Contains("at or above the level", ReadShared(file));
            }
            finally
            {
                // Restores the shared state even after a failing assert, so other TraceX tests
                // start clean.
                TraceX.RemoveOwnTraceFileListeners();
                TraceX.TraceOutputLevel = Level.Debug;
            }
        }

        [Fact]
        public void ImportantPassesEveryThresholdButNone()
        {
            Level old = TraceX.TraceOutputLevel;
            try
            {
                TraceX.TraceOutputLevel = Level.Max;
                // Under the Max threshold Important still passes but Audit doesn't; under None
                // even Fatal is blocked.
                Assert.True(TraceX.CheckDoOutput(Level.Important));
                Assert.False(TraceX.CheckDoOutput(Level.Audit));
                TraceX.TraceOutputLevel = Level.None;
                Assert.False(TraceX.CheckDoOutput(Level.Fatal));
            }
            finally
            {
                TraceX.TraceOutputLevel = old;
            }
        }

        [Fact]
        public void OutputStackTraceWritesTheCallStackIntoVerboseLines()
        {
            string file = Path.Combine(Path.GetTempPath(), "tracex-" + Guid.NewGuid().ToString("N") + ".csv");
            TraceX.AddTraceFileListener(file);
            try
            {
                TraceX.TraceOutputLevel = Level.Verbose;
                TraceX.OutputStackTrace = false;
                TraceX.WriteLine(Level.Verbose, "Test", "without stack");
                TraceX.OutputStackTrace = true;
                TraceX.WriteLine(Level.Verbose, "Test", "with stack");

                // Split on the platform newline, so each element is one logged line.
                string[] lines = ReadShared(file).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // WriteTrace appears only when the call stack is written into the line.
                Assert.DoesNotContain("WriteTrace", Array.Find(lines, l => l.Contains("without stack")));
                Assert.Contains("WriteTrace", Array.Find(lines, l => l.Contains("with stack")));
            }
            finally
            {
                TraceX.RemoveOwnTraceFileListeners();
                TraceX.OutputStackTrace = false;
                TraceX.TraceOutputLevel = Level.Debug;
            }
        }

        /// <summary>
        /// FileShare.ReadWrite lets the read open the file while the listener holds it open for
        /// writing.
        /// </summary>
        private static string ReadShared(string file)
        {
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }
    }
}
