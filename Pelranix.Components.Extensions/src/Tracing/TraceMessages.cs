/*
 * Keeps fixed trace message texts as string constants; texts with {0} or {1} placeholders are
 * composite format strings to fill through string.Format.
 */
namespace Pelranix.Components.Extensions.Tracing
{
    /// <summary>
    /// Diese Klasse enthält alle Nachrichten, die vom Exhibit im Trace protokolliert werden.
    /// </summary>
    public class TraceMessages
    {
        public const string EventScreensaverExit = "Event: ScreensaverExit";
        public const string CreateMainWindowStart = "Create MainWindow started";
        public const string CreateMainWindowEnd = "Create MainWindow ended";
        public const string Restart = "Exhibit restart (e. g. through Restart-Timer)";

        // Logging
        public const string InitDataLoggingStart = "Initialize DataLogging started";
        public const string InitDataLoggingEnd = "Initialize DataLogging ended";
        public const string CreateDataLogFile = "Data log file '{0}' created.";
        public const string OpenDataLogFile = "Existing data log file '{0}' opened.";
        /// <summary>
        /// Arguments pass as file name for {0}, then line number for {1}, though {1} appears first
        /// in the text.
        /// </summary>
        public const string DataLogReadLineException = "An exception occured while readling line {1} in data logging file '{0}'!";
        /// <summary>
        /// {0} takes the file name and {1} the number of rows read.
        /// </summary>
        public const string ReadDataLogFile = "Read data logging file '{0}' with {1} data rows.";
    }
}
