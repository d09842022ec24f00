using System;
using System.Linq;
using Pelranix.Components.Tobit.Item;
using static Pelranix.Components.Tobit.Tobit66.Tobit66Libary;

namespace Pelranix.Components.Tobit.Tobit66.Item
{
    /// <summary>
    /// The CalendarItem of Tobit.Tobit66
    /// </summary>
    public class CalendarItem : ICalendarItem, IBaseItem, IDisposable
    {
        private DvItemTypes m_ItemType;
        private int m_Index;
        private string m_TobitId;
        private string m_Subject;

        /// <summary>
        /// It was not possible to get the information[AccessProblemEventArgs]
        /// </summary>
        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;

        internal CalendarItem(DvItemTypes itemType, int index, string tobitId, string subject)
        {
            m_ItemType = itemType;
            m_Index = index;
            m_TobitId = tobitId;
            m_Subject = subject;
            // The native side keeps one current calendar element. Creating this wrapper selects
            // it, so the getters below read whichever item was last set. If the selection fails,
            // construction throws rather than leaving a wrapper whose getters read nothing.
            if (Tobit66Libary.CalendarItem.SetCalendarItem() == false)
            {
                throw new Tobit66Exception("ConverterCalenderItem66 Kalendarelement konnte in Delphi nicht aus dem MessageItem erzeugt werden.", -1, null);
            }
        }

        void IDisposable.Dispose()
        {
            // This releases the native current item, not a handle owned by this instance. After
            // disposal, the getters that call into the library have no item to read.
            CommonItem.DisposeCurrentItem();
        }

        /// <summary>
        /// Raise the event AccessProblemEvent
        /// </summary>
        /// <param name="memberName">The name of the member</param>
        /// <param name="problem">The problem</param> 
        protected void OnAccessProblemEvent(string memberName, string problem)
        {
            // Without subscribers, failures are silent and only the default value shows that
            // something went wrong.
            if (AccessProblemEvent != null)
            {
                AccessProblemEvent(this, new AccessProblemEventArgs(memberName, problem));
            }
        }

        #region ICalendarItem Member

