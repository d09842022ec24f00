/*
 * Lets callers keep using the application, account and archive interfaces when the groupware
 * server could not be reached. The application reports version 0.0 and the fixed no-connection
 * text for every name, and it hands out a single NoConnectionAccount. That account returns a new
 * NoConnectionArchive for every archive request, reports NoConnectionToTobit as true and creates
 * no mail.
 */
using System;
using Pelranix.Components.MapiInterface;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// Stands for a groupware server that could not be reached. VerifyMapiConnectionTest holds the
    /// collected reasons; the account reports no connection.
    /// </summary>
    public class NoConnectionApplication : IApplicationClass
    {
        /// <summary>
        /// The same text stands in for the company, the product, the description and every standard
        /// folder name, and it is also passed into ServerProperties.
        /// </summary>
        public const string NoApplicationString = "Es konnte keine Verbindung zum Tobit-Server hergestellt werden.";

        readonly MapiNoConnectionException m_Exception;
        /// <summary>
        /// The account is created once per application, so Logon and CurrentAccount return the same
        /// instance.
        /// </summary>
        readonly IAccount m_Account = new NoConnectionAccount();

        public NoConnectionApplication(MapiNoConnectionException exception)
        {
            m_Exception = exception;
        }

        public MapiNoConnectionException VerifyMapiConnectionTest { get { return m_Exception; } }
        public int MajorVersion { get { return 0; } }
        public int MinorVersion { get { return 0; } }
        /// <summary>
        /// Logon contacts nothing and always succeeds with the placeholder account.
        /// </summary>
        public IAccount Logon() { return m_Account; }
        public IAccount CurrentAccount { get { return m_Account; } }
        public string Company { get { return NoApplicationString; } }
        public string TobitProductName { get { return NoApplicationString; } }
        public string TobitDescription { get { return NoApplicationString; } }
        public string StandardNameInbox { get { return NoApplicationString; } }
        public string StandardNameDraft { get { return NoApplicationString; } }
        public string StandardNameSent { get { return NoApplicationString; } }
        public string StandardNameOutbox { get { return NoApplicationString; } }
        public string StandardNameContact { get { return NoApplicationString; } }
        public string StandardNameCalendar { get { return NoApplicationString; } }
        public string StandardNameNote { get { return NoApplicationString; } }
        public string StandardNameTask { get { return NoApplicationString; } }
        public string StandardNameJunk { get { return NoApplicationString; } }
        public string StandardNameDeleted { get { return NoApplicationString; } }
        public string StandardNameTrash { get { return NoApplicationString; } }
        /// <summary>
        /// Nothing native is held, so Dispose has nothing to release.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>
    /// The account of a NoConnectionApplication: every archive is a NoConnectionArchive.
    /// </summary>
    public class NoConnectionAccount : IAccount
    {
        public ServerProperties ServerProperties
        {
            // A new ServerProperties is built on each read from the no-connection archive id, the
            // no-connection text, zeros and an empty string.
            get { return new ServerProperties(NoConnectionArchive.NoConnArchiveId, NoConnectionArchive.NoConnArchiveId, NoConnectionApplication.NoApplicationString, 0, 0, String.Empty); }
        }
        /// <summary>
        /// The method returns false and does nothing else.
        /// </summary>
        public bool CreateNewMail(string recepient, string subject, string body, string fullFileName, string fileName) { return false; }
        public void Logoff() { }
        /// <summary>
        /// The name, id or type is ignored, and each call gives a new NoConnectionArchive.
        /// </summary>
        public IArchive GetArchive(string archiveName) { return new NoConnectionArchive(); }
        public IArchive GetArchiveFromId(string archiveId) { return new NoConnectionArchive(); }
        public IArchive GetArchiveRoot() { return new NoConnectionArchive(); }
        public IArchive GetSpecialArchive(DvArchiveTypes archiveType) { return new NoConnectionArchive(); }
        public bool NoConnectionToTobit { get { return true; } }
        /// <summary>
        /// With no connection there are no user archives to count.
        /// </summary>
        public int CurrentUserCount { get { return 0; } }
        public void Dispose() { }
    }
}
