// The tests share process-wide state (environment variables of the stand-ins, TraceX, open forms).
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
