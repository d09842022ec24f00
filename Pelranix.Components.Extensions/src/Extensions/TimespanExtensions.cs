/*
 * Rounds a TimeSpan's total milliseconds to the nearest whole number with Math.Round's default
 * half-to-even rule and returns it as a long.
 */
namespace Pelranix.Components.Extensions.Extensions
{
    using System;

    public static class TimespanExtensions
    {
        public static long GetTotalMilliSecondsAsInt(this TimeSpan ts)
        {
            return Convert.ToInt64(Math.Round(ts.TotalMilliseconds));
        }
    }
}
