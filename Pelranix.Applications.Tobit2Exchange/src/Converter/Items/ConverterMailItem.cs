/*
 * Fills the staging Outlook mail of ConverterMailFaxItem from a Tobit mail item.
 * ConvertItemDetails writes subject, recipients, sender, body, read state and attachments into
 * OutlookMailItemOriginalCom and saves it. After the save it writes creation and modification
 * times through OutlookMailItemSafe. SetRecipients adds one Tobit address list through the safe
 * wrapper and returns how many it counted, which drives a placeholder recipient and the warnings.
 * Recipient and sender failures become partial errors on MigratedElement and conversion goes on;
 * other failures propagate to ConvertItem_Internal, and UserBreakException is always rethrown.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tools;
using Pelranix.Components.Tools.MSOffice.Outlook11;
using Pelranix.Diagnostics;
using Pelranix.Applications.Tobit2Exchange.Properties;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using Pelranix.Components.Tobit;
using Redemption;
using System.IO;
using Pelranix.Components.MapiTools;
using System.Reflection;
using OlMailRecipientType = Pelranix.Components.MapiInterface.OlMailRecipientType;

using OlBodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat;
namespace Pelranix.Applications.Tobit2Exchange.Converter.Items
{
    /// <summary>
    /// MessageReceived is set in the constructor because the base reads it before
    /// ConvertItemDetails; MessageRead is set in ConvertItemDetails and read by the base
    /// afterwards.
    /// </summary>
    public class ConverterMailItem : ConverterMailFaxItem
    {
        #region constructors ************************************************************************************************
        public ConverterMailItem(IMailItem tobitMailItem, IMapiFolder outlookTargetFolder, IMigrationExecution migrationExecution, IMigratedElement migratedElement, DirectoryInfo tempDir)
            : base(outlookTargetFolder, migrationExecution, migratedElement, tempDir)
        {
            // A null Tobit item is rejected here, so every later use of TobitMailItem can skip
            // null checks.
            if (tobitMailItem == null) throw new ArgumentNullException("tobitMailItem", "darf nicht null sein");
            this.m_TobitMailItem = tobitMailItem;

            // Must happen here, since ConvertItem_Internal writes the post item's field from
            // MessageReceived before ConvertItemDetails runs.
            this.MessageReceived = m_TobitMailItem.Received;
        }
        #endregion


        #region attributes **************************************************************************************************
        /// <summary>
        /// Source item, set once in the constructor; the address, text and attachment objects read
        /// from it are disposed right after use.
        /// </summary>
        private readonly IMailItem m_TobitMailItem = null;
        protected IMailItem TobitMailItem { get { return m_TobitMailItem; } }
        #endregion

        /// <summary>
        /// Called by the base between creating the staging mail and copying it into the post item;
        /// the order of steps here matters, since the mail is saved before the timestamps are
        /// written.
        /// </summary>
        public override void ConvertItemDetails()
        {
            SafeRecipients outlookUsers = null;
            Microsoft.Office.Interop.Outlook.Attachments outlookAttachments = null;

            // The Tobit item id is recorded first, so a failure before the next step can be traced
            // to the item.
            ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails TobitItemID: " + this.TobitMailItem.Id;

            try
            {
                #region Betreff
                ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.Subject";
                // Unlicensed runs prefix the subject with a marker text; that prefixed subject is
                // also what MigrateAttachments receives later.
                if (this.IsCorrectLicensed)
                {
                    this.OutlookMailItemOriginalCom.Subject = this.TobitMailItem.Subject;
                }
                else
                {
                    this.OutlookMailItemOriginalCom.Subject = "PELRANIX SOFTWARE T2EX - unlizensierte Version - " + this.TobitMailItem.Subject;
                }
                #endregion

                // Declared before the try so the catch can report partial counts: if Bcc held 2
                // addresses and Cc then threw, the error shows expected 2 and the successes
                // reached.
                int addressCount = 0;   // Anzahl der Adressen
                int addressCountSuccess = 0; // Anzahl der erfolgreich gesetzten Empfänger

                #region Outlookverweis setzen
                // Pointer aud die Collections im OutlookMailItem setzen
                try
                {
                    ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.Outlookverweis_setzen";
                    // One recipients collection from the safe wrapper serves all three lists and
                    // is released in the finally.
                    outlookUsers = this.OutlookMailItemSafe.Recipients;
                    #region Bcc
                    ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.Bcc";

                    // Count goes into the expected total before SetRecipients runs, which may
                    // count fewer, for instance addresses without email or those past the
                    // recipient limit.
                    using (IAddresses bcc = this.TobitMailItem.Bcc)
                    {
                        addressCount += bcc.Count;
                        addressCountSuccess += this.SetRecipients(outlookUsers, OlMailRecipientType.olBCC, bcc);
                    }                   
                    #endregion Bcc

                    #region Cc
                    ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.Cc";
                    using (IAddresses cc = this.TobitMailItem.Cc)
                    {
                        addressCount += cc.Count;
                        addressCountSuccess += this.SetRecipients(outlookUsers, OlMailRecipientType.olCC, cc);
                    }
                    #endregion cc

                    #region To
                    ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.To";
                    using (IAddresses to = TobitMailItem.To)
                    {
                        addressCount += to.Count;
                        addressCountSuccess += this.SetRecipients(outlookUsers, OlMailRecipientType.olTo, to);
                    }
                    #endregion To
                }
                catch (UserBreak.UserBreakException ebr) { throw ebr; }
                catch (System.Exception ex)
                {
                    // An exception in any list stops the remaining lists; it is recorded as a
                    // partial error with both counts, and conversion continues.
                    this.MigratedElement.AddPartialError("Empfängeradressen konnten aus Tobit nicht gelesen werden. "
                        + "Erwartete Empfänger: " + addressCount + ", Erfolgreiche Empfänger: " + addressCountSuccess + System.Environment.NewLine + ex);
                    TraceX.WriteLine(Level.Audit, AppEnvironment.DiagArea, "Empfängeradressen konnten aus Tobit nicht gelesen werden.", "Erwartete Empfänger: " + addressCount + ", Erfolgreiche Empfänger: " + addressCountSuccess, ex);
                }

                // With no recipient counted, a placeholder recipient with a fixed text is added,
                // as the region notes Outlook needs one; any exception from that is swallowed.
                if (addressCountSuccess == 0)
                {
                    #region Ohne Empfänger. Es muss ein Empfänger vorhanden sein, sonst kommt es zu Fehlern in Outlook.
                    try
                    {
                        outlookUsers.Add("Im Tobitelement ist kein Empfänger eingetragen.");
                        TraceX.WriteLine(Level.Warning, AppEnvironment.DiagArea, "Dem Mapi Element wurde kein Empfänger hinzugefügt, Tobit selber meldet "
                            + addressCount + " Empfänger, es trat aber auch keine Exception auf.");
                    }
                    catch { }
                    #endregion
                }
                // Example: Tobit reports 3 To addresses and one lacks an email, so 2 are counted
                // and this warning fires; with 3 reported and 0 counted, both this and the
                // placeholder warning fire.
                if (addressCountSuccess != addressCount)
                {
                    TraceX.WriteLine(Level.Warning, AppEnvironment.DiagArea, "Dem Mapi Element wurde "
                        + addressCountSuccess + " Empfänger hinzugefügt, Tobit selber meldet "
                        + addressCount + " Empfänger, es trat aber auch keine Exception auf.");
                }
                #endregion Outlookverweis setzen

                #region Absender
                ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.From";
                try
                {
                    // Sender address and display name go to PelranixMapi.SetMailItem_Sender; a
                    // failure only adds a partial error.
                    using (IAddress tobitAddress = this.TobitMailItem.From)
                    {
                        PelranixMapi.SetMailItem_Sender(this.OutlookMailItemOriginalCom, tobitAddress.Email, tobitAddress.DisplayName);
                    }
                }
                catch (UserBreak.UserBreakException ebr) { throw ebr; }
                catch (System.Exception ex)
                {
                    this.MigratedElement.AddPartialError("Absenderadressen konnten aus Tobit nicht gelesen werden." + System.Environment.NewLine + ex);
                    TraceX.WriteLine(Level.Audit, AppEnvironment.DiagArea, "Absenderadressen konnten aus Tobit nicht gelesen werden.", ex);
                }
                #endregion

                #region Body
                ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.Body";
                using (IFormattedText text = this.TobitMailItem.BodyText)
                {
                    // Sets body and format from the Tobit text type and adds the text length in
                    // characters to TobitElementSize; a type not listed leaves the body unset and
                    // the size unchanged.
                    switch (text.Type)
                    {
                        case DvTextTypes.Html:
                            string bodyHtml = text.HtmlText;
                            this.OutlookMailItemOriginalCom.HTMLBody = bodyHtml;
                            this.OutlookMailItemOriginalCom.BodyFormat = OlBodyFormat.olFormatHTML;
                            this.MigratedElement.TobitElementSize += bodyHtml.Length;
                            break;
                        case DvTextTypes.Plain:
                            string bodyText = text.PlainText;
                            this.OutlookMailItemOriginalCom.Body = bodyText;
                            this.OutlookMailItemOriginalCom.BodyFormat = OlBodyFormat.olFormatPlain;
                            this.MigratedElement.TobitElementSize += bodyText.Length;
                            break;
                        case DvTextTypes.Rtf:
                            // The Rtf case reads PlainText and stores it in Body with the
                            // rich-text format.
                            string bodyRtf = text.PlainText;
                            this.OutlookMailItemOriginalCom.Body = bodyRtf;
                            this.OutlookMailItemOriginalCom.BodyFormat = OlBodyFormat.olFormatRichText;
                            this.MigratedElement.TobitElementSize += bodyRtf.Length;
                            break;
                    }
                }
                #endregion

                #region Ungelesen?
                ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.Gelesen";
                // Viewed maps to read; the same value is stored on the staging mail and in
                // MessageRead for the base.
                bool unread = !this.TobitMailItem.Viewed;

                TraceX.WriteLine(Level.Trace, AppEnvironment.DiagArea, "ConverterMailItem.ConvertItemDetails.Ungelesen='" + unread.ToString() + "'");

        		this.OutlookMailItemOriginalCom.UnRead = unread;
                // The base sets the post item's UnRead from this after the copy, so this value
                // decides the final read state.
                this.MessageRead = !unread;
                #endregion Ungelesen

                #region Anhänge
                // MigrateAttachments receives the subject already set above, licence prefix
                // included, together with TempDir and MigratedElement.
                ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.Attachments";
                //Outlook-Anhänge über Collection referenzieren
                outlookAttachments = this.OutlookMailItemOriginalCom.Attachments;

                //Tobit-Anhänge holen
                using (IAttachments tobitAttachments = this.TobitMailItem.Attachments)
                {
                    //Anwage migrieren
                    ConverterAttachments.MigrateAttachments(outlookAttachments, tobitAttachments, this.OutlookMailItemOriginalCom.Subject, this.TempDir, this.MigratedElement);
                }
                #endregion

                #region mail speichern
                ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.Save";
                // Saved before the timestamps, which are then written through the safe wrapper on
                // the stored item.
                this.OutlookMailItemOriginalCom.Save();
                #endregion

                #region Sendezeitpunkt
                ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.Sendezeitpunkt";
                #region Korrektur für Tobit-Bug (StatusTime + SendTime manchmal nicht gesetzt)
                // StatusTime is treated as creation time and SendTime as modification time;
                // CheckDateTimeRange from the base decides whether each is usable.
                DateTime creationTime = this.TobitMailItem.StatusTime;
                DateTime modificationTime = this.TobitMailItem.SendTime;

                TraceX.WriteLine_old(Level.Debug, "Zeitstempel der Tobitmail", "Tobit.StatusTime: " + creationTime.ToString()
                    + " Tobit.SendTime: " + modificationTime.ToString(), AppEnvironment.DiagArea);

                bool statusTimeValid = CheckDateTimeRange(creationTime);
                bool sendTimeValid = CheckDateTimeRange(modificationTime);

                // Each missing time is taken from the other: only StatusTime invalid gives both
                // SendTime, only SendTime invalid gives both StatusTime; both invalid gives both
                // Now and a partial error.
                if (!statusTimeValid && !sendTimeValid)
                {
                    // Wenn beide Zeiten nicht korrekt sind, wird die aktuell Zeit genommen.
                    creationTime = DateTime.Now;
                    modificationTime = DateTime.Now;
                    this.MigratedElement.AddPartialError("Warning: statusTime And sendTime are not defined by tobit. Values are set to Now.");

                    TraceX.WriteLine(Level.Audit, Pelranix.Applications.Tobit2Exchange.AppEnvironment.DiagArea, "statusTime And sendTime are not defined by tobit. Values are set to Now.");
                }
                else if (!statusTimeValid)
                {
                    creationTime = modificationTime;
                    TraceX.WriteLine(Level.Warning, Pelranix.Applications.Tobit2Exchange.AppEnvironment.DiagArea, "statusTime is not defined by tobit. Value is set to sendTime.", creationTime.ToString());
                }
                else if (!sendTimeValid)
                {
                    modificationTime = creationTime;
                    TraceX.WriteLine(Level.Warning, Pelranix.Applications.Tobit2Exchange.AppEnvironment.DiagArea, "Warning: sendTime is not defined by tobit. Value is set to statusTime.", modificationTime.ToString());
                }
                #endregion

                ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.SetFields Datetime";
                // Creation time goes into one field, modification time into two others, all
                // through the safe wrapper.
                this.OutlookMailItemSafe.set_Fields(0x0E060040, creationTime);
                this.OutlookMailItemSafe.set_Fields(0x00390040, modificationTime);
                this.OutlookMailItemSafe.set_Fields(0x00480040, modificationTime);
                ConverterFolder.ExceptionLine = "ConverterMailItem.ConvertItemDetails.SetFields Datetime finished";
                #endregion
            }
            finally
            {
#region Freigabe ComVariablen
                // Runs whether or not a step above threw, releasing the recipients and attachments
                // collections until their counts reach zero.
                while (outlookUsers != null && Pelranix.GlobalInterfaces.ComRelease.Release(outlookUsers) > 0) { }
                outlookUsers = null;
                while (outlookAttachments != null && Pelranix.GlobalInterfaces.ComRelease.Release(outlookAttachments) > 0) { }
                outlookAttachments = null;
#endregion
            }
        }

        /// <summary>
        /// Migriert die übergebene Liste an Tobit-Adressen in das übergebene Empfängerobjekt von Outlook
        /// </summary>
        /// <param name="recipients">Outlookempfänger</param>
        /// <param name="outlookType">Outlook-Typ</param>
        /// <param name="addresses">Tobit-Adressen</param>
        /// <returns>Anzahl erfolgreich migrierter Adressen</returns>
        private int SetRecipients(SafeRecipients recipients, OlMailRecipientType outlookType, IAddresses addresses)
        {
            // tmp records the last step reached and is written to the debug trace in each
            // iteration's finally.
            string tmp = "Start SetRecipients";
            ConverterFolder.ExceptionLine = "ConverterMailItem.SetRecipients.Start." + outlookType.ToString();

            int addressCount = 0;
            // A null or empty list returns 0 without touching recipients.
            if (addresses != null && addresses.Count > 0)
            {
                ISafeRecipient recipient = null;
                Redemption.AddressEntry entry = null;
                int count = addresses.Count;

                try
                {
                    //Sollen nur bis zum nlimitierten Empfänger migriert werden?
                    if (MigrationExecutionOfThisItem.Options.LimitEmailReceipients
                        && MigrationExecutionOfThisItem.Options.LimitEmailsReceipientsCount < count)
                    {
                        // Example: with the limit on, set to 10, and 25 addresses, only the first
                        // 10 are processed; the limit applies per call, so Bcc, Cc and To can each
                        // contribute up to 10.
                        count = MigrationExecutionOfThisItem.Options.LimitEmailsReceipientsCount;
                        tmp = "addressCount = MigrationExecutionOfThisItem.Options.LimitEmailsReceipientsCount";
                    }

                    #region Einzelne Adressen
                    for (int index = 0; index < count; index++)	// alle Adressen ansprechen
                    {
                        try
                        {
                            #region Recipient anlegen
                            // Each Tobit address is disposed at the end of its iteration, even
                            // when processing it throws.
                            using (IAddress tobitAddress = addresses.Item(index))
                            {
                                string email = tobitAddress.Email;
                                tmp = "string email = tobitAddress.Email;";
                                // Addresses with a null or empty email are skipped and not
                                // counted.
                                if (email != null && email != string.Empty)
                                {
                                    #region Mail existiert
                                    string disp = tobitAddress.DisplayName;// Anzeigename der Adresse ermitteln
                                    string dispAndAddress = string.Empty;
                                    if (disp != null && disp != string.Empty)
                                    {
                                        dispAndAddress = disp.Trim() + "[" + email + "]";
                                    }
                                    else
                                    {
                                        dispAndAddress = email;
                                    }

                                    tmp = string.Format("Recipienttype: {0}",outlookType.ToString());
                                    // The enum is converted to its integer value; only values 1 to
                                    // 3 reach AddEx, with the display name, the email and address
                                    // type SMTP.
                                    int typ = Convert.ToInt32(outlookType);

                                    tmp = string.Format("Type in Int: {0}",typ);
                                    if (typ <= 3 && typ >= 1)
                                    {
                                        try
                                        {
                                            recipient = recipients.AddEx(disp, email, "SMTP", typ);
                                        }
                                        catch (System.Exception ex)
                                        {
                                            // An AddEx failure is only logged; the address is
                                            // still counted below.
                                            TraceX.WriteLine_old(Level.Audit, String.Format("Exception while setting recipientType. Exception: {0}", ex.ToString()), AppEnvironment.DiagArea); 
                                        }
                                    }
                                    else
                                    {
                                        TraceX.WriteLine_old(Level.Debug, String.Format("RecipientType cannot be set correctly, because Redemption supports only type = 1-3. Will try to the type to olCc.", new object[0]), AppEnvironment.DiagArea); 
                                        try
                                        {
                                            TraceX.WriteLine_old(Level.Debug, "Set type to olCc.", AppEnvironment.DiagArea); 
                                            recipient.Type = (int)OlMailRecipientType.olCC;
                                        }
                                        catch (System.Exception ex)
                                        {
                                            TraceX.WriteLine_old(Level.Audit, String.Format("Exception while setting recipientType to olCc. Exception: {0}", ex.ToString()), AppEnvironment.DiagArea);
                                        }
                                    }
                                    #endregion
                                    // Counted for every address with an email, whether or not
                                    // AddEx succeeded.
                                    addressCount++;
                                }
                                else
                                {
                                    tmp = "email == null && email == string.Empty";
                                }
                            }
                            #endregion Recipient anlegen
                        }
                        finally
                        {
                            tmp = "Finally SetRecipients";
                            TraceX.WriteLine_old(Level.Debug, tmp, AppEnvironment.DiagArea);
                            #region Speicher freigeben
                            // Releases the recipient returned by AddEx after each address, so no
                            // reference is carried into the next iteration.
                            while (entry != null && Pelranix.GlobalInterfaces.ComRelease.Release(entry) > 0) { }
                            entry = null;
                            while (recipient != null && Pelranix.GlobalInterfaces.ComRelease.Release(recipient) > 0) { }
                            recipient = null;
                            #endregion Speicher freigeben
                        }
                    }
                    #endregion Einzelne Adressen
                }
                catch (System.Exception e)
                {
                    // Any exception not caught inside, for instance from addresses.Item, ends the
                    // loop; the count reached so far is still returned.
                    TraceX.WriteLine(Level.Audit, String.Format("Exception while adding recipients to mail. Exception: {0}", e));
                }
            }
            return addressCount;
        }
    }
}
