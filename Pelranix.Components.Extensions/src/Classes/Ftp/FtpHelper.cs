/*
 * Wraps an FTP account in short-lived sessions: each public method builds its own FtpConnection
 * from the stored address, user and password, calls Open then Login, optionally changes directory,
 * does one listing, transfer, rename, delete or directory operation, and disposes the connection
 * when its using block ends. No connection or directory position carries over between calls, so
 * every method starts from the login directory. Files are identified either as FtpFile pairs of
 * name and last write time, built by GetFileList, or as FtpFileInfo entries returned by
 * GetFileInfosStartsWith and passed to MoveFiles.
 */
using System.Collections.Generic;
using System.ServiceProcess;

namespace Pelranix.Components.Extensions.Classes.Ftp
{
    public class FtpHelper
    {
        private string m_Adress;
        private string m_User;
        private string m_Password;
        /// <summary>
        /// Read only by CreateFolder; the constructor leaves it null, which CreateFolder treats
        /// like an empty value and stays in the login directory.
        /// </summary>
        private string m_SubFolder;

        public string Adress
        {
            get { return m_Adress; }
            set { m_Adress = value; }
        }

        public string User
        {
            get { return m_User; }
            set { m_User = value; }
        }

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        public string SubFolder
        {
            get { return m_SubFolder; }
            set { m_SubFolder = value; }
        }

        /// <summary>
        /// Sets only the credentials; SubFolder must be assigned separately if CreateFolder should
        /// work below the login directory.
        /// </summary>
        public FtpHelper(string adress, string user, string password)
        {
            this.m_Adress = adress;
            this.m_User = user;
            this.m_Password = password;
        }

        public FtpFile[] GetFileList(string folder)
        {
            List<FtpFile> ls = new List<FtpFile>();
            using (FtpConnection con = new FtpConnection(this.m_Adress, this.m_User, this.m_Password))
            {
                con.Open();
                con.Login();
                // An empty or whitespace-only folder keeps the login directory; a null folder
                // throws NullReferenceException from Trim, after the session is already open and
                // logged in, and the using block then disposes it.
                if (folder.Trim() != string.Empty)
                    con.SetCurrentDirectory(folder);
                foreach (FtpFileInfo item in con.GetFiles())
                {
                    System.Console.WriteLine(item.Name);
                    var lwt = item.LastWriteTime.Value;
                    // Only name and timestamp are kept, giving the pair that DownloadFtpFile later
                    // matches against.
                    ls.Add(new FtpFile(item.Name, lwt));
                    System.Console.WriteLine(item.LastWriteTime);
                }
            }
            return ls.ToArray();
        }


        public void DownloadFtpFile(string folder, FtpFile ftpFile, string destinationFilePath)
        {
            using (FtpConnection con = new FtpConnection(this.m_Adress, this.m_User, this.m_Password))
            {
                con.Open();
                con.Login();
                if (folder.Trim() != string.Empty)
                    con.SetCurrentDirectory(folder);
                foreach (FtpFileInfo item in con.GetFiles())
                {
                    var lwt = item.LastWriteTime.Value;
                    // A file is fetched only when both name and last write time equal the FtpFile
                    // exactly, so a file rewritten since it was listed is skipped; with no match
                    // the method returns without downloading or reporting anything.
                    if (item.Name == ftpFile.FileName && lwt == ftpFile.LastWriteTime)
                    {
                        System.Console.WriteLine(string.Format("FtpDownload {0} ...", item.Name));
                        con.GetFile(item.Name, destinationFilePath, false);
                        System.Console.WriteLine(string.Format("FtpDownload {0} finished.", item.Name));
                    }
                }
            }
        }

        public void UploadFile(string filenameFullPath, string folder = "")
        {
            using (FtpConnection con = new FtpConnection(this.m_Adress, this.m_User, this.m_Password))
            {
                con.Open();
                con.Login();
                if (folder.Trim() != string.Empty)
                    con.SetCurrentDirectory(folder);
                // The file lands in the current directory, which is the login directory when
                // folder is empty.
                con.PutFile(filenameFullPath);
            }
        }

