/*
 * Checks that the application wrapper, once logged on, exposes the server's standard folder names,
 * its archive tree and typed items read from the fixture's sample data: mail, calendar, contact,
 * task, fax, voice, link and error items. Each test builds a fresh application through Logon and
 * reaches items through special or named archives, so no account is shared between tests. Tests
 * that write into the shared data directory or stop the server process undo that in a finally
 * block, because every class in the "DvApi32" collection uses the same fixture.
 */
using System;
using System.IO;
using System.Linq;
using MapiNoConnectionException = Pelranix.Components.MapiInterface.MapiNoConnectionException;
using Pelranix.Components.Tobit;
using Pelranix.Components.Tobit.Item;
using Xunit;

namespace T2EX.Tests.Tobit
{
    /// <summary>
    /// The Tobit 8 wrapper (013) on the DvApi32 stand-in's sample data.
    /// </summary>
    [Collection("DvApi32")]
    public class Tobit8Tests
    {
        readonly DvApi32Fixture m_Fixture;
        /// <summary>
        /// xUnit creates a new instance for every test, so this points the fixture back at its own
        /// sample data before each one runs, whatever an earlier test switched it to.
        /// </summary>
        public Tobit8Tests(DvApi32Fixture fixture) { m_Fixture = fixture; m_Fixture.UseData(fixture.Data); }

        /// <summary>
        /// The ApplicationClass constructor already runs the connection check and throws when it
        /// fails (see StartCheckFailsWithoutDvwin32), so each call here is a full new logon.
        /// </summary>
        static IAccount Logon() { return new Pelranix.Components.Tobit.Tobit8.ApplicationClass().CurrentAccount; }

        /// <summary>
        /// The items are copied into an array so a test can search them several times; Cast fails
        /// if any item does not implement IBaseItem.
        /// </summary>
        static IBaseItem[] Items(IAccount account, DvApi32.DvArchiveTypes type)
        {
            return account.GetSpecialArchive(type).Items.Cast<IBaseItem>().ToArray();
        }

        [Fact]
        public void LogonReadsServerArchiveTreeAndStandardNames()
        {
            var app = new Pelranix.Components.Tobit.Tobit8.ApplicationClass();
            Assert.False(app.VerifyMapiConnectionTest.HasError());
            Assert.Equal(new[] { "Eingang", "Gesendet", "Kalender", "Adressen", "Aufgaben", "Papierkorb" },
                new[] { app.StandardNameInbox, app.StandardNameSent, app.StandardNameCalendar, app.StandardNameContact, app.StandardNameTask, app.StandardNameDeleted });
            IAccount account = app.CurrentAccount;
            Assert.Equal("DAVID-SAMPLE-0001", account.ServerProperties.SiteId);
            Assert.Equal("Musterfirma GmbH", app.Company);
            Assert.Equal(1, account.CurrentUserCount);
            IArchive root = account.GetArchiveRoot();
            Assert.Null(root.ParentArchive);
            // Sorting removes any dependence on the order the server lists sub-archives in; in
            // descending order the umlauted public folder name comes before the user root.
            Assert.Equal(new[] { "Öffentliche Ordner", "Benutzer" }, root.SubArchives.Select(a => a.DisplayName).OrderByDescending(n => n));
            Assert.Equal(2, root.SubArchives.Count);
            // Archive ids are backslash-separated paths, so the calendar is found directly without
            // walking the tree from the root.
            IArchive calendar = account.GetArchiveFromId("david\\user\\max\\cal");
            Assert.Equal(DvApi32.DvArchiveDisplayTypes.DvDisplayAsCalendar, calendar.DisplayType);
            Assert.Equal("Max Mustermann", calendar.ParentArchive.DisplayName);
            Assert.Equal(8, calendar.ParentArchive.SubArchives.Count());
        }

