namespace Pelranix.Diagnostics
{
    /// <summary>
    /// Severity of a trace line, from the most output (Verbose) to none (NoOutput). A line is
    /// written when its level is at or above TraceX.TraceOutputLevel. Several names stand for
    /// one value.
    /// </summary>
    public enum Level
    {
        Verbose       = 0,
        Trace         = 1,
        DetailDebug   = 1,
        Detail        = 2,
        Debug1        = 3,
        TobitSdk      = 4,
        Debug         = 5,
        Info          = 10,
        Information   = 10,
        Informational = 10,
        Normal        = 10,
        Audit         = 15,
        Important     = 20,
        Warning       = 30,
        Error         = 40,
        Fehler        = 40,
        Exception     = 50,
        Critical      = 60,
        Fatal         = 70,
        Max           = 90,
        None          = 100,
        NoOutput      = 100,
    }
}
