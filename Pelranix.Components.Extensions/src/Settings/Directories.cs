using System;
using System.IO;

namespace Pelranix.Components.Extensions.Settings
{
    /// <summary>
    /// Per-user folders of an application under the local application data folder
    /// (Pelranix\ApplicationName\Trace, ...\Data); each is created on first access.
    /// </summary>
    public static class Directories
    {
        public static string ApplicationName { get; set; } = string.Empty;

        public static DirectoryInfo Trace { get { return Get("Trace"); } }
        public static DirectoryInfo Data { get { return Get("Data"); } }

        private static DirectoryInfo Get(string name)
        {
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Pelranix");
            return Directory.CreateDirectory(Path.Combine(Path.Combine(root, ApplicationName ?? string.Empty), name));
        }
    }
}
