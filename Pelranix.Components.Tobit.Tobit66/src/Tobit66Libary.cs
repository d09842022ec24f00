/*
 * Declares the P/Invoke surface of the native Tobit66Libary.dll, grouped into nested classes by
 * area: session and diagnostics, archive, generic item, and link, voice, fax, mail and calendar
 * items. Apart from the index or id that selects an archive or item, the read calls name no
 * object, so they act on state the library keeps as current. Text results use two native calls: a
 * size query, then a fill call into a StringBuilder whose capacity is the reported length plus
 * 100. A public wrapper hides each private fill extern. Date values come back as OLE Automation
 * doubles and are converted with DateTime.FromOADate.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Pelranix.Components.MapiInterface;
namespace Pelranix.Components.Tobit.Tobit66
{
    public class Tobit66Libary
    {
        public const int Tobit66LibaryVersion = 112;
        /// <summary>
        /// Every extern below names the library only by file name, so Windows resolves it through
        /// the normal DLL search order when the first call is made.
        /// </summary>
        private const string DLLPATH = "Tobit66Libary.dll";

        /// <summary>
        /// Thrown by code in this assembly, for example by the FaxItem constructor when SetFaxItem
        /// returns false.
        /// </summary>
        public class Tobit66Exception : TobitException
        {
            public Tobit66Exception(string message) : base(message) { }

            public Tobit66Exception(string message, int aNumber, Exception innerException) : base(message) { }
        }

        /// <summary>
        /// The text passed in becomes the exception message.
        /// </summary>
        public class Tobit66ProgramVersionException : TobitException
        {
            public Tobit66ProgramVersionException(string codeLocation) : base(codeLocation) { }
        }

        //Diese Klasse soll alle Debug Ausgabefunktionen enrhalten
        public class Common
        {                
            [DllImport(DLLPATH)]
            public static extern void SetDebugOutput(bool state);

            [DllImport(DLLPATH)]
            public static extern string GetErrorText();
            [DllImport(DLLPATH)]
            public static extern int CheckDll();
            /// <summary>
            /// Without a CharSet, DllImport marshals string parameters as ANSI and the bool result
            /// as a 4-byte Win32 BOOL. The same applies to every extern in this class.
            /// </summary>
            [DllImport(DLLPATH)]
            public static extern bool Login(string logFileName);
            [DllImport(DLLPATH)]
            public static extern bool LoginUser(string logFileName, string server, string user, string pass);
            [DllImport(DLLPATH)]
            public static extern bool GetLoggedIn();
            [DllImport(DLLPATH)]
            public static extern bool Logoff();
            [DllImport(DLLPATH)]
            public static extern string GetVersionString();
            [DllImport(DLLPATH)]
            public static extern string GetUserName();
        }

        public class Archive
        {
            /// <summary>
            /// GetCurrentArchiveCount and DisposeCurrentArchive take no archive id, so they act on
            /// the archive chosen here.
            /// </summary>
            [DllImport(DLLPATH)]
            public static extern bool SetCurrentArchive(string archiveId);

            [DllImport(DLLPATH)]
            public static extern int GetCurrentArchiveCount();

            [DllImport(DLLPATH)]
            public static extern void DisposeCurrentArchive();
        }

        public class CommonItem
        {     
            [DllImport(DLLPATH)]
            public static extern string GetMessageItem(int index);

            /// <summary>
            /// Selects an item by index. The other CommonItem calls and the typed Set*Item calls
            /// take no index, so they rely on the library's current item.
            /// </summary>
            [DllImport(DLLPATH)]
            public static extern bool SetCurrentItem(int index);

            [DllImport(DLLPATH)]
            public static extern int GetSubjectSize();

            [DllImport(DLLPATH, EntryPoint = "GetSubject")]
            static extern void GetSubject_Internal(ref StringBuilder subject);

            public static string GetSubject()
            {
                // The size query comes first and the buffer gets 100 characters of headroom. For
                // example, a reported size of 40 gives a capacity of 140. The result is whatever
                // the fill call leaves in the builder.
                int length = GetSubjectSize();
                StringBuilder subject = new StringBuilder(length + 100);
                GetSubject_Internal(ref subject);
                return subject.ToString(); ;
            }


            [DllImport(DLLPATH)]
            public static extern DvItemTypes GetItemType();

            /// <summary>
            /// Called from FaxItem.Dispose. It takes no index and acts on the current item.
            /// </summary>
            [DllImport(DLLPATH)]
            public static extern void DisposeCurrentItem();

            [DllImport(DLLPATH)]
            public static extern int GetIdSize();

            [DllImport(DLLPATH, EntryPoint = "GetId")]
            static extern void GetId_Internal(ref StringBuilder subject);

            public static string GetId()
            {
                // Reads the current item's id with the same size-then-fill pattern as GetSubject.
                int length = GetIdSize();
                StringBuilder subject = new StringBuilder(length + 100);
                GetId_Internal(ref subject);
                return subject.ToString(); ;
            }
        }

        public class LinkItem
        {
            [DllImport(DLLPATH, EntryPoint = "LinkItemSetMailItem")]
            public static extern bool SetLinkItem();

            [DllImport(DLLPATH, EntryPoint = "LinkItemSubjectSize")]
            public static extern int SubjectSize();

            [DllImport(DLLPATH, EntryPoint = "LinkItemSubject")]
            static extern void Subject_Internal(ref StringBuilder subject);

            public static string Subject()
            {
                // The size query and the fill call are separate native calls with nothing tying
                // them together. The length and the text match only if the library's current item
                // stays the same between them.
                int length = SubjectSize();
                StringBuilder subject = new StringBuilder(length + 100);
                Subject_Internal(ref subject);
                return subject.ToString(); ;
            }

            [DllImport(DLLPATH, EntryPoint = "LinkItemTargetSize")]
            public static extern int TargetSize();

            [DllImport(DLLPATH, EntryPoint = "LinkItemTarget")]
            static extern void Target_Internal(ref StringBuilder target);

            public static string Target()
            {
                // Same pattern as Subject, for the current link item's target text.
                int length = TargetSize();
                StringBuilder target = new StringBuilder(length + 100);
                Target_Internal(ref target);
                return target.ToString(); ;
            }
        }

        public class VoiceItem
        {
            [DllImport(DLLPATH, EntryPoint = "VoiceItemSetVoiceItem")]
            public static extern bool SetVoiceItem();

            [DllImport(DLLPATH, EntryPoint = "VoiceItemSubjectSize")]
            public static extern int SubjectSize();

            [DllImport(DLLPATH, EntryPoint = "VoiceItemSubject")]
            static extern void Subject_Internal(ref StringBuilder subject);

            public static string Subject()
            {
                int length = SubjectSize();
                StringBuilder subject = new StringBuilder(length + 100);
                Subject_Internal(ref subject);
                return subject.ToString(); ;
            }

            [DllImport(DLLPATH, EntryPoint = "VoiceItemToSize")]
            public static extern int ToSize();

            [DllImport(DLLPATH, EntryPoint = "VoiceItemTo")]
            static extern void To_Internal(ref StringBuilder target);

            public static string To()
            {
                // Same size-then-fill pattern as Subject, for the current voice item's To text.
                int length = ToSize();
                StringBuilder target = new StringBuilder(length + 100);
                To_Internal(ref target);
                return target.ToString(); ;
            }

            [DllImport(DLLPATH, EntryPoint = "VoiceItemFieldSize")]
            public static extern int FieldSize(int fieldIndex);

            [DllImport(DLLPATH, EntryPoint = "VoiceItemFieldValue")]
            static extern void Field_Internal(ref StringBuilder PlainTextResult);

            public static string GetField(int fieldIndex)
            {
                // FieldSize receives the field index but Field_Internal does not. Which field the
                // fill call writes therefore depends on the FieldSize call just before it, so
                // these two calls must stay together and in this order.
                int length = FieldSize(fieldIndex);
                StringBuilder subject = new StringBuilder(length + 100);
                Field_Internal(ref subject);
                return subject.ToString(); ;
            }
        }

        public class FaxItem
        {
            /// <summary>
            /// Called once from the FaxItem constructor, where a false result makes the constructor
            /// throw.
            /// </summary>
            [DllImport(DLLPATH, EntryPoint = "FaxItemSetFaxItem")]
            public static extern bool SetFaxItem();
      
            [DllImport(DLLPATH, EntryPoint = "FaxItemFieldSize")]
            public static extern int FieldSize(int fieldIndex);
        
            [DllImport(DLLPATH, EntryPoint = "FaxItemFieldValue")]
            static extern void Field_Internal(ref StringBuilder PlainTextResult);
           
            public static string GetField(int fieldIndex)
            {
                // Item.FaxItem uses this for every fax field, with the index passed only to the
                // size query as in VoiceItem.GetField. For example, FieldSize(117) reporting 12
                // gives a 112-character buffer.
                int length = FieldSize(fieldIndex);
                StringBuilder subject = new StringBuilder(length + 100);
                Field_Internal(ref subject);
                return subject.ToString(); ;
            }
        }

        public class MailItem
        {
            [DllImport(DLLPATH, EntryPoint = "MailItemReceived")]
            public static extern bool Received();

            /// <summary>
            /// Fills two caller-supplied builders without a size query, so the caller chooses their
            /// capacity.
            /// </summary>
            [DllImport(DLLPATH, EntryPoint = "MailItemTobitFrom")]
            public static extern void TobitFrom(ref StringBuilder tobitFromEmail, ref StringBuilder tobitFromDisplayname);

            [DllImport(DLLPATH, EntryPoint = "MailItemBodyTextType")]
            public static extern DvTextTypes BodyTextType();

            [DllImport(DLLPATH, EntryPoint = "MailItemHTMLTextSize")]
            public static extern int HTMLTextSize();

            [DllImport(DLLPATH, EntryPoint = "MailItemHTMLText")]
            static extern void HTMLText_Internal(ref StringBuilder htmlTextResult);
            
            public static string HTMLText()
            {
                    // Sizes the buffer from HTMLTextSize plus 100, like the other text readers.
                    int length = HTMLTextSize();
                    StringBuilder htmlTextResult = new StringBuilder(length + 100);
                    HTMLText_Internal(ref htmlTextResult);
                    return htmlTextResult.ToString();
            }

            [DllImport(DLLPATH, EntryPoint = "MailItemPlainTextSize")]
            public static extern int PlainTextSize();

            [DllImport(DLLPATH, EntryPoint = "MailItemPlainText")]
            static extern void PlainText_Internal(ref StringBuilder PlainTextResult);
            
            public static string PlainText()
            {
                int length = PlainTextSize();
                StringBuilder subject = new StringBuilder(length+100);
                PlainText_Internal(ref subject);
                return subject.ToString();    
            }
            
            [DllImport(DLLPATH, EntryPoint = "MailItemSubjectSize")]
            public static extern int SubjectSize();

            [DllImport(DLLPATH, EntryPoint = "MailItemSubject")]
            static extern void Subject_Internal(ref StringBuilder subject);

            public static string Subject()
            {
                int length = SubjectSize();
                StringBuilder subject = new StringBuilder(length + 100);
                Subject_Internal(ref subject);
                return subject.ToString();
            }

            [DllImport(DLLPATH, EntryPoint = "MailItemViewed")]
            public static extern bool Viewed();

            [DllImport(DLLPATH, EntryPoint = "MailItemStatusTime")]
            static extern double StatusTime_Internal();

            /// <summary>
            /// FromOADate reads the double as days since 30 December 1899, with the fraction as the
            /// time of day. For example, 1.5 gives 31 December 1899 12:00. Values outside the OLE
            /// date range make it throw ArgumentException.
            /// </summary>
            public static DateTime StatusTime()
            {
                return DateTime.FromOADate(StatusTime_Internal());
                    
            }
            [DllImport(DLLPATH, EntryPoint = "MailItemSendTime")]
            static extern double SendTime_Internal();

            public static DateTime SendTime()
            {
                var time = DateTime.FromOADate(SendTime_Internal());
                return time;
            }
            [DllImport(DLLPATH, EntryPoint = "MailItemSetRecipientsType")]
            public static extern int SetRecipientsType(OlMailRecipientType outlookType);
            
            /// <summary>
            /// Writes recipient i into caller-supplied email and display-name builders without a
            /// size query, so the caller chooses their capacity.
            /// </summary>
            [DllImport(DLLPATH, EntryPoint = "MailItemSetRecipientIndex")]
            public static extern void SetRecipientIndex(int i, ref StringBuilder email, ref StringBuilder displayName);
            
            /// <summary>
            /// Both release calls take no argument and act on the library's current recipient
            /// state.
            /// </summary>
            [DllImport(DLLPATH, EntryPoint = "MailItemReleaseCurrentRecipient")]
            public static extern void ReleaseCurrentRecipient();

            [DllImport(DLLPATH, EntryPoint = "MailItemReleaseCurrentRecipients")]
            public static extern void ReleaseCurrentRecipients();

            [DllImport(DLLPATH, EntryPoint = "MailItemAttachsmentsCount")]
            public static extern int AttachsmentsCount();

            [DllImport(DLLPATH, EntryPoint = "MailItemAttachmentItemSize")]
            static extern int AttachmentItemSize(int i);
            [DllImport(DLLPATH, EntryPoint="MailItemAttachmentItem")]
            static extern void AttachmentItem_Internal(ref StringBuilder fileName);
            
            public static string AttachmentItem(int i)
            {
                // The attachment index goes only to the size query, and the fill call relies on
                // it, as with the field readers.
                int length = AttachmentItemSize(i);
                StringBuilder subject = new StringBuilder(length + 100);
                AttachmentItem_Internal(ref subject);
                return subject.ToString();
            }

            [DllImport(DLLPATH, EntryPoint = "MailItemAttachmentDescriptionSize")]
            static extern int AttachmentDescriptionSize();

            [DllImport(DLLPATH, EntryPoint = "MailItemAttachmentDescription")]
            static extern void AttachmentDescription_Internal(ref StringBuilder description);
            
            public static string AttachmentDescription()
            {
                // Neither the description nor the display-name calls take an attachment index, so
                // they read from whichever attachment the library treats as current.
                int length = AttachmentDescriptionSize();
                StringBuilder subject = new StringBuilder(length + 100);
                AttachmentDescription_Internal(ref subject);
                return subject.ToString();
            }

            [DllImport(DLLPATH, EntryPoint = "MailItemAttachmentDisplayNameSize")]
            static extern int AttachmentDisplayNameSize();

            [DllImport(DLLPATH, EntryPoint = "MailItemAttachmentDisplayName")]
            static extern void AttachmentDisplayName_Internal(ref StringBuilder displayName);
            
            public static string AttachmentDisplayName()
            {
                int length = AttachmentDisplayNameSize();
                StringBuilder subject = new StringBuilder(length + 100);
                AttachmentDisplayName_Internal(ref subject);
                return subject.ToString();
            }

            /// <summary>
            /// Path and file name are passed as ANSI strings. No result is declared, so success
            /// cannot be checked from this signature.
            /// </summary>
            [DllImport(DLLPATH, EntryPoint = "MailItemAttachmentCopyOut")]
            public static extern void AttachmentCopyOut(string path, string fileName);

            [DllImport(DLLPATH, EntryPoint = "MailItemSetMailItem")]
            public static extern bool SetMailItem();
        }

        public class CalendarItem
        {
            [DllImport(DLLPATH, EntryPoint = "CalendarItemSubjectSize")]
            public static extern int SubjectSize();

            [DllImport(DLLPATH, EntryPoint = "CalendarItemSubject")]
            static extern void Subject_Internal(ref StringBuilder result);

            public static string Subject()
            {
                int length = SubjectSize();
                StringBuilder subject = new StringBuilder(length + 100);
                Subject_Internal(ref subject);
                return subject.ToString();
            }

            [DllImport(DLLPATH, EntryPoint = "CalendarItemLocationSize")]
            public static extern int LocationSize();

            [DllImport(DLLPATH, EntryPoint = "CalendarItemLocation")]
            static extern void Location_Internal(ref StringBuilder result);
            
            public static string Location()
            {
                int length = LocationSize();
                StringBuilder result = new StringBuilder(length + 100);
                Location_Internal(ref result);
                return result.ToString();
            }

            [DllImport(DLLPATH, EntryPoint = "CalendarItemBodyTextPlainTextSize")]
            static extern int BodyTextPlainTextSize();

            [DllImport(DLLPATH, EntryPoint = "CalendarItemBodyTextPlainText")]
            static extern void BodyTextPlainText_Internal(ref StringBuilder result);
        
            public static string BodyTextPlainText()
            {
                int length = BodyTextPlainTextSize();
                StringBuilder result = new StringBuilder(length + 100);
                BodyTextPlainText_Internal(ref result);
                return result.ToString();
            }

            /// <summary>
            /// Its entry points carry the CalendarItem prefix, and like the parent's they name no
            /// item, so they read the calendar item the library holds as current.
            /// </summary>
            public class RecurrencePattern
            {
                [DllImport(DLLPATH, EntryPoint = "CalendarItemEndDate")]
                static extern double EndDate_Internal();
                public static DateTime EndDate()
                {
                    // Converted with FromOADate like the other date readers, so an out-of-range
                    // double throws ArgumentException.
                    return DateTime.FromOADate(EndDate_Internal());
                }

                [DllImport(DLLPATH, EntryPoint = "CalendarItemRecurrenceType")]
                public static extern DvRecurrenceType RecurrenceType();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemRecurrenceSubType")]
                public static extern DvRecurrenceSubType RecurrenceSubType();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemEndFormat")]
                public static extern DvRecurrenceEndFormat EndFormat();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemNoEndDate")]
                public static extern bool NoEndDate();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemInterval")]
                public static extern int Interval();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemInstance")]
                public static extern int Instance();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemDayOfWeekMask")]
                public static extern int DayOfWeekMask();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemDayOfWeek")]
                public static extern int DayOfWeek();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemMonthOfYear")]
                public static extern int MonthOfYear();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemDayOfMonth")]
                public static extern int DayOfMonth();
                [DllImport(DLLPATH, EntryPoint = "CalendarItemSetPattern")]
                public static extern bool SetPattern();
        
            }

            [DllImport(DLLPATH, EntryPoint = "CalendarItemStartTime")]
            static extern double StartTime_Internal();
            /// <summary>
            /// A 0.0 from the library becomes 30 December 1899 00:00 here, not DateTime.MinValue.
            /// </summary>
            public static DateTime StartTime()
            {
                return DateTime.FromOADate(StartTime_Internal());
            }

            [DllImport(DLLPATH, EntryPoint = "CalendarItemStopTime")]
            static extern double StopTime_Internal();
            public static DateTime StopTime()
            {
                return DateTime.FromOADate(StopTime_Internal());
            }
            [DllImport(DLLPATH, EntryPoint = "CalendarItemAllDayEvent")]
            public static extern bool AllDayEvent();
            [DllImport(DLLPATH, EntryPoint = "CalendarItemPrivate")]
            public static extern bool Private();
            [DllImport(DLLPATH, EntryPoint = "CalendarItemIsRecurring")]
            public static extern bool IsRecurring();
            /// <summary>
            /// Read from the library for calendar items, unlike Item.FaxItem, which always reports
            /// prLow.
            /// </summary>
            [DllImport(DLLPATH, EntryPoint = "CalendarItemMessageOptionsPriority")]
            public static extern DvMessagePriority MessageOptionsPriority();
            [DllImport(DLLPATH, EntryPoint = "CalendarItemReminder")]
            public static extern int Reminder();
            /// <summary>
            /// Like the other Set*Item calls, it takes no argument and reports only a bool.
            /// </summary>
            [DllImport(DLLPATH, EntryPoint = "CalendarItemSetCalendarItem")]
            public static extern bool SetCalendarItem();

        }
    }
}
