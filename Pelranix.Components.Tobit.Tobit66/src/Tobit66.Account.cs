/*
 * Wraps a DvApi32.Account COM object obtained by ApplicationClass and hands out its archives as
 * Archive wrappers. The constructor builds ServerProperties once from the account description and
 * the parent's DavidAPI description and version, so the parent's m_DavidApi must be set before an
 * Account is made. COM objects taken from the account are freed with ComRelease.Release in a loop
 * that repeats while it reports a count above zero. GetSpecialArchive adds a fallback search when
 * the direct lookup throws.
 */
using System;
using UserBreak = Pelranix.Components.Tools.UserBreak;

namespace Pelranix.Components.Tobit.Tobit66
{
    public class Account : IAccount
    {
        #region Fields (3) 

        /// <summary>
        /// The parent is read only in the constructor for its DavidAPI values; m_Account is the COM
        /// object every method calls and becomes null after Dispose.
        /// </summary>
        private ApplicationClass m_ParentApplication;
        private DvApi32.Account m_Account;
        private ServerProperties m_ServerProperties;

        #endregion Fields 

        #region Constructors (1) 

        internal Account(DvApi32.Account account, ApplicationClass parentApplication)
        {
            this.m_Account = account;
            this.m_ParentApplication = parentApplication;
            // Values are captured once; the ServerProperties getter returns this same instance on
            // every call.
            m_ServerProperties = new ServerProperties(
                "Tobit Server 6.6",
                m_Account.Description,
                m_ParentApplication.m_DavidApi.Description,
                m_ParentApplication.m_DavidApi.MajorVersion,
                m_ParentApplication.m_DavidApi.MinorVersion,
                "Tobit Server 6.6");
        }

        #endregion Constructors 

        #region Implemented Interfaces (1) 

        #region IDisposable Members (1) 

        /// <summary>
        /// Releases the account until Release reports zero, then clears the field; a second call
        /// does nothing. Members that use m_Account must not be called afterwards, since they
        /// dereference the cleared field.
        /// </summary>
        public void Dispose()
        {
            while (m_Account != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_Account) > 0) ;
            m_Account = null;
        }

        #endregion IDisposable Members (1) 

        #endregion Implemented Interfaces 

        #region Methods (5) 

        /// <summary>
        /// Builds one mail in the archive returned for dvatInbox: subject, a single recipient of
        /// type MAIL, a plain-text body and one attachment from fullFileName shown as fileName,
        /// with UserHold set, then saves it. Each COM sub-object is held in a local so finally can
        /// release it; any exception is swallowed and reported only as false.
        /// </summary>
        public bool CreateNewMail(string recepient, string subject, string body, string fullFileName, string fileName)
        {
            DvApi32.Archive outbox = null;
            DvApi32.MailItem mail = null;
            DvApi32.Addresses mailRecipients = null;
            DvApi32.FormattedText mailBodyText = null;
            DvApi32.Attachments mailAttachments = null;
            DvApi32.MessageOptions mailMessageOptions = null;

            try
            {
                outbox = m_Account.GetSpecialArchive(DvApi32.DvArchiveTypes.dvatInbox);
                mail = (DvApi32.MailItem)outbox.NewItem(DvApi32.DvItemTypes.dvitMail);
                mail.Subject = subject;
                mailRecipients = mail.Recipients;
                mailRecipients.Add((object)recepient, "MAIL", "");
                mailBodyText = mail.BodyText;
                mailBodyText.PlainText = body;
                mailAttachments = mail.Attachments;
                mailAttachments.Add(fullFileName, fileName);
                mailMessageOptions = mail.Options;
                mailMessageOptions.UserHold = true;
                mail.Save();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                while (outbox != null && Pelranix.GlobalInterfaces.ComRelease.Release(outbox) > 0) ;
                outbox = null;
                while (mail != null && Pelranix.GlobalInterfaces.ComRelease.Release(mail) > 0) ;
                mail = null;
                while (mailRecipients != null && Pelranix.GlobalInterfaces.ComRelease.Release(mailRecipients) > 0) ;
                mailRecipients = null;
                while (mailBodyText != null && Pelranix.GlobalInterfaces.ComRelease.Release(mailBodyText) > 0) ;
                mailBodyText = null;
                while (mailAttachments != null && Pelranix.GlobalInterfaces.ComRelease.Release(mailAttachments) > 0) ;
                mailAttachments = null;
                while (mailMessageOptions != null && Pelranix.GlobalInterfaces.ComRelease.Release(mailMessageOptions) > 0) ;
                mailMessageOptions = null;
            }
        }

        public ServerProperties ServerProperties
        {
            get { return m_ServerProperties; }
        }

        /// <summary>
        /// Counts the direct subarchives under the dvatUser special archive; exceptions from the
        /// lookup reach the caller.
        /// </summary>
        public int CurrentUserCount
        {
            get { return m_Account.GetSpecialArchive(DvApi32.DvArchiveTypes.dvatUser).Archives.Count; }
        }

        public void Logoff()
        {
	        m_Account.Logoff();
        }

        public IArchive GetArchive(string archiveName)
        {
	        return new Archive(m_Account.GetArchive(archiveName));
        }

        /// <summary>
        /// An id exactly equal to the sentinel string yields a NoConnectionArchive without
        /// contacting the server; the comparison is case-sensitive. Any other id is upper-cased
        /// before ArchiveFromID, so "ab12" is looked up as "AB12"; a null id throws
        /// NullReferenceException.
        /// </summary>
        public IArchive GetArchiveFromId(string archiveId)
        {
            if (archiveId == "KEINE VERBINDUNG ZUM TOBITSERVER")
            {
                return new NoConnectionArchive();
            }
	        return new Archive(m_Account.ArchiveFromID(archiveId.ToUpper()));
        }