        /// <summary>
		/// Priority of the item
		/// </summary>
        public DvMessagePriority MessageOptionsPriority
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.MessageOptionsPriority();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    // A user cancellation passes through unchanged, so stopping the migration is
                    // not swallowed as a field error and turned into a default value. Every getter
                    // repeats this catch ahead of the general one.
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other failure is reported through the event and turned into a default,
                    // so one unreadable field does not abort the whole item.
                    OnAccessProblemEvent("MessageOptionsPriority", ex.ToString());
                    return default(DvMessagePriority);
                }
            }
        }

        /// <summary>
        /// Id of the iten
        /// </summary>
        public string Id
        {
            // These three values are captured at construction and returned without calling into
            // the library, so they never raise AccessProblemEvent.
            get { return m_TobitId; }
        }

        /// <summary>
        /// Subjuct of the item
        /// </summary> 
        public string Subject
        {
            get { return m_Subject; }
        }

        /// <summary>
        /// Type of the item
        /// </summary>
        public DvItemTypes ItemType
        {
            get { return m_ItemType; }
        }

        /// <summary>
        /// StartTime of the item
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                try
                {
                    return Helper.ConvertDateTime(Tobit66Libary.CalendarItem.StartTime());
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("StartTime", ex.ToString());
                    // The times fall back to Const.CalendarDateMinValue instead of throwing, so
                    // callers must check for that value before trusting the time.
                    return Const.CalendarDateMinValue;
                }
            }
        }

        /// <summary>
        /// EndTime of the item
        /// </summary>
        public DateTime StopTime
        {
            get
            {
                try
                {
                    return Helper.ConvertDateTime(Tobit66Libary.CalendarItem.StopTime());
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("StopTime", ex.ToString());
                    return Const.CalendarDateMinValue;
                }
            }
        }


        /// <summary>
        /// Private (True or False) of the item
        /// </summary> 
        public bool Private
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.Private();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Private", ex.ToString());
                    // When the flag cannot be read, the item is treated as private, which is the
                    // more restrictive choice.
                    return true;
                }
            }
        }

        /// <summary>
        /// is the item an all day event (True or False)
        /// </summary> 
        public bool AllDayEvent
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.AllDayEvent();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("AllDayEvent", ex.ToString());
                    // When the flag cannot be read, the item is treated as an all day event.
                    return true;
                }
            }
        }

        /// <summary>
        /// Attachments of the item
        /// </summary> 
        public IAttachments Attachments
        {
            get
            {
                try
                {
                    return null;//Komplizierter, weil man immer das einzelne CurrentItem-Attachment auswählen muss. Die gesammten Attachemnts können im Delphiteil momentan nicht herausgegeben werden.Da müsste man einen komplizierteres Interface machen
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Attachments", ex.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Location of the item
        /// </summary> 
        public string Location
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.Location();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Location", ex.ToString());
                    // A location that cannot be read becomes an empty string, never null.
                    return string.Empty;
                }
            }
        }

        public bool IsRecurring
        {
            get
            {
                try
                {
                    Boolean isRecurring = Tobit66Libary.CalendarItem.IsRecurring();
                    // SetPattern is called only here. The Recurrence* getters read the pattern
                    // without setting it, so IsRecurring must be read first and must return true
                    // before their values refer to this item.
                    if (isRecurring)
                    {
                        //setzen des Wiederholungsmuster für des CalendarItem
                        if (Tobit66Libary.CalendarItem.RecurrencePattern.SetPattern() == false)
                        {
                            // A failed SetPattern is raised as an exception so the catch below
                            // reports it under "IsRecurring/SetPattern". The getter then returns
                            // false, which treats the item as non-recurring even though the
                            // library said it recurs.
                            throw new Tobit66Exception("ConverterCalenderItem66.Recurring Wiederholungsmuster konnte in Delphi nicht aus dem MessageItem.RecurringPattern erzeugt werden.", -1, null);
                        }
                    }
                    return isRecurring;
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    // The member name holds both steps because the failure may come from
                    // IsRecurring() or from SetPattern().
                    OnAccessProblemEvent(@"IsRecurring/SetPattern", ex.ToString());
                    // When reading fails, the item is treated as non-recurring, so the pattern
                    // getters are not relied on for it.
                    return false;
                }
            }
        }

        /// <summary>
        /// Reminder for the item is set?
        /// </summary> 
        public bool ReminderSet
        {
            get
            {
                try
                {
                    // The library reports "no reminder" as -1. Any other value, including 0,
                    // counts as a reminder that is set.
                    return Tobit66Libary.CalendarItem.Reminder() != -1;
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("ReminderSet", ex.ToString());
                    // When reading fails, no reminder is reported, which matches the 0 that
                    // ReminderMinutesBeforeStart returns on failure.
                    return false;
                }
            }
        }

        /// <summary>
        /// ReminderTime in minutes
        /// </summary>
        public int ReminderMinutesBeforeStart
        {
            get
            {
                try
                {
                    // This clamps the -1 "no reminder" value to 0. For example, -1 gives 0 and 15
                    // gives 15. Callers should check ReminderSet to tell "none" apart from "at
                    // start time", since both come out as 0.
                    return Math.Max(0, Tobit66Libary.CalendarItem.Reminder());
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("ReminderMinutesBeforeStart", ex.ToString());
                    return 0;
                }
            }
        }

        /// <summary>
        /// Body of the item
        /// </summary> 
        public IFormattedText BodyText
        {
            get
            {
                try
                {
                    string bodyTextRtf = String.Empty;
                    string bodyTextPlainText = String.Empty;
                    // The text type is fixed to plain text, so only the plain text branch runs and
                    // the RTF string stays empty.
                    DvTextTypes bodyTextType = DvTextTypes.tePlainText;
                    switch (bodyTextType)
                    {
                        case DvTextTypes.tePlainText:
                            bodyTextPlainText = Tobit66Libary.CalendarItem.BodyTextPlainText();
                            break;
                        default:
                            break;
                    }
                    // On success this is never null. Null is returned only after a failure has
                    // been reported.
                    return new SimpleFormattedText(bodyTextType, bodyTextRtf, bodyTextPlainText);
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("BodyText", ex.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Type of the pattern for recurring items
        /// </summary> 
        public DvRecurrenceType RecurrenceType
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.RecurrenceType();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrenceType", ex.ToString());
                    return default(DvRecurrenceType);
                }
            }
        }

        /// <summary>
        /// SubType of the pattern for recurring items
        /// </summary> 
        public DvRecurrenceSubType RecurrenceSubType
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.RecurrenceSubType();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrenceSubType", ex.ToString());
                    // Unlike the other enum getters, this one falls back to the value 1 rather
                    // than the enum default.
                    return (DvRecurrenceSubType)1;
                }
            }
        }

        /// <summary>
        /// EndType of the pattern for recurring items
        /// </summary>
        public DvRecurrenceEndFormat RecurrenceEndFormat
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.EndFormat();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrenceEndFormat", ex.ToString());
						return default(DvRecurrenceEndFormat);
                }
            }
        }

        /// <summary>
        /// NoEndDate of the pattern for recurring items
        /// </summary> 
        public bool RecurrencePatternNoEndDate
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.NoEndDate();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternNoEndDate", ex.ToString());
                    // When reading fails, the pattern is reported as having no end date.
                    // RecurrencePatternEndDate then falls back to its own minimum value.
                    return true;
                }
            }
        }

        /// <summary>
        /// EndDate of the pattern for recurring items
        /// </summary> 
        public DateTime RecurrencePatternEndDate
        {
            get
            {
                try
                {
                    return Helper.ConvertDateTime(Tobit66Libary.CalendarItem.RecurrencePattern.EndDate());
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternEndDate", ex.ToString());
                    return Const.CalendarDateMinValue;
                }
            }
        }

        /// <summary>
        /// Interval of the pattern for recurring items
        /// </summary> 
        public int RecurrencePatternInterval
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.Interval();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternInterval", ex.ToString());
                    // The fallback is 1 and never 0, so a caller that steps by the interval still
                    // moves forward.
                    return 1;
                }
            }
        }

        /// <summary>
        /// Day of the Week mask of the pattern for recurring items
        /// </summary> 
		public int RecurrencePatternDayOfWeekMask
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.DayOfWeekMask();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternDayOfWeekMask", ex.ToString());
                    // The pattern getters for mask, instance, day and month all fall back to 1
                    // when reading fails.
                    return 1;
                }
            }
        }

        /// <summary>
        /// Instance of the pattern for recurring items
        /// </summary> 
        public int RecurrencePatternInstance
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.Instance();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternInstance", ex.ToString());
                    return 1;
                }
            }
        }

        /// <summary>
        /// DayOfWeek of the pattern for recurring items
        /// </summary> 
        public int RecurrencePatternDayOfWeek
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.DayOfWeek();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternDayOfWeek", ex.ToString());
                    return 1;
                }
            }
        }

        /// <summary>
        /// DayOfMonth of the pattern for recurring items
        /// </summary> 
        public int RecurrencePatternDayOfMonth
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.DayOfMonth();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternDayOfMonth", ex.ToString());
                    return 1;
                }
            }
        }

        /// <summary>
        /// MonthOfYear of the pattern for recurring items
        /// </summary> 
        public int RecurrencePatternMonthOfYear
        {
            get
            {
                try
                {
                    return Tobit66Libary.CalendarItem.RecurrencePattern.MonthOfYear();
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("RecurrencePatternMonthOfYear", ex.ToString());
                    return 1;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Index of Extended fields
    /// </summary>
    public enum ExtendedFieldNamesEnum
    {
        /// <summary>
        /// Index of the df 'AnniversaryDate'
        /// </summary>
        AnniversaryDate = 0,

        /// <summary>
        /// Index of the df 'Assistant'
        /// </summary>
        Assistant,

        /// <summary>
        /// Index of the df 'BirthDayDate'
        /// </summary>
        BirthDayDate, 

        /// <summary>
        /// Index of the df 'Children'
        /// </summary>
        Children,  

        /// <summary>
        /// Index of the df 'Department'
        /// </summary>
        Department, 

        /// <summary>
        /// Index of the df 'eMail3'
        /// </summary>
        eMail3, 

        /// <summary>
        /// Index of the df 'FaxOther'
        /// </summary>
        FaxOther, 

        /// <summary>
        /// Index of the df 'Gender'
        /// </summary>
        Gender,  

        /// <summary>
        /// Index of the df 'Home2City'
        /// </summary>
        Home2City, 

        /// <summary>
        /// Index of the df 'Home2Country'
        /// </summary>
        Home2Country,

        /// <summary>
        /// Index of the df 'Home2State'
        /// </summary>
        Home2State, 

        /// <summary>
        /// Index of the df 'Home2Street'
        /// </summary>
        Home2Street,

        /// <summary>
        /// Index of the df 'Home2Zip'
        /// </summary>
        Home2Zip,

        /// <summary>
        /// Index of the df 'HomeCity'
        /// </summary>
        HomeCity,

        /// <summary>
        /// Index of the df 'HomeCountry'
        /// </summary>
        HomeCountry,

        /// <summary>
        /// Index of the df 'HomeState'
        /// </summary>
        HomeState,

        /// <summary>
        /// Index of the df 'HomeStreet'
        /// </summary>
        HomeStreet,

        /// <summary>
        /// Index of the df 'HomeZip'
        /// </summary>
        HomeZip,

        /// <summary>
        /// Index of the df 'JobTitle'
        /// </summary>
        JobTitle = 18,

        /// <summary>
        /// Index of the df 'LicensePlateNumber'
        /// </summary>
        LicensePlateNumber = 19,

        /// <summary>
        /// Index of the df 'LocalExtension'
        /// </summary>
        LocalExtension = 20,

        /// <summary>
        /// Index of the df 'Manager'
        /// </summary>
        Manager = 21,

        /// <summary>
        /// Index of the df 'NameSuffix'
        /// </summary>
        NameSuffix,

        /// <summary>
        /// Index of the df 'Nickname'
        /// </summary>
        Nickname,

        /// <summary>
        /// Index of the df 'Office'
        /// </summary>
        Office,

        /// <summary>
        /// Index of the df 'PersonalNumber'
        /// </summary>
        PersonalNumber,

        /// <summary>
        /// Index of the df 'PhoneAssistant'
        /// </summary>
        PhoneAssistant,

        /// <summary>
        /// Index of the df 'PhoneCallback'
        /// </summary>
        PhoneCallback,

        /// <summary>
        /// Index of the df 'PhoneCar'
        /// </summary>
        PhoneCar,

        /// <summary>
        /// Index of the df 'PhoneCompany'
        /// </summary>
        PhoneCompany,

        /// <summary>
        /// Index of the df 'PhoneISDN'
        /// </summary>
        PhoneISDN,

        /// <summary>
        /// Index of the df 'PhoneOffice2'
        /// </summary>
        PhoneOffice2,

        /// <summary>
        /// Index of the df 'PhoneOther'
        /// </summary>
        PhoneOther,

        /// <summary>
        /// Index of the df 'PhonePager'
        /// </summary>
        PhonePager,

        /// <summary>
        /// Index of the df 'PhonePrimary'
        /// </summary>
        PhonePrimary,

        /// <summary>
        /// Index of the df 'PhonePrivate2'
        /// </summary>
        PhonePrivate2,

        /// <summary>
        /// Index of the df 'PhoneRadio'
        /// </summary>
        PhoneRadio,


        /// <summary>
        /// Index of the df 'Profession'
        /// </summary>
        Profession,

        /// <summary>
        /// Index of the df 'SpouseName'
        /// </summary>
        SpouseName,

        /// <summary>
        /// Index of the df 'Telex'
        /// </summary>
        Telex,

        /// <summary>
        /// Index of the df 'VoIPAddress'
        /// </summary>
        VoIPAddress,

        /// <summary>
        /// Index of the df 'VoIPNumber'
        /// </summary>
        VoIPNumber
    }
}
