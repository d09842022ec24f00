/*
 * Wraps a DvApi32.CalendarItem COM object and exposes its data through the ICalendarItem and
 * IBaseItem properties. Id, Subject and ItemType return values handed to the constructor. Every
 * other property reads the wrapped object on each access. Each of those getters rethrows
 * UserBreakException; any other exception raises AccessProblemEvent with the property name and
 * exception text, and the getter then returns a fixed fallback value, so callers get a value
 * rather than an exception. The recurrence getters fetch the RecurrencePattern on first use and
 * cache it. Disposing through IDisposable releases the COM object and clears the reference, after
 * which getters that read it fall into their fallback path.
 */
using Pelranix.Components.Tobit.Item;
using static Pelranix.Components.Tools.UserBreak;
using System;

namespace Pelranix.Components.Tobit.Tobit8.Item
{
    public class CalendarItem : ICalendarItem, IBaseItem, IDisposable
    {
        #region private Felder

        /// <summary>
        /// The wrapped COM calendar object. It is set once by the constructor, which rejects null,
        /// and is set back to null only by Dispose.
        /// </summary>
        private DvApi32.CalendarItem m_TobitCalendarItem = null;

        /// <summary>
        /// Cached recurrence pattern. It stays null until a recurrence getter calls
        /// InitiateRecurrencePattern. Dispose leaves it as it is, so a pattern cached before
        /// disposal still answers afterwards.
        /// </summary>
        private DvApi32.RecurrencePattern m_RecurrencePattern;


        /// <summary>
        /// Item type supplied by the creator; ItemType returns it without touching the COM object
        /// and so can never fail.
        /// </summary>
        private DvItemTypes m_ItemType;

        private int m_Index;

        /// <summary>
        /// Id and subject are captured at construction, so Id and Subject never raise
        /// AccessProblemEvent and do not reflect later changes on the COM object.
        /// </summary>
        private string m_TobitId;
        private string m_Subject;

        #endregion

        #region public events

        /// <summary>
        /// Raised by a getter when reading the COM object throws anything other than
        /// UserBreakException. The args carry the property name as a string and the full exception
        /// text.
        /// </summary>
        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;

        #endregion

        #region public ctor

        /// <summary>
        /// Only tobitCalendarItem is checked for null. A null tobitId or subject is accepted and
        /// later returned as is by Id and Subject.
        /// </summary>
        internal CalendarItem(DvApi32.CalendarItem tobitCalendarItem, DvItemTypes itemType, int index, string tobitId, string subject)
        {
            if (tobitCalendarItem == null)
            {
                throw new ArgumentNullException("tobitCalendarItem", "darf nicht null sein");
            }

            m_TobitCalendarItem = tobitCalendarItem;
            m_ItemType = itemType;
            m_Index = index;
            m_TobitId = tobitId;
            m_Subject = subject;
        }

        #endregion

        #region protected

