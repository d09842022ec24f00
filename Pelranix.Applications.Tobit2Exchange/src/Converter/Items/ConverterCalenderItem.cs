/*
 * Converts one source calendar item into an Outlook appointment and stores it in a target MAPI
 * folder. The constructor keeps the source item. The overridden ConvertItem_Internal creates a
 * blank appointment and wraps it in a Redemption safe item for the body. It copies subject, times,
 * location, recurrence, priority, sensitivity, reminder, body and attachments, then saves the
 * appointment and moves it. GetDayOfWeek and the two SetStartEndDate overloads serve only the
 * recurrence mapping. Each step records a marker through ConverterFolder so a failure can be
 * traced to it, and the outermost finally releases the COM objects obtained.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;
using Pelranix.Components.Tobit.Item;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.ExceptionClasses;
using Pelranix.Applications.Tobit2Exchange.Properties;
using Pelranix.Components.Tools.MSOffice.Outlook11;
using Pelranix.Components.MapiInterface;
using Redemption;
using System.IO;
using Pelranix.Components.Tobit;
using Pelranix.Diagnostics;

using Const = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.Const;
namespace Pelranix.Applications.Tobit2Exchange.Converter.Items
{
    /// <summary>
    /// Calendar-specific converter; the target folder, migration context, migrated element and temp
    /// directory are handed to ConverterBasicItem, and this class adds only the source calendar
    /// item.
    /// </summary>
    public class ConverterCalenderItem : ConverterBasicItem
    {
        #region Konstruktor

        /// <summary>
        /// Rejects a null source item at once, so every later access to TobitCalendarItem can skip
        /// null checks.
        /// </summary>
        public ConverterCalenderItem(ICalendarItem tobitCalendarItem, IMapiFolder outlookTargetFolder, IMigrationExecution migrationExecution, IMigratedElement migratedElement, DirectoryInfo tempDir)
            : base(outlookTargetFolder, migrationExecution, migratedElement, tempDir)
        {
            if (tobitCalendarItem == null) throw new System.ArgumentNullException("tobitCalendarItem", "darf nicht null sein");
            this.m_TobitCalendarItem = tobitCalendarItem;
        }

        #endregion Konstruktor

        #region Properties

        /// <summary>
        /// Set once in the constructor and never null afterwards.
        /// </summary>
        private readonly ICalendarItem m_TobitCalendarItem;

        protected ICalendarItem TobitCalendarItem { get { return m_TobitCalendarItem; } }

        #endregion Properties

        #region Methoden

        /// <summary>
        /// Builds, fills, saves and moves one appointment; failures creating the Outlook objects
        /// become ConverterException, recurrence problems become partial errors on MigratedElement,
        /// and UserBreakException always passes through unchanged.
        /// </summary>
        public override void ConvertItem_Internal()
        {
            ConverterFolder.ExceptionLine = "ConverterCalenderItem.ConvertItem_Internal TobitItemID: " + this.TobitCalendarItem.Id.ToString();
            // Declared outside the try blocks as null so the final cleanup can release whatever
            // was actually obtained, even if creation failed half-way.
            Outlook.AppointmentItem outlookAppointmentItem = null;
            Redemption.SafeAppointmentItem redempAppointment = null;
            Outlook.RecurrencePattern outlookRecurrence = null;
            Outlook.Attachments outlookAttachments = null;
            try
            {
                try
                {
                    ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.Outlook Instanz erzeugen");
                    // Creates a new, unsaved appointment through OA; it is moved into the real
                    // target folder only after saving, at the end of the method.
                    object o = PelranixOutlook.OA.CreateItem(Outlook.OlItemType.olAppointmentItem);
                    ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.Outlook Instanz wurde erzeugt. Status: obj " + (o == null ? "gleich null" : "ungleich null"));
                    outlookAppointmentItem = (Outlook.AppointmentItem)o;
                    ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.Outlook Instanz wurde erzeugt. Status: outlookAppointmentItem " + (outlookAppointmentItem == null ? "gleich null" : "ungleich null"));
                    ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.Redemption erzeugen");
                    // The Redemption wrapper points at the same appointment; only the body is
                    // written through it, every other property goes straight to the Outlook item.
                    redempAppointment = new Redemption.SafeAppointmentItemClass();
                    redempAppointment.Item = outlookAppointmentItem;
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException uex)
                {
                    throw uex;
                }
                catch (Exception ex)
                {
                    ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.Fehler beim Erzeugen der Outlookinstanzen. " + ex.ToString());
                    // Each creation failure carries its own number (1 here, 2 and 3 for the null
                    // checks below) so the three cases can be told apart.
                    throw new ConverterException(ConverterException.ReasonEnum.OutlookException, "Das grundlegenden Outlook Kalenderitem konnte nicht erzeugt werden. Fehler in der Kommunikation mit Outlook. Details: " + ex.ToString(), 1);
                }

                ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.Check ob Outlookinstanzen ungleich null. ");
                // A cast or constructor that yields null without throwing is caught here, before
                // any property is written.
                if (outlookAppointmentItem == null) throw new ConverterException(ConverterException.ReasonEnum.OutlookException, "Das grundlegenden Outlook Kalenderitem konnte nicht erzeugt werden. Fehler in der Kommunikation mit Outlook.", 2);
                if (redempAppointment == null) throw new ConverterException(ConverterException.ReasonEnum.OutlookException, "Das grundlegenden Redemption Kalenderitem konnte nicht erzeugt werden. Fehler in der Kommunikation mit Outlook.", 3);
                ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.Check Outlookinstanzen fertig. ");
                try
                {

                    // Base-Properties

                    if (this.IsCorrectLicensed)
                    {
                        string subject = this.TobitCalendarItem.Subject;
                        // wegen der IntegrationCulture in Libgen erstmal statt Redemption den direkten Weg beschreiten.
                        outlookAppointmentItem.Subject = subject;
                        ConverterFolder.SetTraceAndExceptionLine("KalendarItem: subject: " + subject);
                    }
                    else
                    {
                        // Without a valid licence the subject gets a fixed prefix; the attachment
                        // migration below receives this prefixed subject as well.
                        outlookAppointmentItem.Subject = "PELRANIX SOFTWARE T2EX - unlizensierte Version - " + TobitCalendarItem.Subject;
                    }
                    ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.StartZeit");
                    DateTime start = TobitCalendarItem.StartTime;
                    DateTime stop = TobitCalendarItem.StopTime;
                    ConverterFolder.SetTraceAndExceptionLine("KalendarItem: start: " + start);
                    ConverterFolder.SetTraceAndExceptionLine("KalendarItem: stop: " + stop);
                    // When stop is not after start, a fallback end is chosen; for an all-day event
                    // with start and stop on the same midnight, the end becomes midnight of the
                    // next day, so the appointment covers exactly one day.
                    if (TobitCalendarItem.AllDayEvent)
                    {
                        outlookAppointmentItem.Start = start;
                        if (stop <= start) stop = start.AddDays(1);
                        outlookAppointmentItem.End = stop;
                        outlookAppointmentItem.AllDayEvent = true;
                    }
                    else
                    {
                        // AllDayEvent is cleared before Start and End are written; in the all-day
                        // branch it is set only after both times are in place.
                        outlookAppointmentItem.AllDayEvent = false;
                        outlookAppointmentItem.Start = start;
                        // Damit Termine nicht verkürzt werden, kann hier ein anderer Wert eingestellt werden.
                        if (stop <= start) stop = start.AddMinutes(Settings.Default.ConvertCalendarStartEndTimeEqualAddOnInMinutes);
                        outlookAppointmentItem.End = stop;
                    }
                    outlookAppointmentItem.Location = TobitCalendarItem.Location;

                    // Sonderinhalte ermitteln
                    ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.Serie");
                    // Stays empty unless an unsupported recurrence type is met; it is appended to
                    // the body further down.
                    string recurSubmitterNotification = String.Empty;
                    // Serienmuster übertragen
                    if (TobitCalendarItem.IsRecurring)
                    {
                        // Any failure in this block, other than a user cancel, is logged as a
                        // partial error and the conversion continues without a complete recurrence
                        // pattern.
                        try
                        {
                            // von Tobit einlesen.
                            DvRecurrenceType tobitRecurType = TobitCalendarItem.RecurrenceType;
                            DvRecurrenceSubType tobitRecurSubtype = TobitCalendarItem.RecurrenceSubType;
                            DvRecurrenceEndFormat tobitRecurenceEndFormat = TobitCalendarItem.RecurrenceEndFormat;
                            // Serienmuster für Outlook Termin erzeugen
                            outlookRecurrence = outlookAppointmentItem.GetRecurrencePattern();
                            // Muster übertragen
                            switch (tobitRecurType)
                            {
                                case DvRecurrenceType.Daily:
                                    ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem.Convert_Internal - Serienmuster täglich");
                                    outlookRecurrence.RecurrenceType = Outlook.OlRecurrenceType.olRecursDaily;
                                    ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem.Convert_Internal - set intervall/dayofweek");
                                    // Interval subtype means every n days; any other subtype is
                                    // treated as a weekday-based pattern.
                                    if (tobitRecurSubtype == DvRecurrenceSubType.Interval) // default
                                    {
                                        ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem.Convert_Internal - intervall=" + TobitCalendarItem.RecurrencePatternInterval.ToString());
                                        outlookRecurrence.Interval = TobitCalendarItem.RecurrencePatternInterval;
                                        ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem.Convert_Internal - intervall ende");
                                    }
                                    else
                                    {
                                        ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem66.Convert_Internal - day of week");

                                        // The source mask is cast directly, so its bits are read
                                        // as Outlook's OlDaysOfWeek bits (Sunday 1, Monday 2,
                                        // Tuesday 4 … Saturday 64).
                                        Outlook.OlDaysOfWeek daysOfWeekMask = (Outlook.OlDaysOfWeek)TobitCalendarItem.RecurrencePatternDayOfWeekMask;
                                        try
                                        {
                                            // Monday to Friday (2+4+8+16+32 = 62) switches the
                                            // pattern to weekly so Outlook accepts the weekday
                                            // mask; any other mask is tried on the daily pattern.
                                            if (daysOfWeekMask == (Outlook.OlDaysOfWeek.olMonday | Outlook.OlDaysOfWeek.olTuesday | Outlook.OlDaysOfWeek.olWednesday | Outlook.OlDaysOfWeek.olThursday | Outlook.OlDaysOfWeek.olFriday))
                                            {
                                                outlookRecurrence.RecurrenceType = Outlook.OlRecurrenceType.olRecursWeekly;
                                            }
                                            
                                            outlookRecurrence.DayOfWeekMask = daysOfWeekMask;
                                        }
                                        catch (Exception exInner)
                                        {
                                            // A mask Outlook rejects is only traced; the pattern
                                            // keeps its earlier settings and the conversion goes
                                            // on.
                                            System.Diagnostics.Trace.WriteLine(string.Format("Exception at outlookRecurrence.DayOfWeekMask = daysOfWeekMask; RecurrencePatternDayOfWeekMask: {0} is unknowm by Outlook. Exception: {1}", daysOfWeekMask, exInner.ToString()));
                                        }

                                        ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem66.Convert_Internal - day of week ende");
                                    }
                                    SetStartEndDate(TobitCalendarItem, outlookRecurrence, start);

                                    ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem66.Convert_Internal - Serienmuster täglich fertig");
                                    break;

                                case DvRecurrenceType.Weekly:
                                    ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem.Convert_Internal - Serienmuster wöchentlich");
                                    outlookRecurrence.RecurrenceType = Outlook.OlRecurrenceType.olRecursWeekly;
                                    ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem.Convert_Internal - Setzen von Intervall=" + TobitCalendarItem.RecurrencePatternInterval.ToString());
                                    outlookRecurrence.Interval = TobitCalendarItem.RecurrencePatternInterval;
                                    // Same direct bit cast as in the daily case; several weekday
                                    // bits can be set at once, e.g. 2|8 = 10 for Monday and
                                    // Wednesday.
                                    int daysOfWeekMaskWeekly = TobitCalendarItem.RecurrencePatternDayOfWeekMask;
                                    outlookRecurrence.DayOfWeekMask = (Outlook.OlDaysOfWeek)daysOfWeekMaskWeekly;
                                    SetStartEndDate(TobitCalendarItem, outlookRecurrence, start);
                                    ConverterFolder.SetTraceAndExceptionLine("ConvertCalenderItem.Convert_Internal - Serienmuster wöchentlich fertig");
                                    break;

                                case DvRecurrenceType.Monthly:
                                    // Now is used only as a timestamp for the trace line.
                                    DateTime start1 = System.DateTime.Now;
                                    System.Diagnostics.Trace.WriteLine(start1.ToString() + " - Serienmuster monatlich");
                                    // Interval subtype maps to "day n of every m months"; the
                                    // other subtype maps to "nth weekday of every m months".
                                    if (tobitRecurSubtype == DvRecurrenceSubType.Interval)
                                    {
                                        // monatlicher Termin an bestimmten Tag
                                        outlookRecurrence.RecurrenceType = Outlook.OlRecurrenceType.olRecursMonthly;
                                        outlookRecurrence.DayOfMonth = TobitCalendarItem.RecurrencePatternDayOfMonth;
                                        ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.Serientermineinstellungen. Intervall bei Monthly = " + TobitCalendarItem.RecurrencePatternInterval.ToString());
                                        outlookRecurrence.Interval = TobitCalendarItem.RecurrencePatternInterval;
                                    }
                                    else
                                    {
                                        //monatlicher Termin an bestimmtem Wochentag
                                        outlookRecurrence.RecurrenceType = Outlook.OlRecurrenceType.olRecursMonthNth;
                                        //PatternInstance of Tobit is 0 based, PatternInstance of outlook is 1 based -> Converting
                                        outlookRecurrence.Instance = TobitCalendarItem.RecurrencePatternInstance + 1;
                                        ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.Serientermineinstellungen. Intervall bei Monthly = " + TobitCalendarItem.RecurrencePatternInterval.ToString());
                                        outlookRecurrence.Interval = TobitCalendarItem.RecurrencePatternInterval;
                                        System.Diagnostics.Debug.WriteLine(TobitCalendarItem.RecurrencePatternDayOfWeek);
                                        // The source gives a single weekday number, not a mask;
                                        // GetDayOfWeek turns it into one Outlook day flag.
                                        outlookRecurrence.DayOfWeekMask = GetDayOfWeek(TobitCalendarItem.RecurrencePatternDayOfWeek);
                                    }
                                    SetStartEndDate(TobitCalendarItem, outlookRecurrence, start);
                                    break;

                                case DvRecurrenceType.Yearly:
                                    DateTime start2 = System.DateTime.Now;
                                    System.Diagnostics.Trace.WriteLine(start2.ToString() + " - Serienmuster jährlich");
                                    if (tobitRecurSubtype == DvRecurrenceSubType.Interval)
                                    {

                                        outlookRecurrence.RecurrenceType = Outlook.OlRecurrenceType.olRecursYearly;
                                        // The source month is read as 0-based and Outlook's
                                        // MonthOfYear as 1 to 12, so source month 0 becomes
                                        // January (1) and 11 becomes December (12).
                                        outlookRecurrence.DayOfMonth = TobitCalendarItem.RecurrencePatternDayOfMonth;
                                        ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.Serientermineinstellungen. SetMonthOfYear bei Yearly = " + TobitCalendarItem.RecurrencePatternMonthOfYear.ToString());
                                        outlookRecurrence.MonthOfYear = TobitCalendarItem.RecurrencePatternMonthOfYear + 1;
                                    }
                                    else
                                    {
                                        outlookRecurrence.RecurrenceType = Outlook.OlRecurrenceType.olRecursYearNth;
                                        outlookRecurrence.Instance = TobitCalendarItem.RecurrencePatternInstance + 1;
                                        ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.Serientermineinstellungen. SetMonthOfYear bei Yearly = " + TobitCalendarItem.RecurrencePatternMonthOfYear.ToString());
                                        outlookRecurrence.MonthOfYear = TobitCalendarItem.RecurrencePatternMonthOfYear + 1;
                                        // Instance was shifted from 0-based to 1-based above, so
                                        // source instance 0 with weekday 1 reads as the first
                                        // Monday of the month.
                                        outlookRecurrence.DayOfWeekMask = GetDayOfWeek(TobitCalendarItem.RecurrencePatternDayOfWeek);
                                    }
                                    // The yearly pattern passes 1, so the source end date is moved
                                    // one year later before it is checked against start.
                                    SetStartEndDate(TobitCalendarItem, outlookRecurrence, start, 1);
                                    break;

                                // A recurring item with type None keeps the freshly fetched
                                // pattern unchanged.
                                case DvRecurrenceType.None:
                                    break;


                                default:
                                    // For older sources any unknown type throws; since this is
                                    // inside the recurrence try, the exception reaches the general
                                    // handler below and ends as a partial-error warning.
                                    if (this.MigrationExecutionOfThisItem.GetIsTobit66OrLess())
                                    {
                                        throw new ConverterException(ConverterException.ReasonEnum.OK_ButImportantInformation, "tobitRecurType ist unbekannt (Converter.Items.ConverterCalenderItem-ConvertItem_Internal)");
                                    }
                                    else
                                    {
                                        // For newer sources only Minutely is handled, by
                                        // describing it in the body; other unknown types leave the
                                        // pattern as fetched without any note.
                                        switch (tobitRecurType)
                                        {
                                            case DvRecurrenceType.Minutely:
                                                System.DateTime startNew = System.DateTime.Now;
                                                System.Diagnostics.Trace.WriteLine(startNew.ToString() + " - Serienmuster minütlich (nicht unterstützt)");
                                                // Example: a minutely series adds a line naming
                                                // "Minutely" and its subtype to the end of the body.
                                                recurSubmitterNotification = "Von der Migration nicht unterstützter wiederkehrender Termin:\n";
                                                recurSubmitterNotification += "Typ: " + tobitRecurType.ToString() + " Subtyp: " + tobitRecurSubtype.ToString() + "\n";
                                                break;
                                        }
                                    }
                                    break;


                            }
                            System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString() + " - Serienmustereinstellungen beendet");
                        }
                        catch (Pelranix.Components.Tools.UserBreak.UserBreakException uex)
                        {
                            throw uex;
                        }
                        catch (Exception ex)
                        {
                            // ConverterFolder.ExceptionLine holds the last recorded step marker,
                            // so the warning shows how far the recurrence mapping got before it
                            // failed.
                            MigratedElement.AddPartialError(
                                        "Warnung: Serienmuster konnte nicht ganz korrekt eingestellt werden. " + System.Environment.NewLine + "ConverterFolder.ExceptionLine: " + ConverterFolder.ExceptionLine + System.Environment.NewLine + ex.ToString());
                            TraceX.WriteLine(Level.Error, "Migration", "Serienmuster konnte nicht ganz korrekt eingestellt werden.", ex);
                        }
                    }
                    // Priorities outside Low, Normal and High leave Importance as the new
                    // appointment holds it.
                    switch (TobitCalendarItem.MessageOptionsPriority)
                    {
                        case DvMessagePriority.Low:
                            outlookAppointmentItem.Importance = Outlook.OlImportance.olImportanceLow;
                            break;
                        case DvMessagePriority.Normal:
                            outlookAppointmentItem.Importance = Outlook.OlImportance.olImportanceNormal;
                            break;
                        case DvMessagePriority.High:
                            outlookAppointmentItem.Importance = Outlook.OlImportance.olImportanceHigh;
                            break;
                    }

                    if (TobitCalendarItem.Private)
                    {
                        outlookAppointmentItem.Sensitivity = Outlook.OlSensitivity.olPrivate;
                    }
                    else
                    {
                        outlookAppointmentItem.Sensitivity = Outlook.OlSensitivity.olNormal;
                    }

                    // The lead time is copied only when a reminder is set; otherwise Outlook's own
                    // value stays.
                    outlookAppointmentItem.ReminderSet = TobitCalendarItem.ReminderSet;
                    if (TobitCalendarItem.ReminderSet)
                    {
                        outlookAppointmentItem.ReminderMinutesBeforeStart = TobitCalendarItem.ReminderMinutesBeforeStart;
                    }

                    ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.ConvertItem_Internal.Body");
                    // Only the plain-text form of the body is taken; formatting from the source is
                    // not carried over.
                    string intBody = TobitCalendarItem.BodyText.PlainText;

                    // Written through the Redemption item; the newline is always added, even when
                    // the notification is empty.
                    redempAppointment.Body = intBody + "\n" + recurSubmitterNotification;
                    // Adds the body's character count to the size recorded for this element;
                    // attachments are counted elsewhere, if at all.
                    this.MigratedElement.TobitElementSize += intBody.Length;
                    ConverterFolder.ExceptionLine = "ConverterCalenderItem.ConvertItemDetails.Attachments";
                    // Kept in the outer variable so the COM collection is released in the final
                    // cleanup.
                    outlookAttachments = outlookAppointmentItem.Attachments;
                    // The source attachment collection is disposed as soon as MigrateAttachments
                    // returns, whether it succeeds or throws.
                    using (Pelranix.Components.Tobit.Item.IAttachments attachments = TobitCalendarItem.Attachments)
                    {
                        ConverterAttachments.MigrateAttachments(outlookAttachments, attachments, outlookAppointmentItem.Subject, TempDir, this.MigratedElement);
                    }
                }
                finally
                {
                    // Save and Move run in this finally, so an appointment is stored and moved
                    // even when the mapping above failed part-way; the earlier exception then
                    // continues upward unless Save or Move throws its own.
                    ConverterFolder.SetTraceAndExceptionLine("ConverterCalenderItem.Speichern");
                    try
                    {
                        // Saving must come before Move; the appointment is created outside the
                        // target folder and only a saved item is moved here.
                        outlookAppointmentItem.Save();
                    }
                    catch (Pelranix.Components.Tools.UserBreak.UserBreakException uex)
                    {
                        throw uex;
                    }
                    catch (Exception ex)
                    {
                        TraceX.WriteLine(Level.Error, "Migration", "Exception outlookAppointmentItem.Save()", ex);
                        throw ex;
                    }

                    Outlook.MAPIFolder outlookFolder = null;

                    ConverterFolder.ExceptionLine = "ConverterCalenderItem.MoveItem";
                    try
                    {
                        // The target folder wrapper supplies the raw Outlook folder COM object for
                        // the move.
                        outlookAppointmentItem.Move((Outlook.MAPIFolder)this.OutlookTargetFolder.GetOriginalOutlookMapiFolderCom());
                    }
                    catch (Pelranix.Components.Tools.UserBreak.UserBreakException uex)
                    {
                        throw uex;
                    }
                    catch (Exception ex)
                    {
                        // A Move that throws may still have done its work, so the item's Parent is
                        // compared with the target by FullFolderPath.
                        outlookFolder = outlookAppointmentItem.Parent as Outlook.MAPIFolder;
                        // A null parent or a different path means the move really failed; the
                        // error is logged and rethrown.
                        if (outlookFolder == null || outlookFolder.FullFolderPath != this.OutlookTargetFolder.FullFolderPath)
                        {
                            // Do not catch. The item was really not moved.
                            TraceX.WriteLine(Level.Error, "Migration-Calendar", "Fehler beim Element verschieben nach dem Speichern.", "Das Element wurde scheinbar auch tatsächlich nicht verschoben.", ex);
                            throw ex;
                        }
                        // The parent path matches the target, so the exception is logged at Info
                        // level and swallowed.
                        TraceX.WriteLine(Level.Info, "Migration-Calendar", "Fehler beim Element verschieben nach dem Speichern.", "Das Element wurde aber scheinbar doch verschoben.", ex);
                    }
                }
            }
            finally
            {
                // Release is called repeatedly while it returns a count above zero, so every
                // reference held on the object is dropped, not just one.
                while (outlookAppointmentItem != null && Pelranix.GlobalInterfaces.ComRelease.Release(outlookAppointmentItem) > 0) { }
                outlookAppointmentItem = null;
                while (redempAppointment != null && Pelranix.GlobalInterfaces.ComRelease.Release(redempAppointment) > 0) { }
                redempAppointment = null;
                while (outlookRecurrence != null && Pelranix.GlobalInterfaces.ComRelease.Release(outlookRecurrence) > 0) { }
                outlookRecurrence = null;
                while (outlookAttachments != null && Pelranix.GlobalInterfaces.ComRelease.Release(outlookAttachments) > 0) { }
                outlookAttachments = null;
            }
        }

        /// <summary>
        /// Maps a weekday number 0 to 6 onto a single Outlook day flag, 0 being Sunday and 6
        /// Saturday; any other value, negative or above 6, falls back to Sunday.
        /// </summary>
        private Outlook.OlDaysOfWeek GetDayOfWeek(int dvDayOfWeek)
        {
            switch (dvDayOfWeek)
            {
                case 0: return (Microsoft.Office.Interop.Outlook.OlDaysOfWeek.olSunday);
                case 1: return (Microsoft.Office.Interop.Outlook.OlDaysOfWeek.olMonday);
                case 2: return (Microsoft.Office.Interop.Outlook.OlDaysOfWeek.olTuesday);
                case 3: return (Microsoft.Office.Interop.Outlook.OlDaysOfWeek.olWednesday);
                case 4: return (Microsoft.Office.Interop.Outlook.OlDaysOfWeek.olThursday);
                case 5: return (Microsoft.Office.Interop.Outlook.OlDaysOfWeek.olFriday);
                case 6: return (Microsoft.Office.Interop.Outlook.OlDaysOfWeek.olSaturday);
                default: return (Microsoft.Office.Interop.Outlook.OlDaysOfWeek.olSunday);
            }
        }

        /// <summary>
        /// Used by the daily, weekly and monthly patterns; passes 0 so the source end date is used
        /// as it is.
        /// </summary>
        private void SetStartEndDate(ICalendarItem dvCalendarItem, Outlook.RecurrencePattern outlookRecurrence, DateTime start)
        {
            SetStartEndDate(dvCalendarItem, outlookRecurrence, start, 0);
        }

        /// <summary>
        /// Sets the series start to the appointment start, then either marks the series open-ended
        /// or sets an end date after endDateYearIncreaser years are added to the source end date.
        /// </summary>
        private void SetStartEndDate(ICalendarItem dvCalendarItem, Outlook.RecurrencePattern outlookRecurrence, DateTime start, int endDateYearIncreaser)
        {
            outlookRecurrence.PatternStartDate = start;
            if (dvCalendarItem.RecurrencePatternNoEndDate)
            {
                // Inside this branch the flag is always true, so the series gets no end date.
                outlookRecurrence.NoEndDate = dvCalendarItem.RecurrencePatternNoEndDate;
                System.Diagnostics.Trace.WriteLine(DateTime.Now + " - SetStartEndDate: " + start.ToString() + ", Tobit.RecurrencePatternNoEndDate: " + dvCalendarItem.RecurrencePatternNoEndDate.ToString());
            }
            else
            {
                DateTime itemEnd = dvCalendarItem.RecurrencePatternEndDate;
                itemEnd = itemEnd.AddYears(endDateYearIncreaser);
                // A minimum-value end date or one not after start is treated as unusable; example:
                // an end equal to start falls to the else branch.
                if (itemEnd != Const.CalendarDateMinValue && itemEnd > start)
                {
                    outlookRecurrence.PatternEndDate = itemEnd;
                    System.Diagnostics.Trace.WriteLine(DateTime.Now + " - SetStartEndDate: " + start.ToString() + ", PatternEndDate: " + itemEnd.ToString() + " ist größer als start, Tobit.RecurrencePatternNoEndDate: " + dvCalendarItem.RecurrencePatternNoEndDate.ToString());
                }
                else
                {
                    // With no usable end date the series ends one day after start, leaving at most
                    // a single occurrence on most patterns.
                    outlookRecurrence.PatternEndDate = start.AddDays(1);
                    System.Diagnostics.Trace.WriteLine(DateTime.Now + " - SetStartEndDate: " + start.ToString() + ", PatternEndDate: " + itemEnd.ToString() + " ist KLEINER als start, Tobit.RecurrencePatternNoEndDate: " + dvCalendarItem.RecurrencePatternNoEndDate.ToString());
                }
            }
        }

        #endregion Methoden
    }
}
