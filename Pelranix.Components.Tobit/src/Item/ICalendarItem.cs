/*
 * Read-only view of a calendar entry: start and stop times, an all-day flag, location, privacy,
 * reminder settings, a formatted body and attachments. A second group of Recurrence members
 * describes the repeat pattern through enum type, subtype and end format values, plus integer
 * interval, instance, day, month and day-of-week mask fields. It extends IBaseItem for id,
 * subject, type and priority. BodyText and Attachments return disposable objects of their own.
 */
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface ICalendarItem : IBaseItem, System.IDisposable
    {
        #region properties

        System.DateTime StartTime
        {
            get;
        }

        System.DateTime StopTime
        {
            get;
        }

        bool AllDayEvent
        {
            get;
        }

        string Location
        {
            get;
        }

        bool IsRecurring
        {
            get;
        }

        bool ReminderSet
        {
            get;
        }

        int ReminderMinutesBeforeStart
        {
            get;
        }

        /// <summary>
        ///***************  Property BodyText    *************** 
        /// </summary>
        IFormattedText BodyText
        {
            get;
        }

        bool Private
        {
            get;
        }

        /// <summary>
        ///***************  Property Attachment    *************** 
        /// </summary>
        IAttachments Attachments
        {
            get;
        }

        /// <summary>
        ///***************  Members of RecurrencePatternItem    *************** 
        /// </summary>
        DvRecurrenceType RecurrenceType
        {
            get;
        }

        DvRecurrenceSubType RecurrenceSubType
        {
            get;
        }

        DvRecurrenceEndFormat RecurrenceEndFormat
        {
            get;
        }

        /// <summary>
        /// RecurrencePatternEndDate is a non-nullable DateTime and so cannot itself be null; this
        /// separate boolean is the interface's only flag for a pattern without an end date.
        /// </summary>
        bool RecurrencePatternNoEndDate
        {
            get;
        }

        System.DateTime RecurrencePatternEndDate
        {
            get;
        }

        int RecurrencePatternInterval
        {
            get;
        }

        int RecurrencePatternInstance
        {
            get;
        }

        /// <summary>
        /// A mask packed into an int, kept apart from the single RecurrencePatternDayOfWeek value
        /// below; this interface does not define its bit layout.
        /// </summary>
        int RecurrencePatternDayOfWeekMask
        {
            get;
        }

        int RecurrencePatternDayOfWeek
        {
            get;
        }

        int RecurrencePatternDayOfMonth
        {
            get;
        }

        int RecurrencePatternMonthOfYear
        {
            get;
        }

        #endregion
    }
}