        [Fact]
        public void MailHasSenderRecipientsHtmlBodyAndAttachments()
        {
            // OfType skips the fax and voice items kept in the same inbox, and First picks the
            // sample mail by its subject.
            IMailItem mail = Items(Logon(), DvApi32.DvArchiveTypes.dvaInbox).OfType<IMailItem>().First(m => m.Subject == "Quartalsbericht mit Logo");
            Assert.Equal("erika@musterfirma.example", mail.From.Email);
            Assert.Equal(new[] { "max@musterfirma.example", "paul@musterfirma.example" }, mail.To.Select(a => a.Email));
            Assert.Equal("Karla Muster", mail.Cc.Item(0).DisplayName);
            Assert.Equal("archiv@musterfirma.example", mail.Bcc.Item(0).Email);
            Assert.True(mail.Received);
            Assert.False(mail.Viewed);
            // The sample time is stored as local wall-clock time and SendTime is reported in UTC,
            // so the expected value is converted and the test passes in any time zone.
            Assert.Equal(new DateTime(2024, 3, 1, 9, 15, 0, DateTimeKind.Local).ToUniversalTime(), mail.SendTime);
            Assert.Equal(DvApi32.DvTextTypes.Html, mail.BodyText.Type);
            // The HTML body points at an inline image by content id; the second attachment carries
            // the same id as its description, which ties the image to that attachment.
            Assert.Contains("cid:logo1", mail.BodyText.HtmlText);
            Assert.Equal("Hallo Max,\nanbei der Quartalsbericht.", mail.BodyText.PlainText);
            IAttachments attachments = mail.Attachments;
            Assert.Equal("cid:logo1", attachments[1].Description);
            // CopyOut writes the first attachment under a chosen name; Trim ignores a trailing
            // line break, and the copy is deleted so the temp directory is left as it was.
            string dir = Path.GetTempPath();
            attachments[0].CopyOut(dir, "kopie.txt");
            Assert.Equal("Umsatz Q1: 1.234.567 EUR", File.ReadAllText(Path.Combine(dir, "kopie.txt")).Trim());
            File.Delete(Path.Combine(dir, "kopie.txt"));
        }

        [Fact]
        public void PlainMailAndDestinationOnlyDraft()
        {
            IAccount account = Logon();
            IMailItem plain = Items(account, DvApi32.DvArchiveTypes.dvaInbox).OfType<IMailItem>().First(m => m.Subject == "Mittagessen");
            Assert.Equal(DvApi32.DvTextTypes.Plain, plain.BodyText.Type);
            // Single also asserts that the draft archive holds exactly one mail.
            IMailItem draft = Items(account, DvApi32.DvArchiveTypes.dvaDraft).OfType<IMailItem>().Single();
            Assert.Equal("chris@kunde.example", draft.To.Item(0).Email);
            Assert.Equal("Chris Exempel", draft.To.Item(0).DisplayName);
        }

        [Fact]
        public void CalendarItemsWithRecurrence()
        {
            ICalendarItem[] items = Items(Logon(), DvApi32.DvArchiveTypes.dvaCalendar).Cast<ICalendarItem>().ToArray();
            ICalendarItem daily = items.Single(c => c.Subject == "Teambesprechung");
            Assert.Equal(DvApi32.DvRecurrenceType.Daily, daily.RecurrenceType);
            // The pattern has an end date, so NoEndDate is false and the end date compares at
            // midnight.
            Assert.False(daily.RecurrencePatternNoEndDate);
            Assert.Equal(new DateTime(2024, 6, 28), daily.RecurrencePatternEndDate);
            Assert.True(daily.ReminderSet);
            Assert.Equal(15, daily.ReminderMinutesBeforeStart);
            ICalendarItem weekly = items.Single(c => c.Subject == "Sport");
            // The day-of-week mask is compared as its raw integer value.
            Assert.Equal(10, weekly.RecurrencePatternDayOfWeekMask);
            Assert.True(weekly.Private);
            ICalendarItem yearly = items.Single(c => c.Subject == "Geburtstag Erika");
            Assert.True(yearly.AllDayEvent);
            Assert.Equal(DvApi32.DvRecurrenceType.Yearly, yearly.RecurrenceType);
            Assert.Equal(11, yearly.RecurrencePatternMonthOfYear);
            ICalendarItem single = items.Single(c => c.Subject == "Betriebsausflug");
            Assert.False(single.IsRecurring);
            Assert.False(single.ReminderSet);
        }

        [Fact]
        public void ContactWithPhoto()
        {
            IAddressItem contact = Items(Logon(), DvApi32.DvArchiveTypes.dvaContact).Cast<IAddressItem>().Single(c => c.LastName == "Musterfrau");
            Assert.Equal("Erika Musterfrau", contact.Subject);
            Assert.Equal(DvApi32.DvItemTypes.AddressItem, contact.ItemType);
            Assert.Equal("Musterfirma GmbH", contact.Company);
            Assert.Equal("erika@mail.example", contact.AltEmail);
            Assert.Equal(new DateTime(1980, 12, 24), contact.Birthday);
            Assert.Equal("Kollegen", contact.PdaCategory);
            // Photo yields a file path, so the test checks that the picture file exists on disk.
            Assert.True(File.Exists(contact.Photo));
        }