        public IArchive GetArchiveRoot()
        {
	        return new Archive(m_Account.ArchiveRoot);
        }

        /// <summary>
        /// Tries the direct special-archive lookup first. Because new Archive never yields null,
        /// ret stays null only when that lookup throws, so the fallback below runs only after an
        /// exception, which is traced first. All trace lines, including the success ones, are
        /// written at Error level.
        /// </summary>
        public IArchive GetSpecialArchive(DvArchiveTypes archiveType)
        {
	        IArchive ret = null;
	        try
	        {
		        ret=new Archive(m_Account.GetSpecialArchive((DvApi32.DvArchiveTypes)archiveType));
	        }
	        catch(Exception e)
	        {
                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive(" + archiveType.ToString() + ") löst Exception aus", "ArchiveType = " + archiveType.ToString(), e);
	        }
	        if(ret==null)
	        {
                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive(" + archiveType.ToString() + ") gibt null zurück", "ArchiveType = " + archiveType.ToString());
                // Fallbacks exist only for dvatRoot and dvatUser; any other type returns null. The
                // dvatRoot path has no try, so an exception from ArchiveRoot reaches the caller.
                switch (archiveType)
                {
                    case DvArchiveTypes.dvatRoot:
                        ret = new Archive(m_Account.ArchiveRoot);
                        break;
                    case DvArchiveTypes.dvatUser:
                        // For dvatUser, scans the root's direct subarchives in order and takes the
                        // first whose ID, upper-cased, ends with USER. With IDs ending INBOX, USER
                        // and USER at indexes 0, 1 and 2, index 1 is returned and index 2 is never
                        // read. Exceptions other than a user break are traced and leave ret null;
                        // root and rootArchives are released in the outer finally whether or not a
                        // match was found.
                        DvApi32.Archive root = null;
                        DvApi32.Archives rootArchives = null;
                        try
                        {
                            root = m_Account.ArchiveRoot;
                            if (root == null)
                            {
                                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive() this.m_Account.ArchiveRoot ist null", "ArchiveType = " + archiveType.ToString());
                            }
                            else
                            {
                                rootArchives = root.Archives;
                            }
                            if (rootArchives == null)
                            {
                                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive() root.Archives ist null (evtl. weil root==null ist)", "ArchiveType = " + archiveType.ToString());
                            }
                            else
                            {
                                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive() es sind " + rootArchives.Count.ToString() + " Unterordner im Root enthalten.", "ArchiveType = " + archiveType.ToString());
                                for (int i = 0; i < rootArchives.Count; i++)
                                {
                                    DvApi32.Archive archiveFromRoot = null;
                                    try
                                    {
                                        archiveFromRoot = rootArchives.Item(i);
                                        if (archiveFromRoot == null)
                                        {
                                            Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive() rootArchives.Item(" + i.ToString() + " ist null.", "ArchiveType = " + archiveType.ToString());
                                        }
                                        else
                                        {
                                            Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive() rootArchives.Item(" + i.ToString() + " hat den Pfad: " + archiveFromRoot.FullPath, "ArchiveType = " + archiveType.ToString());
                                        }
                                        // ID is read only for a non-null item; a null item is
                                        // traced and skipped.
                                        if (archiveFromRoot != null && archiveFromRoot.ID.ToString().ToUpper().EndsWith("USER"))
                                        {
                                            Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive() rootArchives.Item(" + i.ToString() + " endet mit USER.", "ArchiveType = " + archiveType.ToString());
                                            ret = new Archive(archiveFromRoot);
                                            break;
                                        }
                                    }
                                    finally
                                    {
                                        // The break above still passes through this finally; since
                                        // ret is set by then, the matched archive is kept alive
                                        // inside the returned Archive, while every item visited
                                        // before it is released.
                                        if (ret == null)
                                        {
                                            while (archiveFromRoot != null && Pelranix.GlobalInterfaces.ComRelease.Release(archiveFromRoot) > 0) ;
                                            archiveFromRoot = null;
                                        }
                                    }
                                }
                            }
                        }
                        catch (UserBreak.UserBreakException uber)
                        {
                            throw uber;
                        }
                        catch (Exception e)
                        {
                            Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive() Alternativversuch erzeugt Exception", "ArchiveType = " + archiveType.ToString(), e);
                        }
                        finally
                        {
                            while (root != null && Pelranix.GlobalInterfaces.ComRelease.Release(root) > 0) ;
                            root = null;
                            while (rootArchives != null && Pelranix.GlobalInterfaces.ComRelease.Release(rootArchives) > 0) ;
                            rootArchives = null;
                        }
                        break;
                }
		        // Reports the fallback outcome; ret.FullPath is read only when a match exists.
		        if(ret==null)
		        {
                    Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive() Alternativversuch findet KEIN Archiv", "ArchiveType = " + archiveType.ToString());
		        }
		        else
		        {
                    Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Tobit", "Tobit6.Account.GetSpecialArchive() Alternativversuch findet eine Lösung", ret.FullPath + " - ArchiveType = " + archiveType.ToString());
		        }
	        }
	        return ret;
        }

        /// <summary>
        /// Always false for this class.
        /// </summary>
        public bool NoConnectionToTobit
        {
            get { return false; }
        }

        #endregion Methods 
    }
}