        /// <summary>
        /// Does nothing when no handler is attached. Otherwise every handler runs synchronously on
        /// the calling thread before the failing getter returns its fallback value.
        /// </summary>
        protected void OnAccessProblemEvent(string memberName, string problem)
        {
            if (AccessProblemEvent != null)
            {
                AccessProblemEvent(this, new AccessProblemEventArgs(memberName, problem));
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Explicit implementation, so callers must go through an IDisposable reference or a using
        /// block. The loop calls ComRelease.Release until it returns zero or less. Calling Dispose
        /// a second time is harmless because the null check skips the loop.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (m_TobitCalendarItem != null)
            {
                while (Pelranix.GlobalInterfaces.ComRelease.Release(m_TobitCalendarItem) > 0) ;
            }

            // With the reference cleared, a later getter that reads it throws
            // NullReferenceException, which its general catch turns into an event plus the
            // fallback value.
            m_TobitCalendarItem = null;
        }

        #endregion

        #region ICalendarItem Members

        public string Id
        {
            get
            {
                return m_TobitId;
            }
        }

        public string Subject
        {
            get
            {
                return m_Subject;
            }
        }

        public DvItemTypes ItemType
        {
            get
            {
                return m_ItemType;
            }
        }

        /// <summary>
        /// Always reports normal priority, without reading anything from the COM object.
        /// </summary>
        public DvMessagePriority MessageOptionsPriority
        {
            get
            {
                return DvMessagePriority.DvMsgNormal;
            }
        }

        /// <summary>
        /// Reads the pattern from the COM object. Callers invoke it only while the cache is null,
        /// so a fetch that throws leaves the cache null and the next getter tries again. If the COM
        /// property returns null, the getter's following member access throws and is reported like
        /// any other failure.
        /// </summary>
        private void InitiateRecurrencePattern()
        {
            m_RecurrencePattern = m_TobitCalendarItem.RecurrencePattern;
        }

        #endregion

        #region IBaseItem Members

        /// <summary>
        /// Converts through Helper.ConvertDateTime. On failure it returns
        /// Const.CalendarDateMinValue, so a caller can compare against that constant instead of
        /// catching an exception.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                try
                {
                    return Helper.ConvertDateTime(m_TobitCalendarItem.StartTime);
                }
                catch (UserBreakException ex)
                {
                    // This catch must stay ahead of the general one. It lets a user break
                    // propagate to the caller instead of being reported and replaced by a default
                    // value. The same pairing appears in every getter below.
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("StartTime", ex.ToString());
                    return Const.CalendarDateMinValue;
                }
            }
        }

        /// <summary>
        /// Has the same fallback as StartTime, so if both reads fail, start and stop come back
        /// equal.
        /// </summary>
        public DateTime StopTime
        {
            get
            {
                try
                {
                    return Helper.ConvertDateTime(m_TobitCalendarItem.StopTime);
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("StopTime", ex.ToString());
                    return Const.CalendarDateMinValue;
                }
            }
        }

        /// <summary>
        /// When the flag cannot be read, the item is treated as private (true).
        /// </summary>
        public bool Private
        {
            get
            {
                try
                {
                    return m_TobitCalendarItem.Private;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Private", ex.ToString());
                    return true;
                }
            }
        }

        /// <summary>
        /// Falls back to true, which treats an unreadable item as all-day.
        /// </summary>
        public bool AllDayEvent
        {
            get
            {
                try
                {
                    return m_TobitCalendarItem.AllDayEvent;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("AllDayEvent", ex.ToString());
                    return true;
                }
            }
        }

        /// <summary>
        /// Builds a new Attachments wrapper on every access. On failure it wraps null instead, so
        /// callers still receive an object rather than null.
        /// </summary>
        public IAttachments Attachments
        {
            get
            {
                try
                {
                    return new Attachments(m_TobitCalendarItem.Attachments);
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Attachments", ex.ToString());
                    return new Attachments(null);
                }
            }
        }
        #endregion

        #region ICalendarItem Members

        /// <summary>
        /// Falls back to an empty string. A null coming back from the COM object is passed through
        /// unchanged, since no exception occurs.
        /// </summary>
        public string Location
        {
            get
            {
                try
                {
                    return m_TobitCalendarItem.Location;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Location", ex.ToString());
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Falls back to true, while RecurrenceType falls back to DvNotRecurring, so the two can
        /// disagree when reads fail.
        /// </summary>
        public bool IsRecurring
        {
            get
            {
                try
                {
                    return m_TobitCalendarItem.IsRecurring;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("IsRecurring", ex.ToString());
                    return true;
                }
            }
        }

        /// <summary>
        /// A Reminder value of -1 means no reminder. For example, Reminder 15 gives true and -1
        /// gives false; any other value, including other negatives, counts as set.
        /// </summary>
        public bool ReminderSet
        {
            get
            {
                try
                {
                    return (m_TobitCalendarItem.Reminder != -1);
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("ReminderSet", ex.ToString());
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads Reminder twice: once inside ReminderSet and once here. For example, Reminder 30
        /// returns 30, and -1 returns 0. If the read inside ReminderSet fails, that property
        /// reports under "ReminderSet" and returns false, so this getter returns 0 without raising
        /// an event of its own.
        /// </summary>
        public int ReminderMinutesBeforeStart
        {
            get
            {
                try
                {
                    if (ReminderSet)
                    {
                        return m_TobitCalendarItem.Reminder;
                    }

                    return 0;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("ReminderMinutesBeforeStart", ex.ToString());
                    return 0;
                }
            }
        }

        /// <summary>
        /// Wraps the COM body text in a new FormattedText on each access. On failure it returns an
        /// empty plain-text SimpleFormattedText, so the result is never null from this path.
        /// </summary>
        public IFormattedText BodyText
        {
            get
            {
                try
                {
                    return new FormattedText(m_TobitCalendarItem.BodyText);
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("BodyText", ex.ToString());
                    return new SimpleFormattedText(DvTextTypes.DvTextPlainText, string.Empty, string.Empty);
                }
            }
        }

        /// <summary>
        /// Like every recurrence getter below, it initializes the cached pattern only while it is
        /// null and then reads one member from it. The fallback here is DvNotRecurring.
        /// </summary>
        public DvRecurrenceType RecurrenceType
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.RecurrenceType;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrenceType", ex.ToString());
                    return DvRecurrenceType.DvNotRecurring;
                }
            }
        }

        /// <summary>
        /// On failure it returns DvRecurrenceSubType.Invalid.
        /// </summary>
        public DvRecurrenceSubType RecurrenceSubType
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.RecurrenceSubType;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrenceSubType", ex.ToString());
                    return DvRecurrenceSubType.Invalid;
                }
            }
        }

