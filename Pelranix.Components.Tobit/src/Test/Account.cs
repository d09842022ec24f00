/*
 * Simulated account for tests. Its constructor builds the whole archive tree at once, because each
 * Archive constructor creates its own children according to its type, so the user root immediately
 * holds eight personal folders with their subfolders. Name and id lookups search that tree
 * depth-first from the root. Mail creation always reports false, and Logoff and Dispose do
 * nothing.
 */
using System;

namespace Pelranix.Components.Tobit.Test
{
    /// <summary>
    /// The account of the simulated server: a root with the public folders and the user root.
    /// </summary>
    public class Account : IAccount
    {
        readonly Archive m_Root;
        readonly Archive m_UserRoot;
        readonly ServerProperties m_ServerProperties = new ServerProperties("TESTSERVER-SITE-0001", "Testserver", "Simulierter Tobit-Server", 8, 0, "Testfirma");

        internal Account()
        {
            m_Root = new Archive(null, "Archiv", DvArchiveTypes.DvArchiveRoot, DvArchiveDisplayTypes.DvDisplayAsDefault);
            m_Root.Add("Öffentliche Ordner", DvArchiveTypes.DvArchiveCommon, DvArchiveDisplayTypes.DvDisplayAsInBox);
            m_UserRoot = m_Root.Add("Benutzer", DvArchiveTypes.DvArchiveUserRoot, DvArchiveDisplayTypes.DvDisplayAsUserDefined);
        }

        public ServerProperties ServerProperties { get { return m_ServerProperties; } }
        public bool CreateNewMail(string recepient, string subject, string body, string fullFileName, string fileName) { return false; }
        public void Logoff() { }
        public IArchive GetArchive(string archiveName) { return m_Root.GetArchive(archiveName); }

        public IArchive GetArchiveFromId(string archiveId)
        {
            // Archive ids are created in upper case, so upper-casing the argument lets
            // "archiveid-3" find "ARCHIVEID-3".
            archiveId = archiveId.ToUpper();
            if (archiveId == NoConnectionArchive.NoConnArchiveId)
                return new NoConnectionArchive();
            return m_Root.GetArchiveFromId(archiveId);
        }

        public IArchive GetArchiveRoot() { return m_Root; }
        /// <summary>
        /// Only the user root is told apart; every other special type returns the root archive.
        /// </summary>
        public IArchive GetSpecialArchive(DvArchiveTypes archiveType) { return archiveType == DvArchiveTypes.DvArchiveUserRoot ? m_UserRoot : m_Root; }
        public bool NoConnectionToTobit { get { return false; } }
        /// <summary>
        /// This is 8 for the tree built in the constructor.
        /// </summary>
        public int CurrentUserCount { get { return m_UserRoot.SubArchiveCount; } }
        public void Dispose() { }
    }
}
