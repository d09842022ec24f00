/*
 * Runs FtpHelper against a real FTP server that runs as a child process. FtpServer picks a free
 * loopback port, starts the pyftpdlib module over a new temporary root with one writable user, and
 * polls until the port accepts connections. Through IClassFixture, xUnit creates one FtpServer for
 * the class and disposes it afterwards, so all three tests share the server and its root. The
 * tests check uploaded and moved files directly on disk under Root, and they compare listed
 * timestamps with the local clock.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Pelranix.Components.Extensions.Classes.Ftp;
using Xunit;

namespace T2EX.Tests.Extensions
{
    /// <summary>pyftpdlib (Debian python3-pyftpdlib) on a free port of 127.0.0.1 over a temporary folder.</summary>
    public sealed class FtpServer : IDisposable
    {
        /// <summary>
        /// A new empty folder from HelperTests.Temp, served as the FTP home, so tests can assert on
        /// server-side files by local path.
        /// </summary>
        public readonly string Root = HelperTests.Temp();
        public readonly string Address;
        private readonly Process m_Process;

        public FtpServer()
        {
            // Binding to port 0 lets the system assign a free port, which is read back and
            // released so the child process can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = "127.0.0.1:" + port;
            // Uses the absolute interpreter path when it exists and otherwise falls back to a PATH
            // lookup.
            string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
            // -w grants write access, and -u/-P set the only login the tests use. Root is quoted
            // so that temp paths with spaces stay one argument.
            m_Process = Process.Start(new ProcessStartInfo(python, string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -u user -P secret -d \"{1}\"", port, Root))
                { UseShellExecute = false, RedirectStandardError = true });
            // Redirected stderr is drained asynchronously with an empty handler, so the server's
            // log output never fills the pipe and stalls it.
            m_Process.ErrorDataReceived += (s, e) => { };
            m_Process.BeginErrorReadLine();
            // Up to 100 attempts 100 ms apart, about ten seconds. The first successful connect
            // disposes the probe client and returns from the constructor.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("FTP server did not start");
        }

        public void Dispose()
        {
            // Kills the process and waits for it to exit, so the port and process are gone when
            // the fixture is finished.
            m_Process.Kill();
            m_Process.WaitForExit();
        }
    }

    /// <summary>
    /// Sharing the "Extensions" collection makes xUnit run these classes one after another, never
    /// in parallel with each other.
    /// </summary>
    [Collection("Extensions")]
    public class FtpHelperTests : IClassFixture<FtpServer>
    {
        private readonly FtpServer m_Server;

        public FtpHelperTests(FtpServer server)
        {
            m_Server = server;
        }

        [Fact]
        public void UploadListAndDownload()
        {
            var ftp = new FtpHelper(m_Server.Address, "user", "secret");
            string local = Path.Combine(HelperTests.Temp(), "report.txt");
            File.WriteAllText(local, "hello ftp");
            ftp.CreateFolder("in");
            // The file is stored under "in" by its own name, which is why the check below reads
            // in/report.txt from Root.
            ftp.UploadFile(local, "in");
            Assert.True(ftp.FolderExist("in"));
            Assert.Equal("hello ftp", File.ReadAllText(Path.Combine(m_Server.Root, "in", "report.txt")));

            FtpFile file = ftp.GetFileList("in").Single();
            Assert.Equal("report.txt", file.FileName);
            // Either UTC or local time within two minutes is accepted, because the test does not
            // fix which clock the listing reports.
            Assert.True(Math.Abs((file.LastWriteTime - DateTime.UtcNow).TotalMinutes) < 2 || Math.Abs((file.LastWriteTime - DateTime.Now).TotalMinutes) < 2);

            string target = Path.Combine(HelperTests.Temp(), "copy.txt");
            // With a timestamp five minutes older than the listed one, the test expects no file to
            // be written. Only the listed FtpFile downloads.
            ftp.DownloadFtpFile("in", new FtpFile("report.txt", file.LastWriteTime.AddMinutes(-5)), target);
            Assert.False(File.Exists(target));
            ftp.DownloadFtpFile("in", file, target);
            Assert.Equal("hello ftp", File.ReadAllText(target));
        }

        [Fact]
        public void MoveAndDeleteFiles()
        {
            var ftp = new FtpHelper(m_Server.Address, "user", "secret");
            string dir = HelperTests.Temp();
            foreach (string name in new[] { "a1.txt", "a2.txt", "b.txt" })
            {
                File.WriteAllText(Path.Combine(dir, name), name);
                // The one-argument upload puts each file in the server root, where the delete
                // below expects b.txt.
                ftp.UploadFile(Path.Combine(dir, name));
            }

            // Only a1 and a2 match the prefix. "done" is never created explicitly, yet its folder
            // exists afterwards.
            ftp.MoveFiles(ftp.GetFileInfosStartsWith("a"), "done");
            Assert.Equal(new[] { "a1.txt", "a2.txt" }, Directory.GetFiles(Path.Combine(m_Server.Root, "done")).Select(Path.GetFileName).OrderBy(n => n));

            // A missing file is reported and skipped; the others are still removed.
            ftp.DeleteFileFromFolder("", new[] { new FtpFile("missing.txt", DateTime.Now), new FtpFile("b.txt", DateTime.Now) });
            Assert.False(File.Exists(Path.Combine(m_Server.Root, "b.txt")));
        }

        [Fact]
        public void WrongPasswordFails()
        {
            // A rejected login is expected to surface as WebException from the first listing call,
            // not from the constructor.
            Assert.Throws<WebException>(() => new FtpHelper(m_Server.Address, "user", "wrong").GetFileList(""));
        }
    }
}