        public bool FolderExist(string folderName)
        {
            using (FtpConnection con = new FtpConnection(this.m_Adress, this.m_User, this.m_Password))
            {
                con.Open();
                con.Login();
                // Only the login directory is searched, never SubFolder or a nested path, and
                // string == is ordinal and case-sensitive, so "Data" does not match "data".
                foreach (FtpDirectoryInfo item in con.GetDirectories())
                {
                    // Returning from inside the using block still disposes the connection.
                    if (item.Name == folderName)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Selects all files that begin with the given string
        /// </summary>
        public FtpFileInfo[] GetFileInfosStartsWith(string fileStartString, string folder = "")
        {
            List<FtpFileInfo> fileInfos = null;
            using (FtpConnection con = new FtpConnection(this.m_Adress, this.m_User, this.m_Password))
            {
                con.Open();
                con.Login();
                if (folder.Trim() != string.Empty)
                    con.SetCurrentDirectory(folder);
                fileInfos = new List<FtpFileInfo>();
                foreach (FtpFileInfo item in con.GetFiles())
                {
                    // StartsWith without a comparison argument uses the current culture; an empty
                    // prefix matches every file.
                    if (item.Name.StartsWith(fileStartString))
                    {
                        fileInfos.Add(item);
                    }
                }
            }
            return fileInfos.ToArray();
        }

        public void CreateFolder(string folderName)
        {
            using (FtpConnection con = new FtpConnection(this.m_Adress, this.m_User, this.m_Password))
            {
                con.Open();
                con.Login();
                // Unlike the other methods, the directory comes from the SubFolder property rather
                // than a parameter.
                if (!string.IsNullOrWhiteSpace(this.m_SubFolder))
                    con.SetCurrentDirectory(this.m_SubFolder);
                con.CreateDirectory(folderName);
            }
        }

        public void MoveFiles(FtpFileInfo[] files, string folder)
        {
            using (FtpConnection con = new FtpConnection(this.m_Adress, this.m_User, this.m_Password))
            {
                con.Open();
                con.Login();
                // No directory change happens first, so folder, the existence check and every file
                // name are resolved relative to the login directory.
                if (!con.DirectoryExists(folder))
                {
                    con.CreateDirectory(folder);
                }
                con.GetFiles();
                foreach (FtpFileInfo item in files)
                {
                    try
                    {
                        // The target is a relative path "folder/name", so moving "a.txt" into
                        // "done" renames it to "done/a.txt". Source and target both stay relative to
                        // the current directory.
                        con.RenameFile(item.Name, string.Format("{0}/{1}", folder, item.Name));
                    }
                    catch (System.Exception exp)
                    {
                        // A failed rename is only logged and the loop moves on, so the call can
                        // return with some files moved and others left in place.
                        System.Console.WriteLine(string.Format("Warning: Could not rename file {0}! Exception: {1}", item.Name, exp));
                    }
                }
            }
        }

        public void DeleteFileFromFolder(string folder, FtpFile[] files)
        {
            using (FtpConnection con = new FtpConnection(this.m_Adress, this.m_User, this.m_Password))
            {
                con.Open();
                con.Login();
                if (folder.Trim() != string.Empty)
                    con.SetCurrentDirectory(folder);
                foreach (var item in files)
                {
                    try
                    {
                        // Deletion goes by name alone; the LastWriteTime in each FtpFile is not
                        // compared, and each failure is logged and skipped as in MoveFiles.
                        con.RemoveFile(item.FileName);
                    }
                    catch (System.Exception exp)
                    {
                        System.Console.WriteLine(string.Format("Could not remove file {0}. Exception: {1}", item.FileName, exp));
                    }
                }
            }
        }
    }
}
