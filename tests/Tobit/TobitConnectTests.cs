/*
 * Checks the connect entry point, which decides which application object the program gets. In test
 * mode it serves a generated archive tree of users and mails. When no server data is reachable, or
 * a 6.6 server is found and its native library cannot be loaded, it returns a
 * NoConnectionApplication whose account and root archive are placeholders. Tests that change the
 * fixture's data switch it back in finally.
 */
using System.IO;
using System.Linq;
using MapiNoConnectionException = Pelranix.Components.MapiInterface.MapiNoConnectionException;
using Pelranix.Components.Tobit;
using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tobit.TobitConnector;
using Xunit;

namespace T2EX.Tests.Tobit
{
    /// <summary>
    /// The groupware connection as the program makes it: the /test server, the no-connection
    /// placeholder and the Tobit 6.6 path.
    /// </summary>
    [Collection("DvApi32")]
    public class TobitConnectTests
    {
        readonly DvApi32Fixture m_Fixture;
        public TobitConnectTests(DvApi32Fixture fixture) { m_Fixture = fixture; }

        static IApplicationClass Connect(bool testMode)
        {
            // Only the test-mode flag varies between tests; GetTempFileName supplies a fresh path
            // and creates an empty file there on each call.
            return TobitConnector.ConnectToTobit(testMode, true, true, new MapiNoConnectionException(""), true, false, Path.GetTempFileName());
        }

        [Fact]
        public void TestServerServesArchiveTreeAndMails()
        {
            IApplicationClass app = Connect(true);
            Assert.False(app.VerifyMapiConnectionTest.HasError());
            Assert.Single(app.VerifyMapiConnectionTest.DetailList);
            IAccount account = app.CurrentAccount;
            Assert.False(account.NoConnectionToTobit);
            IArchive root = account.GetArchiveRoot();
            Assert.Equal(2, root.SubArchiveCount);
            IArchive users = account.GetSpecialArchive(DvApi32.DvArchiveTypes.DvArchiveUserRoot);
            // The test server generates eight users, and each user has seven sub-archives.
            Assert.Equal(8, account.CurrentUserCount);
            Assert.All(users.SubArchives, u => Assert.Equal(7, u.SubArchiveCount));
            IArchive inbox = users.SubArchives.First().SubArchives.First();
            // The id lookup ignores case and returns the very same archive instance that the tree
            // walk found.
            Assert.Same(inbox, account.GetArchiveFromId(inbox.Id.ToLower()));
            IMailItem[] mails = inbox.Items.Cast<IMailItem>().ToArray();
            // ItemCount must agree with the enumerated items, and the cast to IMailItem shows that
            // every item in this inbox is a mail.
            Assert.Equal(inbox.ItemCount, mails.Length);
            Assert.Equal(mails.Length, inbox.Items.Cast<IBaseItem>().Count());
            Assert.All(mails, m => { Assert.True(m.Received); Assert.NotNull(m.From.Email); Assert.Equal(DvApi32.DvTextTypes.Html, m.BodyText.Type); });
            // The placeholder archive id resolves even on a live connection.
            Assert.IsType<NoConnectionArchive>(account.GetArchiveFromId(NoConnectionArchive.NoConnArchiveId));
        }

        [Fact]
        public void NoServerGivesNoConnectionApplication()
        {
            // With no data directory no server can be found, so the connector falls back to the
            // placeholder application.
            m_Fixture.UseData(null);
            try
            {
                IApplicationClass app = Connect(false);
                Assert.IsType<NoConnectionApplication>(app);
                Assert.True(app.VerifyMapiConnectionTest.HasError());
                Assert.True(app.CurrentAccount.NoConnectionToTobit);
                Assert.IsType<NoConnectionArchive>(app.CurrentAccount.GetArchiveRoot());
            }
            finally { m_Fixture.UseData(m_Fixture.Data); }
        }

        [Fact]
        public void Tobit66ServerEndsInNoConnectionWithoutNativeLibrary()
        {
            // The version is changed in a private copy so the shared sample data stays at 8.0; the
            // copy is deleted in finally.
            string data = DvApi32Fixture.CopySample();
            File.WriteAllText(Path.Combine(data, "server.ini"), File.ReadAllText(Path.Combine(data, "server.ini")).Replace("Version=8.0", "Version=6.6"));
            m_Fixture.UseData(data);
            try
            {
                IApplicationClass app = Connect(false);
                Assert.IsType<NoConnectionApplication>(app);
                // The error detail must carry the native library's file name, spelled as the
                // message spells it.
                Assert.Contains(app.VerifyMapiConnectionTest.DetailListWithErrors, d => d.Exception != null && d.Exception.Message.Contains("tobit66libary.dll"));
                // Repeating the call with the third flag false must end in the same library error.
                app = TobitConnector.ConnectToTobit(false, true, false, new MapiNoConnectionException(""), true, false, Path.GetTempFileName());
                Assert.Contains(app.VerifyMapiConnectionTest.DetailListWithErrors, d => d.Exception != null && d.Exception.Message.Contains("tobit66libary.dll"));
            }
            finally { m_Fixture.UseData(m_Fixture.Data); Directory.Delete(data, true); }
        }
    }
}
