using System;
// ReSharper disable CheckNamespace

namespace Pelranix.Components.Extensions.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Gibt ein DateTime zurück, welches Tag, Monat und Uhrzeit des DateTime-Wertes enthält, mit dem die Methode aufgerufen wurde, und dessen Jahr auf 4 gesetzt ist.
        /// </summary>
        public static DateTime GetDateTimeOfYear(this DateTime date)
        {
            // Year 4 keeps the dates comparable by day and time only; as a leap year it also holds
            // 29 February.
            return new DateTime(4,date.Month, date.Day).Add(date.TimeOfDay);
        }

        /// <summary>
        /// Example: 2024-03-05 14:07:09.042 gives "2024-03-05 14-07-09-042"; dashes replace colons,
        /// which file names cannot hold.
        /// </summary>
        public static string ToFileName(this DateTime date, string extension = "")
        {
            string file = date.Year.ToString("0000") + "-" +
                          date.Month.ToString("00") + "-" +
                          date.Day.ToString("00") + " " +
                          date.Hour.ToString("00") + "-" +
                          date.Minute.ToString("00") + "-" +
                          date.Second.ToString("00") + "-" +
                          date.Millisecond.ToString("000");
            if(!String.IsNullOrWhiteSpace(extension))
            {
                file = file + "." + extension;
            }
            return file;
        }

        /// <summary>
        /// Drops the sub-second part and also sets Kind to Unspecified.
        /// </summary>
        public static DateTime GetRoundedToSeconds(this DateTime dateTime)
        {
            return new DateTime(dateTime.Year,
                                  dateTime.Month,
                                  dateTime.Day,
                                  dateTime.Hour,
                                  dateTime.Minute,
                                  dateTime.Second);
        }

        /// <summary>
        /// Drops ticks below one millisecond; Kind also becomes Unspecified.
        /// </summary>
        public static DateTime GetRoundedToMilliSeconds(this DateTime dateTime)
        {
            return new DateTime(dateTime.Year,
                                  dateTime.Month,
                                  dateTime.Day,
                                  dateTime.Hour,
                                  dateTime.Minute,
                                  dateTime.Second,
                                  dateTime.Millisecond);
        }
    }
    }
