using System;
using System.IO;

namespace Pelranix.Applications.Tobit2Exchange
{
    /// <summary>
    /// Per-user folders of T2EX (logs, working database, temporary files) under the user's
    /// application data folder; each is created on first access.
    /// </summary>
    public static class Directories
    {
        public static DirectoryInfo UserAppLogs { get { return Get("Logs"); } }
        public static DirectoryInfo UserAppDB   { get { return Get("Database"); } }
        public static DirectoryInfo UserAppTemp { get { return Get("Temp"); } }

        private static DirectoryInfo Get(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PELRANIX SOFTWARE", "T2EX", name));
        }
    }
}
