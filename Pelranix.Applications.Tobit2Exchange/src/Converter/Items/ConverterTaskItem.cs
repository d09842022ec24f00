/*
 * Creates an Outlook task from a Tobit task element and places it in the migration target folder.
 * ConvertItem_Internal builds a new task through PelranixOutlook.OA and copies the subject,
 * plain-text body, dates, progress, status, importance and reminder. It adds the Tobit destination
 * as a recipient through a Redemption SafeTaskItem wrapper. An inner finally saves the task and
 * moves it into OutlookTargetFolder even if filling failed part way, and an outer finally releases
 * the task, wrapper and recipients COM objects.
 */
using System;
using System.IO;
using Outlook = Microsoft.Office.Interop.Outlook;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.Tobit;
using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tools.MSOffice.Outlook11;
using static Pelranix.Components.Tools.UserBreak;
using Redemption;

using Const = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.Const;
namespace Pelranix.Applications.Tobit2Exchange.Converter.Items {
    /// <summary>
    /// Overrides ConvertItem_Internal and creates its own Outlook task rather than filling an
    /// inherited mail item.
    /// </summary>
    public class ConverterTaskItem : ConverterBasicItem {
        private readonly ITaskItem m_TobitTaskItem;

        /// <summary>
        /// Das Aufgabenitem vom TobitInterface.
        /// </summary>
        public ITaskItem TobitTaskItem {
            get {
                return m_TobitTaskItem;
            }
        }

        /// <summary>
        /// Der Konstruktor.
        /// </summary>
        /// <param name="tobitTaskItem">Ist das Tobit Aufgabenitem</param>
        /// <param name="outlookTargetFolder">Ist der Migrationszieloutlookordner</param>
        /// <param name="migrationExecution">Dem Elemente zugehörige MigrationExecution</param>
        /// <param name="migratedElement">Das dem Elemente zugehörige MigratedElement</param>
        /// <param name="tempDir">Migrationstempdir</param>
        public ConverterTaskItem(ITaskItem tobitTaskItem, IMapiFolder outlookTargetFolder, IMigrationExecution migrationExecution, IMigratedElement migratedElement, DirectoryInfo tempDir)
            : base(outlookTargetFolder, migrationExecution, migratedElement, tempDir) {
            if (tobitTaskItem == null) {
                throw new ArgumentNullException("tobitTaskItem", "darf nicht null sein");
            }
            m_TobitTaskItem = tobitTaskItem;
        }

