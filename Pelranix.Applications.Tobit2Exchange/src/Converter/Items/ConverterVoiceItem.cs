/*
 * Turns a Tobit voice message into an Outlook mail item with the recorded audio attached as a WAV
 * file. ConvertItemDetails first rewrites the Tobit file name into a UNC path. It then fills the
 * recipient, sender, subject and a plain-text body on the inherited mail item, and writes the
 * status time into a MAPI time field through the Redemption wrapper OutlookMailItemSafe. The audio
 * file is copied into the temp directory, attached and deleted; a failure there is recorded as a
 * partial error instead of stopping the conversion. After the mandatory save the time fields are
 * written, and a finally block closes the pending display and releases the attachment COM objects.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.MapiTools;
using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tools.PendingDisplay;
using static Pelranix.Components.Tools.UserBreak;
using Pelranix.Diagnostics;
using Redemption;

namespace Pelranix.Applications.Tobit2Exchange.Converter.Items {
    public class ConverterVoiceItem : ConverterMailFaxItem {
        private readonly IVoiceItem m_TobitVoiceItem;

        /// <summary>
        /// Das Voiceitem vom TobitInterface.
        /// </summary>
        public IVoiceItem TobitVoiceItem {
            get {
                return m_TobitVoiceItem;
            }
        }

        /// <summary>
        /// Der Konstruktor.
        /// </summary>
        /// <param name="tobitVoiceItem">Ist das Tobit Voiceitem</param>
        /// <param name="outlookTargetFolder">Ist der Migrationszieloutlookordner</param>
        /// <param name="migrationExecution">Dem Elemente zugehörige MigrationExecution</param>
        /// <param name="migratedElement">Das dem Elemente zugehörige MigratedElement</param>
        /// <param name="tempDir">Migrationstempdir</param>
        public ConverterVoiceItem(IVoiceItem tobitVoiceItem, IMapiFolder outlookTargetFolder, IMigrationExecution migrationExecution, IMigratedElement migratedElement, DirectoryInfo tempDir)
            : base(outlookTargetFolder, migrationExecution, migratedElement, tempDir) {
            // Rejecting null here lets the rest of the class read TobitVoiceItem without checks.
            if (tobitVoiceItem == null) {
                throw new ArgumentNullException("tobitVoiceItem", "darf nicht null sein");
            }
            m_TobitVoiceItem = tobitVoiceItem;
        }
        

        /// <summary>
        /// Interne Konvertierungsmethode.
        /// </summary>
        public override void ConvertItemDetails() {
            // Declared before the try, so the finally can release them even when attaching fails.
            Outlook.Attachments attachments = null;
            Outlook.Attachment attachment = null;

            ConverterFolder.ExceptionLine = "ConverterVoiceItem.ConvertItemDetails.Start";
            try {
                // Trace failures are swallowed, so they cannot abort the conversion.
                try {
                    ConverterFolder.SetTraceAndExceptionLine("ConverterVoiceItem.ConvertItemDetails TobitItemID: " + TobitVoiceItem.Id.ToString());
                } catch {
                }

                ConverterFolder.ExceptionLine = "ConverterVoiceItem.ConvertItemDetails.VoiceField Bestimmung";
                // A name of the form server\area:path is rewritten to the UNC path
                // \\server\area\path, so A\B:C\D becomes \\A\B\C\D. Names without a colon are used
                // as they are.
                string voiceField_FileName = TobitVoiceItem.FileName;
                if (voiceField_FileName.Contains(":")) {
                    string[] pathSplit1 = voiceField_FileName.Split(':');
                    // With two or more colons the name is only traced and left unchanged.
                    if (pathSplit1.Length == 2) {

                        string[] pathSplit2 = pathSplit1[0].Split('\\');
                        // Exactly one backslash must come before the colon; any other form is
                        // traced and the name stays unchanged.
                        if (pathSplit2.Length == 2) {

                            string server = pathSplit2[0];
                            string area = pathSplit2[1];
                            string filepfad = pathSplit1[1];
                            voiceField_FileName = "\\\\" + server + "\\" + area + "\\" + filepfad;
                        }
                        else {
                            ConverterFolder.SetTraceAndExceptionLine("ConverterVoiceItem.ConvertItemDetails voiceField_FileName einen Doppelpunkt, aber entweder keinen oder mehr als einen Backslash erkannt:" + voiceField_FileName);
                        }
                    }
                    else {
                        ConverterFolder.SetTraceAndExceptionLine("ConverterVoiceItem.ConvertItemDetails voiceField_FileName mehr als einen Doppelpunkt erkannt");
                    }
                }

                // A null or empty Tobit recipient is replaced by the text leer.
                if (TobitVoiceItem.To == null || TobitVoiceItem.To == string.Empty) {
                    OutlookMailItemOriginalCom.To = "leer";
                }
                else {
                    OutlookMailItemOriginalCom.To = TobitVoiceItem.To;
                }

                ConverterFolder.ExceptionLine = "ConverterVoiceItem.ConvertItemDetails.Sender";
                // The Tobit sender goes into the on-behalf-of name and also, through PelranixMapi,
                // into the sender as an SMTP address.
                OutlookMailItemOriginalCom.SentOnBehalfOfName = TobitVoiceItem.From;
                PelranixMapi.SetMailItem_Sender(OutlookMailItemOriginalCom, TobitVoiceItem.From, "", PelranixMapi.EmailAdressType.SMTP);

                DateTime statusTime = TobitVoiceItem.StatusTime;

                ConverterFolder.ExceptionLine = "ConverterVoiceItem.ConvertItemDetails.Empfangszeitpunkt";
                // The low 16 bits, 0x0040, are the MAPI time type, which matches the DateTime
                // written through the Redemption Fields collection.
                int prTimeSent = 0x0E060040;
                OutlookMailItemSafe.Fields[prTimeSent] = statusTime;

                ConverterFolder.ExceptionLine = "ConverterVoiceItem.ConvertItemDetails.Betreff";
                if (IsCorrectLicensed) {
                    OutlookMailItemOriginalCom.Subject = "VoiceMail: " + TobitVoiceItem.Subject;
                }
                else {
                    OutlookMailItemOriginalCom.Subject = "PELRANIX SOFTWARE T2EX - unlizensierte Version - VoiceMail: " + TobitVoiceItem.Subject;
                }

                ConverterFolder.ExceptionLine = "ConverterVoiceItem.ConvertItemDetails.Body";
                // The sender is shown under both labels, and the status time uses the current
                // culture's default DateTime format.
                OutlookMailItemOriginalCom.Body = "Absender:         " + TobitVoiceItem.From + Environment.NewLine + Environment.NewLine +
                    "Anruferkennung:   " + TobitVoiceItem.From + Environment.NewLine +
                    "Empfängername:    " + TobitVoiceItem.To + Environment.NewLine +
                    "Seitenanzahl:\t   " + TobitVoiceItem.PageCount.ToString() + Environment.NewLine +
                    "Übertragungszeit: " + TobitVoiceItem.StatusTime.ToString() + Environment.NewLine;
                OutlookMailItemOriginalCom.BodyFormat = Outlook.OlBodyFormat.olFormatPlain;

                ConverterFolder.ExceptionLine = "ConverterVoiceItem.ConvertItemDetails.Attachments";
                // The pending display is closed in the outer finally, whether or not attaching
                // succeeds.
                PendingForm.StartStatic("Voice-Attachmentsverarbeitung");

                #region  Voicefiles2Mail
                try {
                    attachments = OutlookMailItemOriginalCom.Attachments;

                    ConverterFolder.SetTraceAndExceptionLine("ConverterVoiceItem.ConvertItemDetails.VoiceAttachment.Hinzufügen des Attachments: " + voiceField_FileName + ".001");

                    // The audio is read from the rewritten name plus .001. Removing those four
                    // characters and adding .wav turns msg.001 into msg.wav in TempDir,
                    // overwriting any earlier copy.
                    FileInfo file001 = new FileInfo(voiceField_FileName + ".001");
                    string copyToVoiceFileName = TempDir.FullName + "\\" + file001.Name.Substring(0, file001.Name.Length - 4) + ".wav";
                    FileInfo wavFile = file001.CopyTo(copyToVoiceFileName, true);
                    // Attached by value at position 1 under the display name VoiceMail.wav, so the
                    // temp copy is no longer needed afterwards.
                    attachment = attachments.Add(wavFile.FullName, Outlook.OlAttachmentType.olByValue, 1, "VoiceMail.wav");

                    // Only an existing copy adds its byte length to the migrated element's size
                    // and is deleted; otherwise the result is only traced.
                    if (wavFile.Exists) {
                        MigratedElement.TobitElementSize += wavFile.Length;
                        ConverterFolder.SetTraceAndExceptionLine("ConverterVoiceItem66.ConvertItemDetails VoiceAtt erfolgreich hinzugefügt: " + wavFile.FullName);
                        wavFile.Delete();
                    }
                    else {
                        ConverterFolder.SetTraceAndExceptionLine("ConverterVoiceItem66.ConvertItemDetails VoiceAtt NICHT erfolgreich hinzugefügt: " + wavFile.FullName);
                    }
                }
                catch (UserBreakException ube) {
                    throw ube;
                }
                catch (Exception e) {
                    MigratedElement.AddPartialError("Warnung: Probleme beim Hinzufügen einer Voicedatei zur Mail. Tobitvoicedateiname: " + voiceField_FileName + Environment.NewLine +
                        "ConverterFolder.ExceptionLine: " + ConverterFolder.ExceptionLine + Environment.NewLine + e.ToString());
                    TraceX.WriteLine(Level.Error, "Migration", "Probleme beim Hinzufügen einer Voicedatei zur Mail.", "Tobitvoicedateiname: " + voiceField_FileName + "ConverterFolder.ExceptionLine: " + ConverterFolder.ExceptionLine, e);
                }
                #endregion                

                //Pflichtspeichervorgang
                OutlookMailItemOriginalCom.Save();

                ConverterFolder.ExceptionLine = "ConverterVoiceItem.ConvertItemDetails.SetFields";

                //Das Redemption Objekt muß den Zeitpunkt als Empfangszeit haben.
                OutlookMailItemSafe.Fields[prTimeSent] = statusTime;

                //Setzt den Absendezeitpunkt auf den richtigen Zeitpunkt.
                int propID_ClientSubmitTime = 0x00390040;
                // Client submit time gets the same statusTime value, so both time fields hold one
                // value.
                OutlookMailItemSafe.Fields[propID_ClientSubmitTime] = statusTime;
            }
            finally {
                PendingForm.StopStatic();
                // Each COM reference is released while ComRelease.Release reports a count above
                // zero, then cleared; a null left by an early failure is skipped.
                while (attachments != null && Pelranix.GlobalInterfaces.ComRelease.Release(attachments) > 0) { }
                attachments = null;
                while (attachment != null && Pelranix.GlobalInterfaces.ComRelease.Release(attachment) > 0) { }
                attachment = null;
            }
            // Set only when the finally completes normally; after an exception ExceptionLine keeps
            // the last step reached.
            ConverterFolder.ExceptionLine = "ConverterVoiceItem.ConvertItemDetails.Ende";
        }
    }
}
