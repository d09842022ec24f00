using System;
using System.IO;

namespace Pelranix.GlobalInterfaces
{
    /// <summary>
    /// Per-user folders of the Pelranix libraries under the local application data folder.
    /// Each is created on first access.
    /// </summary>
    public static class Directories
    {
        public static DirectoryInfo Trace { get { return Get("Trace"); } }
        public static DirectoryInfo Data  { get { return Get("Data"); } }
        public static DirectoryInfo Temp  { get { return Get("Temp"); } }

        private static DirectoryInfo Get(string name)
        {
            string path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Pelranix"), name);
            return Directory.CreateDirectory(path);
        }
    }
}
