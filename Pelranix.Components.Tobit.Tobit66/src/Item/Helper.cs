using System;

namespace Pelranix.Components.Tobit.Tobit66.Item
{
    /// <summary>
    /// Conversions of the values the native library returns (dates as DateTime or text).
    /// </summary>
    internal static class Helper
    {
        /// <summary>
        /// A date on or before 1970-01-01, or one that cannot be read, is Const.CalendarDateMinValue.
        /// toUtc treats the value as local time.
        /// </summary>
        public static DateTime ConvertDateTime(object obj, bool toUtc = false)
        {
            DateTime d;
            try { d = Convert.ToDateTime(obj); }
            catch (FormatException) { return Const.CalendarDateMinValue; }
            if (d <= Const.CalendarDateMinValue) return Const.CalendarDateMinValue;
            return toUtc ? DateTime.SpecifyKind(d, DateTimeKind.Local).ToUniversalTime() : d;
        }
    }
}