        [Fact]
        public void TaskWithStatusReminderAndPriority()
        {
            ITaskItem task = Items(Logon(), DvApi32.DvArchiveTypes.dvaTask).Cast<ITaskItem>().Single(t => t.Subject == "Angebot schreiben");
            Assert.Equal(50, task.Percentage);
            Assert.Equal(1, task.TaskStatus);
            // Reminder is compared as a raw integer, while DueTime below is a DateTime.
            Assert.Equal(1709798400, task.Reminder);
            Assert.Equal(DvApi32.DvMessagePriority.High, task.MessageOptionsPriority);
            Assert.Equal(new DateTime(2024, 3, 8), task.DueTime);
            // A task with no completion date reports Const.CalendarDateMinValue rather than a null
            // value.
            Assert.Equal(Const.CalendarDateMinValue, task.DateCompleted);
            Assert.Equal("Angebot für Kunde AG", task.BodyText.PlainText);
        }

        [Fact]
        public void FaxVoiceAndLinkItems()
        {
            IAccount account = Logon();
            IBaseItem[] inbox = Items(account, DvApi32.DvArchiveTypes.dvaInbox);
            // The fax is picked by its ItemType, and Single asserts that the inbox holds exactly
            // one fax.
            IFaxItem fax = inbox.Where(i => i.ItemType == DvApi32.DvItemTypes.FaxItem).Cast<IFaxItem>().Single();
            Assert.Equal("+49 30 1234567", fax.From);
            Assert.Equal(1, fax.PageCount);
            Assert.Equal("0", fax.ErrorNo);
            // FileName is a base name; the page files carry numbered extensions, the first being
            // ".001".
            Assert.True(File.Exists(fax.FileName + ".001"));
            IVoiceItem voice = inbox.Where(i => i.ItemType == DvApi32.DvItemTypes.VoiceMessageItem).Cast<IVoiceItem>().Single();
            Assert.Equal("+49 89 555123", voice.From);
            Assert.True(File.Exists(voice.FileName + ".001"));
            ILinkItem link = (ILinkItem)account.GetArchive("Links").Items[0];
            Assert.Equal("https://musterfirma.example", link.Target);
        }

        [Fact]
        public void UnreadableItemBecomesErrorItem()
        {
            // Writes an item file with an unknown type into the shared sample data; the finally
            // block deletes it so later tests see the original archive.
            File.WriteAllText(Path.Combine(m_Fixture.Data, "COMMON/PROJEKTE/002.dvi"), "Type=Unknown\nSubject=kaputt\n");
            try
            {
                // An unreadable item still shows up in the archive with its subject, but as an
                // ErrorItem whose ErrorText explains the failure.
                var error = (ErrorItem)Logon().GetArchive("Projekte").Items.Cast<IBaseItem>().Single(i => i.Subject == "kaputt");
                Assert.Contains("unbekannt", error.ErrorText);
            }
            finally { File.Delete(Path.Combine(m_Fixture.Data, "COMMON/PROJEKTE/002.dvi")); }
        }

        [Fact]
        public void CreateNewMailStoresMailInInbox()
        {
            string attachment = Path.Combine(m_Fixture.Data, "anfrage.txt");
            File.WriteAllText(attachment, "Lizenzanfrage");
            IAccount account = Logon();
            // The attachment is passed both as a source path and as a display file name.
            Assert.True(account.CreateNewMail("lizenz@hersteller.example", "Lizenzanforderung", "Bitte Lizenz senden", attachment, "anfrage.txt"));
            // A second logon proves that the mail was stored and is read back from the data, not
            // only held by the first account object.
            IMailItem mail = Items(Logon(), DvApi32.DvArchiveTypes.dvaInbox).OfType<IMailItem>().Single(m => m.Subject == "Lizenzanforderung");
            Assert.Equal("lizenz@hersteller.example", mail.To.Item(0).Email);
            Assert.Equal("Bitte Lizenz senden", mail.BodyText.PlainText);
            Assert.Equal("anfrage.txt", mail.Attachments[0].FileName);
            // The stored attachment's Path points to a copy whose content matches the source file.
            Assert.Equal("Lizenzanfrage", File.ReadAllText(mail.Attachments[0].Path));
        }

        [Fact]
        public void StartCheckFailsWithoutDvwin32()
        {
            // With the server process stopped the constructor must fail; restarting it in finally
            // keeps the other tests able to connect.
            m_Fixture.StopDvwin32();
            try
            {
                var ex = Assert.Throws<MapiNoConnectionException>(() => new Pelranix.Components.Tobit.Tobit8.ApplicationClass());
                // The failure detail names the missing process in its body text.
                Assert.Contains(ex.DetailListWithErrors, d => d.MainBodyText.Contains("dvwin32"));
            }
            finally { m_Fixture.StartDvwin32(); }
        }
    }
}
