// Stand-in for the FTP client library (FtpLib, over WinInet) that 004's FtpHelper calls: the
// members FtpHelper uses, each handed on to the framework's FTP client (System.Net.FtpWebRequest).
// FtpHelper imports no namespace for these types, so they sit in its own namespace.
// The host may carry a port ("127.0.0.1:2121"); the current directory is kept here and every
// call is one request relative to the login directory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;

namespace Pelranix.Components.Extensions.Classes.Ftp
{
    public class FtpConnection : IDisposable
    {
        private readonly string m_Host;
        private readonly NetworkCredential m_Credential;
        private string m_Directory = string.Empty;

        public FtpConnection(string host, string username, string password)
        {
            m_Host = host;
            m_Credential = new NetworkCredential(username, password);
        }

        /// <summary>
        /// Empty in this stub, unlike FtpLib, where Open starts the WinInet session that Login then
        /// connects through; here nothing is opened, and each later call makes its own
        /// FtpWebRequest.
        /// </summary>
        public void Open()
        {
        }

        /// <summary>Logs in by asking the server for the working directory.</summary>
        public void Login()
        {
            Run(string.Empty, WebRequestMethods.Ftp.PrintWorkingDirectory, null).Dispose();
        }

        public void SetCurrentDirectory(string directory)
        {
            string path = RemotePath(directory);
            Run(path + "/", WebRequestMethods.Ftp.ListDirectory, null).Dispose();
            m_Directory = path;
        }

        public FtpFileInfo[] GetFiles()
        {
            var files = new List<FtpFileInfo>();
            foreach (var entry in List(m_Directory))
                if (!entry.Item1) files.Add(new FtpFileInfo(entry.Item2, entry.Item3));
            return files.ToArray();
        }

        public FtpDirectoryInfo[] GetDirectories()
        {
            var dirs = new List<FtpDirectoryInfo>();
            foreach (var entry in List(m_Directory))
                if (entry.Item1 && entry.Item2 != "." && entry.Item2 != "..") dirs.Add(new FtpDirectoryInfo(entry.Item2));
            return dirs.ToArray();
        }

        public bool DirectoryExists(string path)
        {
            try
            {
                Run(RemotePath(path) + "/", WebRequestMethods.Ftp.ListDirectory, null).Dispose();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public void CreateDirectory(string path)
        {
            Run(RemotePath(path), WebRequestMethods.Ftp.MakeDirectory, null).Dispose();
        }

        public void GetFile(string remoteFile, string localFile, bool failIfExists)
        {
            if (failIfExists && File.Exists(localFile))
                throw new IOException("File exists: " + localFile);
            using (var response = Run(RemotePath(remoteFile), WebRequestMethods.Ftp.DownloadFile, null))
            using (var target = File.Create(localFile))
                response.GetResponseStream().CopyTo(target);
        }

        public void PutFile(string localFile)
        {
            Run(RemotePath(Path.GetFileName(localFile)), WebRequestMethods.Ftp.UploadFile, r =>
            {
                using (var source = File.OpenRead(localFile))
                using (var stream = r.GetRequestStream())
                    source.CopyTo(stream);
            }).Dispose();
        }

        public void RenameFile(string oldName, string newName)
        {
            Run(RemotePath(oldName), WebRequestMethods.Ftp.Rename, r => r.RenameTo = newName).Dispose();
        }

        public void RemoveFile(string fileName)
        {
            Run(RemotePath(fileName), WebRequestMethods.Ftp.DeleteFile, null).Dispose();
        }

        /// <summary>
        /// Empty in this stub because no session or handle stays open between calls; FtpLib's
        /// Dispose closes the WinInet handles that Open and Login created.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>A path relative to the login directory; "/x" counts from there too.</summary>
        private string RemotePath(string name)
        {
            if (name.StartsWith("/")) return name.Trim('/');
            return (m_Directory.Length == 0 ? name : m_Directory + "/" + name).Trim('/');
        }

        private FtpWebResponse Run(string path, string method, Action<FtpWebRequest> prepare)
        {
            var request = (FtpWebRequest)WebRequest.Create("ftp://" + m_Host + "/" + path);
            request.Method = method;
            request.Credentials = m_Credential;
            request.KeepAlive = false;
            if (prepare != null) prepare(request);
            return (FtpWebResponse)request.GetResponse();
        }

        /// <summary>Reads a Unix-style LIST: (is directory, name, last write time).</summary>
        private List<Tuple<bool, string, DateTime?>> List(string path)
        {
            var entries = new List<Tuple<bool, string, DateTime?>>();
            using (var response = Run(path + "/", WebRequestMethods.Ftp.ListDirectoryDetails, null))
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length < 9) continue;
                    entries.Add(Tuple.Create(parts[0].StartsWith("d"), parts[8], ParseTime(parts[5], parts[6], parts[7])));
                }
            }
            return entries;
        }

        /// <summary>"Dec 14 06:01" (within the last half year) or "Dec 14 2025".</summary>
        private static DateTime? ParseTime(string month, string day, string timeOrYear)
        {
            DateTime time;
            bool hasYear = !timeOrYear.Contains(":");
            string text = month + " " + day + " " + (hasYear ? timeOrYear : DateTime.Now.Year + " " + timeOrYear);
            if (!DateTime.TryParseExact(text, hasYear ? "MMM d yyyy" : "MMM d yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                return null;
            return !hasYear && time > DateTime.Now.AddDays(1) ? time.AddYears(-1) : time;
        }
    }

    public class FtpFileInfo
    {
        public string Name { get; private set; }
        public DateTime? LastWriteTime { get; private set; }

        public FtpFileInfo(string name, DateTime? lastWriteTime)
        {
            Name = name;
            LastWriteTime = lastWriteTime;
        }
    }

    public class FtpDirectoryInfo
    {
        public string Name { get; private set; }

        public FtpDirectoryInfo(string name)
        {
            Name = name;
        }
    }
}
