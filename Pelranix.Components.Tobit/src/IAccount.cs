using System;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// A logged-on user of the groupware server; reaches its archives.
    /// </summary>
    public interface IAccount : IDisposable
    {
        ServerProperties ServerProperties { get; }
        bool CreateNewMail(string recepient, string subject, string body, string fullFileName, string fileName);
        void Logoff();
        IArchive GetArchive(string archiveName);
        /// <summary>
        /// NoConnectionArchive.NoConnArchiveId gives a NoConnectionArchive.
        /// </summary>
        IArchive GetArchiveFromId(string archiveId);
        IArchive GetArchiveRoot();
        IArchive GetSpecialArchive(DvArchiveTypes archiveType);
        bool NoConnectionToTobit { get; }
        /// <summary>
        /// Number of user archives below the user root.
        /// </summary>
        int CurrentUserCount { get; }
    }
}