        /// <summary>
        /// On failure it reports DvEndNo as the end format.
        /// </summary>
        public DvRecurrenceEndFormat RecurrenceEndFormat
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.EndFormat;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrenceEndFormat", ex.ToString());
                    return DvRecurrenceEndFormat.DvEndNo;
                }
            }
        }

        /// <summary>
        /// Falls back to true, meaning no end date.
        /// </summary>
        public bool RecurrencePatternNoEndDate
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.NoEndDate;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternNoEndDate", ex.ToString());
                    return true;
                }
            }
        }

        /// <summary>
        /// Converted through Helper.ConvertDateTime like StartTime. On failure it returns
        /// Const.CalendarDateMinValue.
        /// </summary>
        public DateTime RecurrencePatternEndDate
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return Helper.ConvertDateTime(m_RecurrencePattern.EndDate);
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternEndDate", ex.ToString());
                    return Const.CalendarDateMinValue;
                }
            }
        }

        /// <summary>
        /// Falls back to 0. A caller can tell a failed read from a returned 0 only by listening to
        /// AccessProblemEvent.
        /// </summary>
        public int RecurrencePatternInterval
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.Interval;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternInterval", ex.ToString());
                    return 0;
                }
            }
        }

        /// <summary>
        /// The mask is returned as the raw int from the pattern, without any conversion. The
        /// fallback is 0.
        /// </summary>
        public int RecurrencePatternDayOfWeekMask
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.DayOfWeekMask;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternDayOfWeekMask", ex.ToString());
                    return 0;
                }
            }
        }

        /// <summary>
        /// Falls back to 0, the same as the other integer pattern getters.
        /// </summary>
        public int RecurrencePatternInstance
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.Instance;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternInstance", ex.ToString());
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returned as the raw int from the pattern, not as System.DayOfWeek. The fallback is 0.
        /// </summary>
        public int RecurrencePatternDayOfWeek
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.DayOfWeek;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternDayOfWeek", ex.ToString());
                    return 0;
                }
            }
        }

        /// <summary>
        /// Falls back to 0 on failure.
        /// </summary>
        public int RecurrencePatternDayOfMonth
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.DayOfMonth;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternDayOfMonth", ex.ToString());
                    return 0;
                }
            }
        }

        /// <summary>
        /// Falls back to 0 on failure. As with all pattern getters, this reads the cached pattern
        /// even after Dispose, if the pattern was fetched earlier.
        /// </summary>
        public int RecurrencePatternMonthOfYear
        {
            get
            {
                try
                {
                    if (m_RecurrencePattern == null)
                    {
                        InitiateRecurrencePattern();
                    }

                    return m_RecurrencePattern.MonthOfYear;
                }
                catch (UserBreakException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternMonthOfYear", ex.ToString());
                    return 0;
                }
            }
        }

        #endregion
    }
}
