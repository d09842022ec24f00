/*
 * Wraps a Redemption RDOMail item so callers work with plain .NET properties and methods instead
 * of the COM object. CreateMapiMail reads the item's message class and returns the matching
 * wrapper subclass, and the CastTo properties later recover that subclass. Most setters read the
 * COM value first and write only when it differs. SetSender writes the sender and
 * sent-representing properties together, including a search key and an entry id built here from
 * the address and display name. Every wrapper returned by Parent, Attachments or GetRecipients is
 * a new object the caller must dispose, and Dispose releases the held COM reference until its
 * count reaches zero.
 */
using System;
using Redemption;
using System.IO;

namespace Pelranix.Components.RedemptionWrapper
{
    public partial class MapiMail : IDisposable
	{
		//SearchKey mit EmailType "SMTP"
		private static readonly byte[] SearchKey_SMTP = new byte[] {0x53, 0x4D, 0x54, 0x50, 0x3A};
		//SearchKey mit EmailType "FAX"
		private static readonly byte[] SearchKey_FAX = new byte[] {0x46, 0x41, 0x58, 0x3A};
		/// <summary>
		/// Fixed prefix that CreateEntryId copies unchanged to the start of every entry id; it is
		/// 24 bytes long.
		/// </summary>
		private static readonly byte[] EntryID_Mapi_One_Off_UID = new byte[] {0x00, 0x00, 0x00, 0x00, 0x81, 0x2B, 0x1F, 0xA4, 0xBE, 0xA3, 0x10, 0x19, 0x9D, 0x6E, 0x00, 0xDD, 0x01, 0x0F, 0x54, 0x02, 0x00, 0x00, 0x01, 0x80};
        /// <summary>
        /// Inserted by CreateEntryId between the display name and the address for SMTP senders; 12
        /// bytes.
        /// </summary>
        private static readonly byte[] EntryID_SMTP = new byte[] { 0x00, 0x00, 0x53, 0x00, 0x4D, 0x00, 0x54, 0x00, 0x50, 0x00, 0x00, 0x00};
        /// <summary>
        /// Same role as EntryID_SMTP for FAX senders; 10 bytes.
        /// </summary>
        private static readonly byte[] EntryID_FAX = new byte[] { 0x00, 0x00, 0x46, 0x00, 0x41, 0x00, 0x58, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Its ToString() is written as the address type in SetSender, and it selects which prefix
        /// tables CreateSearchKey and CreateEntryId use.
        /// </summary>
        public enum EmailAdressType { SMTP, FAX }

		/// <summary>
		/// Die zuständige Member-Variable von der RDOMail-Klasse 
		/// </summary>
		private RDOMail m_RDOMail;

        /// <summary>
        /// liefert das MapiMail-Objekt
        /// </summary>
        /// <param name="mail">darf nicht null sein nicht</param>
        internal static MapiMail CreateMapiMail(RDOMail mail)
        {
            // Tests run in order and the first prefix match wins, so more specific classes must
            // come before shorter ones: "IPM.Post.Rss" before "IPM.Post" and "IPM.TaskRequest"
            // before "IPM.Task"; moving them would send RSS items to MapiPost and task requests to
            // MapiTask.
            MapiMail newObject = null;
            // Both sides are lowercased, so "ipm.note" and "IPM.NOTE" match alike; a null mail
            // fails here on MessageClass before any constructor's ArgumentNullException could run.
            string messageClass = mail.MessageClass.ToLower();
            // Prefix match, so for example "IPM.Note.SMIME" also becomes a plain MapiMail.
            if (messageClass.StartsWith("IPM.Note".ToLower()))
            {
                newObject = new MapiMail(mail);
            }else if (messageClass.StartsWith("IPM.Appointment".ToLower()))
            {
                newObject = new MapiAppointment(mail);
            }else if (messageClass.StartsWith("IPM.Contact".ToLower()))
            {
                newObject = new MapiContact(mail);
            }else if(messageClass.StartsWith("IPM.DistList".ToLower()))
            {
                newObject =new MapiDistList(mail);                
            }else if(messageClass.StartsWith("IPM.Activity".ToLower()))
            {
                newObject =new MapiJournal(mail);
            }else if(messageClass.StartsWith("IPM.Schedule.Meeting".ToLower()))
            {
                newObject =new MapiMeeting(mail);
            }else if(messageClass.StartsWith("IPM.StickyNote".ToLower()))
            {
                newObject =new MapiNote(mail);
            }else if(messageClass.StartsWith("IPM.Post.Rss".ToLower()))
            {
                newObject =new MapiRss(mail);
            }else if(messageClass.StartsWith("IPM.Post".ToLower()))
            {
                newObject =new MapiPost(mail);
            }else if(messageClass.StartsWith("REPORT.IPM".ToLower()))
            {
                newObject =new MapiReport(mail);
            }else if(messageClass.StartsWith("IPM.TaskRequest".ToLower()))
            {
                newObject =new MapiTaskRequest(mail);
            }else if(messageClass.StartsWith("IPM.Task".ToLower()))
            {
                newObject =new MapiTask(mail);
            }
            else
            {
                // Unknown classes fall back to the base wrapper, so the factory never returns null
                // for a non-null mail.
                newObject = new MapiMail(mail);
            }

            return newObject;
        }
        /// <summary>
        /// liefert das COM-Objekt zurück, dieses sollten Sie sich vorher von der ComObject-Eigenschaft liefern lassen und 
        /// schauen ob es nicht null sein.
        /// </summary>
        /// <remarks>sollte nur von der Wrapper-DLL verwendet werden</remarks>
        internal RDOMail ComObject
        {
            get { return m_RDOMail; }
        }

        public void SetSender(String email, String displayName)
        {
            // Defaults the address type to SMTP.
            SetSender(email, displayName, EmailAdressType.SMTP);
        }

        public void SetSender(String email, String displayName, EmailAdressType emailType)
        {
            // A null email throws here; an email that is empty or only whitespace leaves every
            // property untouched.
            if (email.Trim() != String.Empty)
            {
                email = email.Trim();
                // A blank display name is replaced by the trimmed address, so the name fields are
                // never written empty.
                if (displayName.Trim() == String.Empty && !ContainsLettersOrNumbers(displayName))
                {
                    displayName = email.Trim();
                }

                // The sender block and the sent-representing block below receive identical values,
                // so both identities on the item name the same person.
                SetFields(Mapi.UnNamedPropertyEnum.PR_Sender_Addrtype, emailType.ToString());

                SetFields(Mapi.UnNamedPropertyEnum.PR_Sender_Email_Address, email);

                SetFields(Mapi.UnNamedPropertyEnum.PR_Sender_Name, displayName);

                SetFields(Mapi.UnNamedPropertyEnum.PR_SenderFlags, 65536);

                SetFields(Mapi.UnNamedPropertyEnum.PR_Sent_Representing_AddrType, emailType.ToString());

                SetFields(Mapi.UnNamedPropertyEnum.PR_Sent_Representing_Email_Address, email);

                SetFields(Mapi.UnNamedPropertyEnum.PR_Sent_Representing_Name, displayName);

                SetFields(Mapi.UnNamedPropertyEnum.PR_Sent_Representing_Flags, 65536);

                // Built once and written to both search-key properties.
                byte[] SearchKey = CreateSearchKey(email, emailType);
                SetFields(Mapi.UnNamedPropertyEnum.PR_Sender_Search_Key, SearchKey);
                SetFields(Mapi.UnNamedPropertyEnum.PR_Sent_Representing_SearchKey, SearchKey);

                // Built from the already trimmed address and the possibly substituted display
                // name, then shared by both entry-id properties.
                byte[] entryId = CreateEntryId(email, displayName, emailType);
                SetFields(Mapi.UnNamedPropertyEnum.PR_Sender_EntryID, entryId);
                SetFields(Mapi.UnNamedPropertyEnum.PR_Sent_Representing_EntryID, entryId);
            }
        }

        public void SetSentTime(DateTime sentTime)
        {
            // Written straight to the submit-time field rather than through an RDOMail property.
            SetFields(Mapi.UnNamedPropertyEnum.PR_Client_Submit_Time, sentTime);
        }

        private static byte[] CreateSearchKey(string email, EmailAdressType emailType)
        {
            var searchKey = new System.Collections.Generic.List<byte>();
            
            //SearchKey = EmailType:EmailAdresse in Großschreibung
            if (emailType == EmailAdressType.SMTP)
            {
                searchKey.AddRange(SearchKey_SMTP);
            }
            else if (emailType == EmailAdressType.FAX)
            {
                searchKey.AddRange(SearchKey_FAX);
            }

            email = email.ToUpper();
            foreach (char ch in email)
            {
                // The cast keeps only the low byte of each character.
                searchKey.Add((byte)ch);
            }
            return searchKey.ToArray();
        }

        /// <summary>
        /// Layout is fixed prefix, display name, type block, address, then two zero bytes. For
        /// display name "Al", address "a@b" and SMTP: 24 + 4 + 12 + 6 + 2 = 48 bytes. Both strings
        /// must be non-null.
        /// </summary>
        public static byte[] CreateEntryId(string email, string displayName, EmailAdressType emailType)
        {
            var entryId = new System.Collections.Generic.List<byte>();
            //EntryId beginnt mit: EntryIdFlags + EntryIdGUID + EntryIdCbit
            entryId.AddRange(EntryID_Mapi_One_Off_UID);

            //Name und Email-Adresse werden als Unicode dargestellt, d.h. je Zeichen "Zeichen + 0" 
            foreach (char ch in displayName)
            {
                // Each character is stored as its low byte followed by a zero byte, giving two
                // bytes per character.
                entryId.Add((byte)ch);
                entryId.Add(0x00);
            }

            if (emailType == EmailAdressType.SMTP)
            {
                entryId.AddRange(EntryID_SMTP);
            }
            else if (emailType == EmailAdressType.FAX)
            {
                entryId.AddRange(EntryID_FAX);
            }

            foreach (char ch in email)
            {
                entryId.Add((byte)ch);
                entryId.Add(0x00);
            }

            //EntryId endet mit: Padding
            entryId.Add(0x00);
            // Second byte of the closing pair of zeros after the address.
            entryId.Add(0x00);

            return entryId.ToArray();
        }

        /// <summary>
        /// Returns false for an empty string, so a name of only spaces or punctuation counts as
        /// having no letters or digits.
        /// </summary>
        private static bool ContainsLettersOrNumbers(string str)
        {
            foreach (char c in str)
            {
                if (Char.IsLetterOrDigit(c))
                {
                    return true;
                }
            }
            return false;
        }

        public string EntryId
        {
            get
            {
                return m_RDOMail.EntryID;
            }
        }

        public string Subject
        {
            get
            {
                return m_RDOMail.Subject;
            }
            set
            {
                // Only differing values are written, so assigning the current subject makes no
                // write to the COM object; the other setters in this class follow the same
                // pattern.
                if (value != m_RDOMail.Subject)
                {
                    m_RDOMail.Subject = value;
                }                
            }
        }

        public string Body
        {
            get
            {
                return m_RDOMail.Body;
            }
            set
            {
                if (value != m_RDOMail.Body)
                {
                    m_RDOMail.Body = value;
                }
            }
        }

        public string HtmlBody
        {
            get
            {
                return m_RDOMail.HTMLBody;
            }
            set
            {
                if (value != m_RDOMail.HTMLBody)
                {
                    m_RDOMail.HTMLBody=value;
                }
            }
        }

        public string Categories
        {
            get
            {
                return m_RDOMail.Categories;
            }
            set
            {
                if (value != m_RDOMail.Categories)
                {
                    m_RDOMail.Categories = value;
                }
            }
        }

        public RdoImportance Importance
        {
            get
            {
                return (RdoImportance)m_RDOMail.Importance;
            }
            set
            {
                if (value != (RdoImportance)m_RDOMail.Importance)
                {
                    // The enum is stored on the COM object as an int, so the setter converts back
                    // before writing.
                    m_RDOMail.Importance = (int)value;
                }
            }
        }

        public string MessageClass
        {
            get
            {
                return m_RDOMail.MessageClass;
            }
        }

        public RdoBodyFormatEnum BodyFormat
        {
            get
            {
                return (RdoBodyFormatEnum)m_RDOMail.BodyFormat;
            }
            set
            {
                if (value != (RdoBodyFormatEnum)m_RDOMail.BodyFormat)
                {
                    m_RDOMail.BodyFormat = (int)value;
                }
            }
        }

        public MapiFolder Parent
        {
            get
            {
                // Each read creates a new MapiFolder around the parent; the caller owns it and
                // should dispose it.
                return new MapiFolder(m_RDOMail.Parent);
            }
        }

        public bool ReminderSet
        {
            get
            {
                return m_RDOMail.ReminderSet;
            }
            set
            {
                if (value != m_RDOMail.ReminderSet)
                {
                    m_RDOMail.ReminderSet = value;
                }
            }
        }

        public RdoSensitivity Sensitivity
        {
            get
            {
                return (RdoSensitivity)m_RDOMail.Sensitivity;
            }
            set
            {
                if (value != (RdoSensitivity)m_RDOMail.Sensitivity)
                {
                    m_RDOMail.Sensitivity = (int)value;
                }
            }
        }

        public string SentOnBehalfOfName
        {
            get
            {
                return m_RDOMail.SentOnBehalfOfName;
            }
            set
            {
                if (value != m_RDOMail.SentOnBehalfOfName)
                {
                    m_RDOMail.SentOnBehalfOfName= value;
                }
            }
        }

        public string SentOnBehalfOfEmailAddress
        {
            get
            {
                return m_RDOMail.SentOnBehalfOfEmailAddress;
            }
            set
            {
                if (value != m_RDOMail.SentOnBehalfOfEmailAddress)
                {
                    m_RDOMail.SentOnBehalfOfEmailAddress= value;
                }
            }
        }

        public string SentOnBehalfOfEmailType
        {
            get
            {
                return m_RDOMail.SentOnBehalfOfEmailType;
            }
            set
            {
                if (value != m_RDOMail.SentOnBehalfOfEmailType)
                {
                    m_RDOMail.SentOnBehalfOfEmailType= value;
                }
            }
        }

        public string SentOnBehalfOfEntryID
        {
            get
            {
                return m_RDOMail.SentOnBehalfOfEntryID;
            }
            set
            {
                if (value != m_RDOMail.SentOnBehalfOfEntryID)
                {
                    m_RDOMail.SentOnBehalfOfEntryID= value;
                }
            }
        }

        public string To
        {
            get
            {
                return m_RDOMail.To;
            }
            set
            {
                if (value != m_RDOMail.To)
                {
                    m_RDOMail.To = value;
                }
            }
        }

        /// <summary>
        /// Read-only here; Cc and Bcc come from the COM object's CC and BCC properties.
        /// </summary>
        public string Cc
        {
            get
            {
                return m_RDOMail.CC;
            }
        }

        public string Bcc
        {
            get
            {
                return m_RDOMail.BCC;
            }
        }

        public bool UnRead
        {
            get
            {
                return m_RDOMail.UnRead;
            }
            set
            {
                if (value != m_RDOMail.UnRead)
                {
                    m_RDOMail.UnRead = value;
                }
            }
        }

        public bool Submitted
        {
            get
            {
                return m_RDOMail.Submitted;
            }
        }

        public bool Sent
        {
            get
            {
                return m_RDOMail.Sent;
            }
            set
            {
                if (value != m_RDOMail.Sent)
                {
                    m_RDOMail.Sent = value;
                }
            }
        }

        public DateTime CreationTime
        {
            get
            {
                return m_RDOMail.CreationTime;
            }
            set
            {
                if (value != m_RDOMail.CreationTime)
                {
                    // Creation time is written through the raw field because the comparison reads
                    // the RDOMail property but the write goes to PR_CREATION_TIME.
                    SetFields(Mapi.UnNamedPropertyEnum.PR_CREATION_TIME, value);
                }
            }
        }
        
        public DateTime ReceivedTime
        {
            get
            {
                return m_RDOMail.ReceivedTime;
            }
            set
            {
                if (value != m_RDOMail.ReceivedTime)
                {
                    m_RDOMail.ReceivedTime = value;
                }
            }
        }

        public DateTime ReminderTime
        {
            get
            {
                return m_RDOMail.ReminderTime;
            }
            set
            {
                if (value != m_RDOMail.ReminderTime)
                {
                    m_RDOMail.ReminderTime = value;
                }
            }
        }

        public MapiIconIndexEnum? IconIndex
        {
            get
            {
                // Null when the field is missing or not a boxed int; see GetFieldsAsInt.
                int? iconIndex = GetFieldsAsInt(Mapi.UnNamedPropertyEnum.PR_IconIndex);
                if(iconIndex != null)
                {
                    return (MapiIconIndexEnum)iconIndex;
                }
                else
                {
                    return null; 
                }
            }
            set
            {
                if (value != null)
                {
                    SetFields(Mapi.UnNamedPropertyEnum.PR_IconIndex, (int)value);
                }
                else
                {
                    // Assigning null passes null to the field setter instead of writing a number.
                    SetFields(Mapi.UnNamedPropertyEnum.PR_IconIndex, null);
                }
            }
        }

        public DateTime SentOn
        {
            get
            {
                return m_RDOMail.SentOn;
            }
            set
            {
                if (value != m_RDOMail.SentOn)
                {
                    m_RDOMail.SentOn = value;
                }
            }
        }

        public string SenderEmailType
        {
            get
            {
                return m_RDOMail.SenderEmailType;
            }
            set
            {
                if (value != m_RDOMail.SenderEmailType)
                {
                    m_RDOMail.SenderEmailType = value;
                }
            }
        }

        public string SenderName
        {
            get
            {
                return m_RDOMail.SenderName;
            }
            set
            {
                if (value != m_RDOMail.SenderName)
                {
                    m_RDOMail.SenderName = value;
                }
            }
        }

        public string SenderEntryID
        {
            get
            {
                return m_RDOMail.SenderEntryID;
            }
            set
            {
                if (value != m_RDOMail.SenderEntryID)
                {
                    m_RDOMail.SenderEntryID = value;
                }
            }
        }

        public string SenderEmailAddress
        {
            get
            {
                return m_RDOMail.SenderEmailAddress;
            }
            set
            {
                if (value != m_RDOMail.SenderEmailAddress)
                {
                    // Setting an address also sets the address type to "SMTP", regardless of what
                    // type was set before.
                    m_RDOMail.SenderEmailAddress = value;
                    m_RDOMail.SenderEmailType = "SMTP";
                }
            }
        }

        public MapiAttachments Attachments
        {
            // A new MapiAttachments wrapper on every read, to be disposed by the caller.
            get { return new MapiAttachments(m_RDOMail.Attachments); }
        }

        public string OutlookVersion
        {
            get { return m_RDOMail.OutlookVersion; }
        }

        public long Size
        { get { return m_RDOMail.Size; } }

        public MapiAppointment CastToAppointment
        {
            // Null unless this instance was created as that subclass, which CreateMapiMail decides
            // from the message class; the other CastTo properties work the same way.
            get { return this as MapiAppointment; }
        }
        public MapiContact CastToContact
        {
            get { return this as MapiContact; }
        }
        public MapiDistList CastToDistList
        {
            get { return this as MapiDistList; }
        }
        public MapiJournal CastToJournal
        {
            get { return this as MapiJournal; }
        }
        public MapiMeeting CastToMeeting
        {
            get { return this as MapiMeeting; }
        }
        public MapiNote CastToNote
        {
            get { return this as MapiNote; }
        }
        public MapiPost CastToPost
        {
            get { return this as MapiPost; }
        }
        public MapiReport CastToReport
        {
            get { return this as MapiReport; }
        }
        public MapiRss CastToRss
        {
            get { return this as MapiRss; }
        }
        public MapiTask CastToTask
        {
            get { return this as MapiTask; }
        }
        public MapiTaskRequest CastToTaskRequest
        {
            get { return this as MapiTaskRequest; }
        }

        /// <summary>
        /// Protected, so outside code obtains instances only through CreateMapiMail, which picks
        /// the subclass.
        /// </summary>
        protected MapiMail(RDOMail mail)
        {
            if (mail == null)
            {
                throw new ArgumentNullException("mail", "darf nicht null sein bei new RdoMail");
            }
            m_RDOMail = mail;
        }

        public ComFree.MapiMail GetComFree()
        {
            // The entry id and subject are read as strings at call time and passed on with null as
            // the third argument.
            return new ComFree.MapiMail(m_RDOMail.EntryID, Subject, null);
        }

        public MapiRecipients GetRecipients()
        {
            // Returns a new wrapper the caller must dispose; Send uses it inside a using block for
            // that reason.
            return new MapiRecipients(m_RDOMail.Recipients);
        }

        /// <param name="modal">Mail als modales Fenster anzeigen</param>
        public void Display(bool modal)
        {
            // Missing.Value fills the optional second argument of the COM Display call.
            m_RDOMail.Display(modal, System.Reflection.Missing.Value);
        }

        /// <summary>
        /// Mail-Objekt im Outlook-Postfach speichert
        /// </summary>
        public void Save()
        {
            m_RDOMail.Save();
        }

        /// <summary>
        /// Mail abschicken
        /// </summary>
        public void Send()
        {
            // Recipients are counted in a using block so that the wrapper's COM reference is
            // released before the send is attempted.
            int recipientsCount = 0;
            using (MapiRecipients recipients = GetRecipients())
            {
                recipientsCount = recipients.Count;
            }
            if (recipientsCount == 0)
            {
                // Sending with no recipients is refused here with MailException before the COM
                // Send is reached.
                throw new MailException("Send of mail is not allowed while Recipients.Count of mail is zero");
            }
            m_RDOMail.Send();
        }

        /// <summary>
        /// Nachricht ausdrucken
        /// </summary>
        public void PrintOut()
        {
            m_RDOMail.PrintOut(System.Reflection.Missing.Value);
        }

        /// <summary>
        /// kopiert das Mail- Objekt in ein anderes Ordner- Objekt
        /// </summary>
        /// <param name="folder">darf nicht null sein</param>
        public void CopyTo(MapiFolder folder)
        {
            m_RDOMail.CopyTo(folder.ComObject);
        }

        /// <summary>
        /// liefert die Antwort-Empfänger
        /// </summary>
        /// <returns>liefert Antwort-Empfänger</returns>
        public MapiRecipients GetReplyRecipients()
        {
            return new MapiRecipients(m_RDOMail.ReplyRecipients);
        }
        /// <summary>
        /// setzt die Antwort-Empfänger
        /// </summary>
        /// <param name="recipients">darf nicht null sein</param>
        public void SetReplyRecipients(MapiRecipients recipients)
        {
            // Passes the wrapped COM collection, so recipients must be a live wrapper that has not
            // been disposed.
            m_RDOMail.ReplyRecipients = recipients.ComObject;
        }

        /// <summary>
        /// löscht die Nachricht endgütig im Outlook-Postfach
        /// </summary>
        /// <param name="deleteFlag">Bestätigungsanfrage?</param>
        public void Delete(RdoItemDeleteFlags deleteFlag)
        {
            m_RDOMail.Delete(deleteFlag);
        }

        /// <summary>
        /// E-Mail als gelesen markieren und SuppressReceipt einstellen
        /// </summary>
        /// <param name="SuppressReceipt">bestätigt das Lesen per E-Mail</param>
        public void MarkRead(bool SuppressReceipt)
        {
            m_RDOMail.MarkRead(SuppressReceipt);
        }

        /// <summary>
        /// Mail in den angegebenen Ordner verschieben 
        /// </summary>
        /// <param name="folder">darf nicht null sein</param>
        public void Move(MapiFolder folder)
        {
            m_RDOMail.Move(folder.ComObject);
        }

        public void SetFields(Mapi.UnNamedPropertyEnum unNamedProperty, object value)
        {
            // The enum value is cast to int and used as the key into Fields.
            m_RDOMail.Fields[(int)unNamedProperty] = value;
        }

        public bool? GetFieldsAsBool(Mapi.UnNamedPropertyEnum unNamedProperty)
        {
            object value;
            bool? result = null;
            value = GetFields(unNamedProperty);
            if (value != null)
            {
                try
                {
                    // This is an unboxing cast, so only a boxed bool succeeds; any other type
                    // throws and the empty catch leaves the result null.
                    result = (bool)value;
                }
                catch
                {
                }
            }
            return result;
        }

        public int? GetFieldsAsInt(Mapi.UnNamedPropertyEnum unNamedProperty)
        {
            object value;
            int? result = null;
            value = GetFields(unNamedProperty);
            if (value != null)
            {
                try
                {
                    // Unboxing to int succeeds only for a boxed int; a boxed short or long throws,
                    // is caught, and yields null just like a missing value.
                    result = (int)value;
                }
                catch
                {
                }
            }
            return result;
        }

        public void SaveAttachments(DirectoryInfo folderPath)
        {
            // The collection is held in a local so it can be released explicitly after the loop.
            RDOAttachments attachments = m_RDOMail.Attachments;
            foreach (RDOAttachment attachment in attachments)
            {
                string targetPath = GetAttachmentTargetPath(folderPath, attachment.FileName);
                // Attachments with no usable file name or a path outside the target folder are
                // skipped, but they are still released below.
                if (targetPath != null)
                {
                    attachment.SaveAsFile(targetPath);
                }
                // Releases each attachment until its count reaches zero before moving to the next
                // one.
                while (attachment != null && Pelranix.GlobalInterfaces.ComRelease.Release(attachment) > 0) { }
            }
            while (attachments != null && Pelranix.GlobalInterfaces.ComRelease.Release(attachments) > 0) { }
            attachments = null;
        }

        private static string GetAttachmentTargetPath(DirectoryInfo folderPath, string attachmentFileName)
        {
            // GetFileName drops any directory part, so "..\x.txt" becomes "x.txt"; a null name is
            // treated as empty and rejected below.
            string fileName = Path.GetFileName(attachmentFileName ?? String.Empty);
            // The base path always ends in exactly one separator, so the prefix test below cannot
            // match a sibling folder such as "out2" when the target is "out".
            string basePath = Path.GetFullPath(folderPath.FullName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string targetPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            // Rejects empty names, paths that leave the folder and the folder itself; for a name
            // "..", C:\out\.. resolves to C:\, which fails the prefix test and returns null.
            if (fileName.Length == 0 || !targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || targetPath.Length == basePath.Length)
            {
                return null;
            }
            return targetPath;
        }

        public virtual void Dispose()
        {
            // Release is called repeatedly until it reports zero, then the field is cleared so a
            // second Dispose does nothing; subclasses override this and release their own
            // references before calling it.
            while (m_RDOMail != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOMail) > 0) { }
            m_RDOMail = null;
        }
	}
}
