/*
 * Deletes every file directly in the directory and leaves subdirectories untouched. It stops at
 * the first deletion that throws.
 */
using System.IO;
// ReSharper disable CheckNamespace

namespace Pelranix.Components.WpfExtensions.Extensions
{
    public static class DirectoryInfoExtension
    {
        public static void ClearFiles(this DirectoryInfo dirInfo)
        {
            foreach(FileInfo file in dirInfo.GetFiles()) file.Delete();
        }
    }
}