        /// <summary>
        /// Interne Konvertierungsmethode.
        /// </summary>
        public override void ConvertItem_Internal() {

            ConverterFolder.ExceptionLine = "ConverterTaskItem.ConvertItem_Internal.Start";
            // A failing trace call is ignored, so it cannot abort the conversion.
            try {
                ConverterFolder.SetTraceAndExceptionLine("ConverterTaskItem.ConvertItemDetails TobitItemID: " + TobitTaskItem.Id.ToString());
            } catch { }

            // Declared before the try blocks, so both finally blocks can save, move and release
            // whatever was created before a failure.
            Outlook.TaskItem outlookTaskItem = null;
            SafeTaskItem safeTaskItem = null;
            SafeRecipients recipients = null;
            try {
                try {
                    object item1 = PelranixOutlook.OA.CreateItem(Outlook.OlItemType.olTaskItem);
                    outlookTaskItem = (Outlook.TaskItem)item1;

                    if (IsCorrectLicensed) {
                        outlookTaskItem.Subject = TobitTaskItem.Subject;
                    }
                    else {
                        outlookTaskItem.Subject = "PELRANIX SOFTWARE T2EX - unlizensierte Version - " + TobitTaskItem.Subject;
                    }

                    string body = TobitTaskItem.BodyText.PlainText;
                    outlookTaskItem.Body = body;

                    // Size is counted as characters of the plain-text body.
                    MigratedElement.TobitElementSize += body.Length;

                    // The Redemption wrapper takes the Outlook task so the destination can be
                    // added through its Recipients. That collection is kept so it can be released
                    // at the end.
                    safeTaskItem = new SafeTaskItemClass();
                    safeTaskItem.Item = outlookTaskItem;
                    recipients = (SafeRecipients)safeTaskItem.Recipients;
                    recipients.Add(TobitTaskItem.Destination);

                    DateTime startTime = TobitTaskItem.StartTime;
                    // Const.CalendarDateMinValue marks an unset Tobit date, and the new task then
                    // keeps its default start.
                    if (startTime != Const.CalendarDateMinValue) {
                        outlookTaskItem.StartDate = startTime;
                    }

                    DateTime dueTime = TobitTaskItem.DueTime;
                    // Due and completion dates are copied only when set and not earlier than
                    // startTime. startTime is compared even when it was the unset marker and was
                    // skipped above.
                    if (dueTime != Const.CalendarDateMinValue
                        && dueTime >= startTime) {
                        outlookTaskItem.DueDate = dueTime;
                    }

                    DateTime dateCompleted = TobitTaskItem.DateCompleted;
                    if (dateCompleted != Const.CalendarDateMinValue
                        && dateCompleted >= startTime) {
                        outlookTaskItem.DateCompleted = dateCompleted;
                    }

                    outlookTaskItem.PercentComplete = TobitTaskItem.Percentage;

                    // Tobit codes 0 to 4 map in order to not started, in progress, complete,
                    // waiting and deferred. Other codes leave Status untouched, just as priorities
                    // other than Low, Normal and High leave Importance untouched.
                    switch (TobitTaskItem.TaskStatus) {
                        case 0:
                            outlookTaskItem.Status = Outlook.OlTaskStatus.olTaskNotStarted;
                            break;
                        case 1:
                            outlookTaskItem.Status = Outlook.OlTaskStatus.olTaskInProgress;
                            break;
                        case 2:
                            outlookTaskItem.Status = Outlook.OlTaskStatus.olTaskComplete;
                            break;
                        case 3:
                            outlookTaskItem.Status = Outlook.OlTaskStatus.olTaskWaiting;
                            break;
                        case 4:
                            outlookTaskItem.Status = Outlook.OlTaskStatus.olTaskDeferred;
                            break;
                    }

                    switch (TobitTaskItem.MessageOptionsPriority) {
                        case DvMessagePriority.Low:
                            outlookTaskItem.Importance = Outlook.OlImportance.olImportanceLow;
                            break;
                        case DvMessagePriority.Normal:
                            outlookTaskItem.Importance = Outlook.OlImportance.olImportanceNormal;
                            break;
                        case DvMessagePriority.High:
                            outlookTaskItem.Importance = Outlook.OlImportance.olImportanceHigh;
                            break;
                    }

                    int reminder = TobitTaskItem.Reminder;
                    // -1 turns the reminder off. Other values count seconds from midnight at the
                    // start of 1970, so 90 gives 00:01:30 on that day, with no time zone attached.
                    if (reminder == -1) {
                        outlookTaskItem.ReminderSet = false;
                    }
                    else {
                        outlookTaskItem.ReminderSet = true;
                        outlookTaskItem.ReminderTime = new DateTime(1970, 1, 1).AddSeconds(TobitTaskItem.Reminder);
                    }
                } finally {
                    // Runs even when filling threw, so a partly filled task is still saved and
                    // moved before that exception continues. If saving or moving throws here, that
                    // new exception replaces it.
                    if (outlookTaskItem != null) {
                        ConverterFolder.ExceptionLine = "ConverterTaskItem.ConvertItem_Internal.Save";
                    }
                    if (outlookTaskItem != null) outlookTaskItem.Save();

                    Outlook.MAPIFolder parentOutlookFolder = null;
                    try {
                        try {
                            outlookTaskItem.Move((Outlook.MAPIFolder)OutlookTargetFolder.GetOriginalOutlookMapiFolderCom());
                        } catch (UserBreakException ube) {
                            throw ube;
                        } catch (Exception e) {
                            // Other move failures are tolerated only when the task's parent
                            // already has the target's FullFolderPath; otherwise the exception is
                            // rethrown.
                            parentOutlookFolder = outlookTaskItem.Parent as Outlook.MAPIFolder;
                            if (parentOutlookFolder == null || parentOutlookFolder.FullFolderPath != OutlookTargetFolder.FullFolderPath) {
                                throw e;
                            }
                        }
                    } finally {
                        // Releases the parent folder fetched in the catch, repeating
                        // ComRelease.Release while it reports a count above zero.
                        while (parentOutlookFolder != null && Pelranix.GlobalInterfaces.ComRelease.Release(parentOutlookFolder) > 0) { }
                        parentOutlookFolder = null;
                    }
                }
            } finally {
                // Each COM object is released in the same loop and then cleared; variables still
                // null after an early failure are skipped.
                while (outlookTaskItem != null && Pelranix.GlobalInterfaces.ComRelease.Release(outlookTaskItem) > 0) { }
                outlookTaskItem = null;

                while (safeTaskItem != null && Pelranix.GlobalInterfaces.ComRelease.Release(safeTaskItem) > 0) { }
                safeTaskItem = null;

                while (recipients != null && Pelranix.GlobalInterfaces.ComRelease.Release(recipients) > 0) { }
                recipients = null;
            }
        }
    }
}
