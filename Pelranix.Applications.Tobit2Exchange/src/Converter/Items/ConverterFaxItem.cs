/*
 * Converts one fax item into the Outlook mail item prepared by the base converter. It sets
 * recipient, sender, received time, subject, a plain-text summary body and read state, then
 * attaches the fax image and saves the item. Before each stage it stores a stage label in
 * ExceptionLine, so the last label reached shows where a failure happened. A failure while
 * attaching the image is recorded as a partial error and conversion continues. A user break is
 * passed on.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.MapiTools;
using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tools.PendingDisplay;

using Pelranix.Diagnostics;

using OlBodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat;
namespace Pelranix.Applications.Tobit2Exchange.Converter.Items
{
    public class ConverterFaxItem : ConverterMailFaxItem
    {
        #region Properties

        /// <summary>
        /// Set once in the constructor and never null afterwards, because the constructor rejects
        /// null.
        /// </summary>
        private readonly IFaxItem m_TobitFaxItem;
        public IFaxItem TobitFaxItem { get { return m_TobitFaxItem; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Throws ArgumentNullException for a null fax item; the folder, migration, element and
        /// temp directory arguments go straight to the base converter.
        /// </summary>
        public ConverterFaxItem(IFaxItem tobitFaxItem, IMapiFolder outlookTargetFolder, IMigrationExecution migrationExecution, IMigratedElement migratedElement, DirectoryInfo tempDir) :
            base(outlookTargetFolder, migrationExecution, migratedElement, tempDir)
        {
            if (tobitFaxItem == null)
                throw new ArgumentNullException("tobitFaxItem", "darf nicht null sein");
            m_TobitFaxItem = tobitFaxItem;
            // Sets the inherited MessageReceived flag for every fax converted by this class.
            MessageReceived = true;
        }

        #endregion

        #region Methods

        public override void ConvertItemDetails()
        {
            ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Start";
            SetTraceAndExceptionLine("ConverterFaxItem.ConvertItemDetails TobitItemID: " + TobitFaxItem.Id);
            // Declared outside the try so that the finally block can release these COM objects
            // even when a step throws.
            Attachments outlookAttachments = null;
            Attachment attachment = null;
            try
            {
                #region ExceptionLine = "ConverterFaxItem.ConvertItemDetails.FaxField Bestimmung"
                ExceptionLine = "ConverterFaxItem.ConvertItemDetails.FaxField Bestimmung";
                // Rewrites a stored path of the form "server\share:file" into a UNC path. For
                // example "srv\fax:0001" splits on the colon into "srv\fax" and "0001", then into
                // "srv" and "fax", giving "\\srv\fax\0001". With more than one colon, or not
                // exactly one backslash before it, the name is only traced and kept unchanged.
                string faxField_FileName = TobitFaxItem.FileName;
                // FaxNamen umbennen!
                if (faxField_FileName.Contains(":"))
                {
                    #region Name Mangling
                    string[] m1 = faxField_FileName.Split(':');
                    if (m1.Length == 2)
                    {
                        string[] m2 = m1[0].Split('\\');
                        if (m2.Length == 2)
                        {
                            string server = m2[0];
                            string share = m2[1];
                            string file = m1[1];
                            faxField_FileName = @"\\" + server + @"\" + share + @"\" + file;
                        }
                        else
                        {
                            SetTraceAndExceptionLine("ConverterFaxItem.ConvertItemDetails faxField_FileName einen Doppelpunkt, aber entweder keinen oder mehr als einen Backslash erkannt:" + faxField_FileName);
                        }
                    }
                    else
                    {
                        SetTraceAndExceptionLine("ConverterFaxItem.ConvertItemDetails faxField_FileName mehr als einen Doppelpunkt erkannt");
                    }
                    #endregion
                }
                #endregion
                // An empty or null recipient is replaced by "leer", so To is never left blank.
                if (string.IsNullOrEmpty(TobitFaxItem.To))
                    OutlookMailItemOriginalCom.To = @"leer";
                else
                    OutlookMailItemOriginalCom.To = TobitFaxItem.To;
                #region ExceptionLine= "ConverterFaxItem.ConvertItemDetails.Sender"
                ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Sender";
                // The fallback text goes only into SentOnBehalfOfName. SetMailItem_Sender still
                // receives the raw From value, with an empty display name and SMTP as the address
                // type.
                string faxSender = TobitFaxItem.From ?? "Absender nicht vorhanden";
                OutlookMailItemOriginalCom.SentOnBehalfOfName = faxSender;
                PelranixMapi.SetMailItem_Sender(OutlookMailItemOriginalCom, TobitFaxItem.From, "", PelranixMapi.EmailAdressType.SMTP);
                #endregion
                DateTime statustime = TobitFaxItem.StatusTime;
                #region ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Empfangszeitpunkt"
                // Setzen des Empfangszeitpunktes im Outlookitem
                ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Empfangszeitpunkt";
                // The value is written as the received-time field from the fax status time. It is
                // written again after the item is saved.
                int mapi_RECEIVED_TIME = 235274304;
                OutlookMailItemSafe.set_Fields(mapi_RECEIVED_TIME, statustime);
                #endregion
                #region ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Lizenzbestimmung"
                ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Lizenzbestimmung";
                #endregion
                #region ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Betreff"
                ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Betreff";
                // A licensed run appends the fax error number to the subject, e.g. "Rechnung" with
                // ErrorNo 0 gives "Rechnung Status: 0". An empty subject becomes "Faxmail von
                // <sender>" plus the status. An unlicensed run prefixes the subject with the
                // unlicensed-version notice and adds no status.
                if (IsCorrectLicensed == true)
                {//Betreff mit eigenem Kopf!
                    if (TobitFaxItem.Subject != string.Empty)
                        OutlookMailItemOriginalCom.Subject = TobitFaxItem.Subject + " Status: " + TobitFaxItem.ErrorNo;
                    else
                        OutlookMailItemOriginalCom.Subject = "Faxmail von " + faxSender + " Status: " + TobitFaxItem.ErrorNo;
                }
                else
                {
                    if (TobitFaxItem.Subject != string.Empty)
                        OutlookMailItemOriginalCom.Subject = "PELRANIX SOFTWARE T2EX - unlizensierte Version - " + TobitFaxItem.Subject;
                    else
                        OutlookMailItemOriginalCom.Subject = "PELRANIX SOFTWARE T2EX - unlizensierte Version - Faxmail von " + TobitFaxItem.From;
                }
                #endregion

                TraceX.WriteLine(Level.DetailDebug, "Body");
                #region ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Body"
                ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Body";
                // The body is a fixed plain-text summary. From fills both the sender and caller-ID
                // lines, and the page count and status time are shown as their default string
                // forms.
                OutlookMailItemOriginalCom.Body = "Absender:         " + TobitFaxItem.From + Environment.NewLine + Environment.NewLine +
                    "Anruferkennung:   " + TobitFaxItem.From + Environment.NewLine +
                    "Empfängername:    " + TobitFaxItem.To + Environment.NewLine +
                    "Seitenanzahl:\t   " + TobitFaxItem.PageCount + Environment.NewLine +
                    "Übertragungszeit: " + TobitFaxItem.StatusTime + Environment.NewLine;
                OutlookMailItemOriginalCom.BodyFormat = OlBodyFormat.olFormatPlain;
                #endregion
                #region ExceptionLine = "ConverterMailItem.ConvertItemDetails.Gelesen"
                ExceptionLine = "ConverterMailItem.ConvertItemDetails.Gelesen";
                // Converted faxes are always stored as read.
                OutlookMailItemOriginalCom.UnRead = false;
                #endregion

                // Shows a progress form for attachment processing; the finally block closes it on
                // every path.
                PendingForm.StartStatic("Attachmentsverarbeitung");
                #region ExceptionLine = "ConverterFaxItem.ConvertItemDetails.FaxAttachment...."
                string attachmentAddExceptionLine = string.Empty;
                try
                {
                    attachmentAddExceptionLine = "ConverterFaxItem.ConvertItemDetails.FaxAttachment.Zugriff auf OutlookItem.Attachments";
                    outlookAttachments = OutlookMailItemOriginalCom.Attachments;
                    attachmentAddExceptionLine = "ConverterFaxItem.ConvertItemDetails.FaxAttachment.Hinzufügen des Attachments: " + faxField_FileName + ".001";
                    // The fax image is taken from the file with ".001" appended to the path. It is
                    // copied into TempDir with ".tif" added, overwriting any earlier copy, e.g.
                    // "0001.001" becomes "0001.001.tif".
                    var faxFile = new FileInfo(faxField_FileName + ".001");
                    var faxCopy = faxFile.CopyTo(TempDir.FullName + "\\" + faxFile.Name + ".tif", true);

                    // Attached by value at position 1 under the display name "Telefax.tif". The
                    // temp copy's length is then added to the element size and the copy is
                    // deleted.
                    attachment = outlookAttachments.Add(faxCopy.FullName, OlAttachmentType.olByValue, 1, "Telefax.tif");
                    if (faxCopy.Exists)
                    {
                        MigratedElement.TobitElementSize += faxCopy.Length; //Messgröße, die in Tracefile später verwendet wird.
                        faxCopy.Delete();
                    }

                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException ex) { throw ex; }
                catch (System.Exception ex)
                {
                    MigratedElement.AddPartialError("Warnung: Probleme beim Hinzufügen einer Faxdatei zur Mail. " +
                        "Tobitfaxdateiname: " + faxField_FileName + " bzw. " + TobitFaxItem.FileName + Environment.NewLine +
                        "ConverterFolder.ExceptionLine: " + ConverterFolder.ExceptionLine + Environment.NewLine +
                        "attachmentAddExceptionLine: " + attachmentAddExceptionLine + Environment.NewLine +
                        ex);
                    TraceX.WriteLine(Level.Error, "Migration", "Probleme beim Hinzufügen einer Faxdatei zur Mail",
                        "Tobitfaxdateiname: " + faxField_FileName + " bzw. " + TobitFaxItem.FileName + " ConverterFolder.ExceptionLine: " + ConverterFolder.ExceptionLine,
                        ex);
                }
                attachmentAddExceptionLine = "ConverterFaxItem.ConvertItemDetails.FaxAttachment.Save Outlook FaxItem";
                // Saves the item whether or not the attachment was added.
                OutlookMailItemOriginalCom.Save();
                #endregion
                #region ExceptionLine = "ConverterFaxItem.ConvertItemDetails.SetFields"
                ExceptionLine = "ConverterFaxItem.ConvertItemDetails.SetFields";
                // After the save, the received-time field and the field 0x00390040 are both set to
                // the fax status time.
                OutlookMailItemSafe.set_Fields(mapi_RECEIVED_TIME, statustime);
                OutlookMailItemSafe.set_Fields(0x00390040, statustime);
                #endregion

            }
            finally
            {
                PendingForm.StopStatic();
                // Keeps calling Release on each COM object while it returns a positive count, then
                // drops the reference. Both objects stay null when the step that fills them was
                // never reached.
                while (outlookAttachments != null && 0 < Pelranix.GlobalInterfaces.ComRelease.Release(outlookAttachments))  { }
                outlookAttachments = null;

                // Aufräumen
                while (attachment != null && 0 < Pelranix.GlobalInterfaces.ComRelease.Release(attachment)) { }
                attachment = null;
            }
            // Reached only when no exception left the method, so this label marks a completed
            // conversion.
            ExceptionLine = "ConverterFaxItem.ConvertItemDetails.Ende";
        }
        #endregion
    }
}
