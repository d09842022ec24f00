/*
 * Event data for progress reports: a message, a severity and nullable current, minimum and maximum
 * values, so a report can leave out any number. No check keeps CurrentValue inside the range.
 */
using System;
using Pelranix.Components.Extensions.Tracing;

namespace Pelranix.Components.Extensions.Events
{
    public class ProgressEventArgs :EventArgs
    {
        public int? Min { get; set; }
        public int? Max { get; set; }
        public int? CurrentValue { get; set; }
        public string Message { get; set; }
        public TraceXLevel Level { get; set; }

        public ProgressEventArgs(string message, int? currentValue, int? min, int? max, TraceXLevel level)
        {
            Min = min;
            Max = max;
            CurrentValue = currentValue;
            Message = message;
            Level = level;
        }
    }
}
