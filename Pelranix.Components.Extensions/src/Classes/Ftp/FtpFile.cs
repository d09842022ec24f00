using System;

namespace Pelranix.Components.Extensions.Classes.Ftp
{
    /// <summary>
    /// A file on the FTP server: its name and last write time as the listing reported them.
    /// </summary>
    public class FtpFile
    {
        public string FileName { get; private set; }
        public DateTime LastWriteTime { get; private set; }

        public FtpFile(string fileName, DateTime lastWriteTime)
        {
            FileName = fileName;
            LastWriteTime = lastWriteTime;
        }
    }
}
