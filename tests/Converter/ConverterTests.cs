/*
 * Runs the converter end to end on the sample data and checks what lands in the mailbox's XML file
 * and in the migration database. The constructor gives each test its own temporary directory with
 * a one-user users file and a copy of the master database. It sets MAILBOX_STORE_DIR before the
 * mailbox application is attached, takes inventory of the groupware folders and points the single
 * task at one user folder and the mailbox root. Each test then changes the task or its options,
 * saves them and calls Run one or more times. Items and Prop read results back from the XML file;
 * States reads the migrated-element rows kept in memory by m_Db.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Pelranix.Applications.Tobit2Exchange.Converter;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using DvApi32;
using T2EX.Tests.Tobit;
using Xunit;

namespace T2EX.Tests.Converter
{
	/// <summary>
	/// Migrations of the groupware stand-in's sample data into the mailbox stand-in, run as
	/// the program runs them (ConverterClass of a task), read back from the mailbox's XML file.
	/// </summary>
	[Collection("DvApi32")]
	public class ConverterTests : IDisposable
	{
		/// <summary>
		/// A fresh GUID per test instance, so no two tests share a mailbox file or database copy;
		/// Dispose deletes the whole tree.
		/// </summary>
		readonly string m_Dir = Path.Combine(Path.GetTempPath(), "t2ex-conv-" + Guid.NewGuid().ToString("N"));
		readonly MigrationDatabase m_Db;
		/// <summary>
		/// The one task that CreateInitialSequenceAndTaskIfEmpty creates in the empty master copy;
		/// every Run converts it.
		/// </summary>
		readonly MigrationDataSet.MigrationTaskRow m_Task;

		public ConverterTests(DvApi32Fixture fixture)
		{
			T2EX.Tests.App.AppEnvironment.Ensure();
			fixture.UseData(fixture.Data);
			Directory.CreateDirectory(Path.Combine(m_Dir, "mailbox"));
			// Fields are separated by semicolons: login, display name, SMTP address, password. The
			// Exchange tests log on with the first, third and fourth fields. This single line
			// gives the mailbox exactly one user store.
			File.WriteAllText(Path.Combine(m_Dir, "mailbox", "users.txt"), "mmuster;Max Muster;max@firma.de;geheim\n");
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", Path.Combine(m_Dir, "mailbox"));
			// Each test works on its own copy, because conversions write executions and migrated
			// elements into the file.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MigrationDatabase.mdb"), Path.Combine(m_Dir, "db.mdb"));
			m_Db = new MigrationDatabase(Path.Combine(m_Dir, "db.mdb"));
			m_Db.SetTobitServer(new Pelranix.Components.Tobit.Tobit8.ApplicationClass());
			m_Db.SetMapiServer(new Pelranix.Components.Tools.MSOffice.Outlook11.ApplicationClass(true));
			// Must run before the TobitFolder lookup below, because First searches the folder rows
			// this inventory writes. It throws if the folder is missing.
			m_Db.CurrentTobitServer.RootFolderRow.InventorySubFolders(-1, null);
			m_Db.CreateInitialSequenceAndTaskIfEmpty();
			// Single throws unless exactly one task exists, which holds right after creating the
			// initial one on an empty database.
			m_Task = m_Db.MigrationDataSet.MigrationTask.Single();

			m_Task.TobitFolder = m_Db.MigrationDataSet.TobitFolder.First(f => f.DisplayName == "Max Mustermann");
			m_Task.ExchangeFolder = m_Db.MigrationDataSet.ExchangeFolder.FindByID(m_Db.MigrationDataSet.ExchangeStore.CurrentStore.RootFolderID);
			// Persisted before any ConverterClass reads the task.
			m_Task.Save();
		}

		public void Dispose()
		{
			// Cleared so later tests in the same process don't log on to this directory.
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", null);
			// A file still held open makes the delete throw. A leftover temporary directory is
			// accepted rather than failing the test.
			try { Directory.Delete(m_Dir, true); } catch (IOException) { }
		}

		/// <summary>
		/// One full conversion of m_Task. The converter is disposed afterwards and its execution
		/// row, which holds the counters, is returned. doEvents is attached before ConvertStart, so
		/// it fires during the run; tests use it to cancel. An exception from ConvertStart
		/// propagates, which Assert.Throws relies on.
		/// </summary>
		MigrationDataSet.MigrationExecutionRow Run(EventHandler doEvents = null)
		{
			using (ConverterClass converter = new ConverterClass(m_Task))
			{
				if (doEvents != null) converter.ApplicationDoEventsEvent += doEvents;
				converter.ConvertStart();
				return converter.MigrationExecution;
			}
		}

		/// <summary>The items of a mailbox folder as written to the stand-in's XML file.</summary>
		XElement[] Items(string folder)
		{
			// The file is loaded again on every call, so it reflects the latest run. Single throws
			// if the directory holds no XML file or more than one.
			XElement store = XElement.Load(Directory.GetFiles(Path.Combine(m_Dir, "mailbox"), "*.xml").Single());
			// Single also requires exactly one folder with that name anywhere in the tree. The
			// result is that folder's ItemData elements in file order.
			return store.Descendants("FolderData").Single(f => (string)f.Element("Name") == folder).Element("Items").Elements("ItemData").ToArray();
		}

		static string Prop(XElement owner, string key)
		{
			// Each child of Props is a pair whose first child is the key and whose last child is
			// the value. A missing key gives null, and for a duplicated key the first pair wins.
			return owner.Element("Props").Elements().Where(e => e.Elements().First().Value == key).Select(e => e.Elements().Last().Value).FirstOrDefault();
		}

		/// <summary>
		/// Matches on the end of the subject, so text put in front of it doesn't matter. A missing
		/// Subject counts as empty, and Single demands exactly one match.
		/// </summary>
		static XElement Item(XElement[] items, string subject) { return items.Single(i => (Prop(i, "Subject") ?? "").EndsWith(subject)); }

		MigrationSuccessStateEnum[] States(DvItemTypes type)
		{
			// Collects states from every run kept in this dataset, not only the latest run.
			return m_Db.MigrationDataSet.MigratedElement.Where(e => e.ElementTypeTobit == type).Select(e => e.MigrationSuccessState).ToArray();
		}

		[Fact]
		public void MailArrivesWithSenderRecipientsTimesAndInlineImage()
		{
			var execution = Run();
			XElement mail = Item(Items("Posteingang"), "PELRANIX SOFTWARE T2EX - unlizensierte Version - Quartalsbericht mit Logo");
			Assert.Equal("erika@musterfirma.example", Prop(mail, "SenderEmailAddress"));
			// Assert.Equal compares in order, so the XML must list recipients in exactly this
			// order. The number after the bar is the recipient type; in Outlook's enumeration 1, 2
			// and 3 are To, CC and BCC.
			Assert.Equal(new[] { "archiv@musterfirma.example|3", "karla@musterfirma.example|2", "max@musterfirma.example|1", "paul@musterfirma.example|1" },
				mail.Element("Recipients").Elements().Select(r => r.Element("Address").Value + "|" + r.Element("Type").Value));
			// Times are compared only to the minute, so seconds and any offset suffix are ignored.
			Assert.StartsWith("2024-03-01T09:16", Prop(mail, "ReceivedTime"));
			Assert.StartsWith("2024-03-01T09:15", Prop(mail, "SentOn"));
			Assert.Equal("true", Prop(mail, "UnRead"));
			// The HTML body refers to the image by cid, and the attachment's "0x3712" property
			// carries the same id, which links the two.
			Assert.Contains("cid:logo1", Prop(mail, "HTMLBody"));
			XElement logo = mail.Element("Attachments").Elements().Single(a => a.Element("DisplayName").Value == "logo.png");
			Assert.Equal("logo1", Prop(logo, "0x3712"));
			// The converter's temporary mail is saved under this subject and then deleted. Neither
			// Drafts nor Deleted Items may keep it.
			Assert.DoesNotContain(Items("Entwürfe"), i => Prop(i, "Subject") == "this_element_can_be_deleted");
			Assert.Empty(Items("Gelöschte Elemente"));
			Assert.All(States(DvItemTypes.MailItem), s => Assert.Equal(MigrationSuccessStateEnum.Sucess, s));
			// A lower bound, so extra sample items don't break the test; MigrationFinished must
			// also be set.
			Assert.True(execution.MigratedElements >= 13 && !execution.IsMigrationFinishedNull());
			// A second MigrationDatabase reads the file again. This proves that every element's
			// final state was saved, not just held in memory.
			Assert.DoesNotContain(new MigrationDatabase(Path.Combine(m_Dir, "db.mdb")).MigrationDataSet.MigratedElement, e => e.MigrationSuccessState == MigrationSuccessStateEnum.NotSet);
		}

		[Fact]
		public void FaxAndVoiceArriveWithTheirAttachments()
		{
			Run();
			var inbox = Items("Posteingang");
			Assert.Contains(inbox, i => i.Descendants("DisplayName").Any(d => d.Value == "Telefax.tif") && Prop(i, "0x1080") == "0");
			// Prop is called only when the attachment check passes, because && short-circuits; an
			// item with a null Subject and no VoiceMail.wav is therefore safe.
			Assert.Contains(inbox, i => i.Descendants("DisplayName").Any(d => d.Value == "VoiceMail.wav") && Prop(i, "Subject").Contains("VoiceMail: "));
		}

		[Fact]
		public void CalendarItemsKeepTheirRecurrence()
		{
			Run();
			var calendar = Items("Kalender");
			// Counts exactly the appointments, not other message classes in the calendar.
			Assert.Equal(5, calendar.Count(i => i.Element("MessageClass").Value == "IPM.Appointment"));
			Assert.Contains(calendar, i => Prop(i, "Recurrence.RecurrenceType") != null && Prop(i, "Recurrence.PatternStartDate") != null);
			Assert.Contains(calendar, i => Prop(i, "AllDayEvent") == "true");
		}

		[Fact]
		public void ContactsAndTasksGoToTheirFolders()
		{
			Run();
			XElement contact = Items("Kontakte").Single(i => Prop(i, "LastName") == "Musterfrau");
			Assert.Equal("Musterfirma GmbH", Prop(contact, "CompanyName"));
			// StartsWith, because the converter appends text to the first name.
			Assert.StartsWith("Erika - PELRANIX", Prop(contact, "FirstName"));
			var tasks = Items("Aufgaben");
			Assert.Equal(new[] { "IPM.Task", "IPM.Task" }, tasks.Select(t => t.Element("MessageClass").Value));
			Assert.Contains(tasks, t => Prop(t, "DateCompleted") != null);
		}

		[Fact]
		public void LinksBecomeMailsWithTheLinkTarget()
		{
			Run();
			XElement link = Items("Links").Single();
			Assert.Contains("Link: ", Prop(link, "Subject"));
			Assert.Contains("<a href", Prop(link, "HTMLBody"));
		}

		[Fact]
		public void ItemTypeSwitchedOffAndMailsOutsideTheDateWindowAreSkipped()
		{
			// The option row is shared with the task, so changes here reach the converter once
			// Save has run.
			var options = m_Task.MigrationOptionsRow;
			options.ConvertContact = false;
			options.CheckMailFilter = true;
			// The window starts after the report mail but still includes the lunch mail, so it
			// drops one inbox mail and keeps another.
			options.MailFilter_StartDate = new DateTime(2024, 3, 2);
			options.MailFilter_EndDate = new DateTime(2030, 1, 1);
			options.Save();
			var execution = Run();
			Assert.Empty(Items("Kontakte"));
			// With the type switched off, no element rows are created at all, not even skipped
			// ones.
			Assert.Empty(States(DvItemTypes.AddressItem));
			Assert.DoesNotContain(Items("Posteingang"), i => Prop(i, "Subject").EndsWith("Quartalsbericht mit Logo"));
			Assert.Contains(Items("Posteingang"), i => Prop(i, "Subject").EndsWith("Mittagessen"));
			// Counts mails outside the window; at least three are expected from the sample data.
			Assert.True(execution.SkippedCounterItems >= 3);
		}

		[Fact]
		public void TargetFolderIsEmptiedFirstAndRecipientsAreLimited()
		{
			var root = m_Db.MigrationDataSet.ExchangeFolder.FindByID(m_Db.MigrationDataSet.ExchangeStore.CurrentStore.RootFolderID);
			m_Task.TobitFolder = m_Db.MigrationDataSet.TobitFolder.First(f => f.DisplayName == "Eingang");
			m_Task.ExchangeFolder = root.GetSubFolderRow("Posteingang", Pelranix.Components.MapiInterface.OlDefaultFolders.olFolderInbox);
			var options = m_Task.MigrationOptionsRow;
			// The chained assignment sets both flags to true.
			options.DeleteTargetFolderBefore = options.LimitEmailReceipients = true;
			options.LimitEmailsReceipientsCount = 1;
			options.Save();
			m_Task.Save();
			Run();
			// The second run would double the inbox to 8 unless DeleteTargetFolderBefore empties
			// it first; 4 items after two runs proves it did.
			Run();
			var inbox = Items("Posteingang");
			Assert.Equal(4, inbox.Length);
			// With a limit of 1, the report mail that has four recipients in the full run still
			// keeps three.
			Assert.Equal(3, Item(inbox, "Quartalsbericht mit Logo").Element("Recipients").Elements().Count());
		}

		[Fact]
		public void TrashFolderIsMigratedOnlyWithItsOption()
		{
			Run();
			// The first run uses default options, which leave out the trash folder entirely.
			Assert.DoesNotContain(m_Db.MigrationDataSet.MigratedElement, e => e.TobitFolderRow.IsTrashFolder);
			m_Task.MigrationOptionsRow.MigrateTrashFolder = true;
			m_Task.MigrationOptionsRow.Save();
			Run();
			// Only after the option is set do mail elements from a trash folder appear.
			Assert.Contains(m_Db.MigrationDataSet.MigratedElement, e => e.TobitFolderRow.IsTrashFolder && e.ElementTypeTobit == DvItemTypes.MailItem);
		}

		[Fact]
		public void WithoutLicenceTenItemsPerFolderAndFiveFoldersAreMigrated()
		{
			// A private copy of the sample data, so the added files don't touch what other tests
			// read.
			string data = DvApi32Fixture.CopySample(), max = Path.Combine(data, "USER", "MAX");
			// Twelve more copies of one mail go into IN (names 10 to 21), so the inbox holds more
			// than the ten the limit lets through.
			for (int i = 10; i < 22; i++) File.Copy(Path.Combine(max, "IN", "002.dvi"), Path.Combine(max, "IN", i + ".dvi"));
			// Six new folders, one more than the five-folder limit, each with two mails and a
			// folder.ini giving its display name.
			for (int f = 1; f <= 6; f++)
			{
				Directory.CreateDirectory(Path.Combine(max, "X" + f));
				File.WriteAllText(Path.Combine(max, "X" + f, "folder.ini"), "Name=Ordner " + f + "\n");
				for (int i = 1; i <= 2; i++) File.Copy(Path.Combine(max, "IN", "002.dvi"), Path.Combine(max, "X" + f, i + ".dvi"));
			}
			// Points the groupware server at the copy; a new server and a new inventory follow, so
			// the added folders become rows.
			Environment.SetEnvironmentVariable("DVAPI32_DATA", data);
			try
			{
				m_Db.SetTobitServer(new Pelranix.Components.Tobit.Tobit8.ApplicationClass());
				m_Db.CurrentTobitServer.RootFolderRow.InventorySubFolders(-1, null);
				Run();
				Assert.Equal(10, Items("Posteingang").Length);
				// The "Ordner" folders hold 2 mails each: a skipped one there is due to the folder limit.
				var own = m_Db.MigrationDataSet.MigratedElement.Where(e => e.TobitFolderRow.DisplayName.StartsWith("Ordner") && e.ElementTypeTobit == DvItemTypes.MailItem).ToArray();
				Assert.Contains(own, e => e.MigrationSuccessState == MigrationSuccessStateEnum.Sucess);
				// At least one "Ordner" mail fails for the licence while another succeeds, so the
				// limit applies per folder and not per item.
				Assert.Contains(own, e => e.MigrationSuccessState == MigrationSuccessStateEnum.MissingLicenseError);
			}
			finally { Directory.Delete(data, true); }
		}

		[Fact]
		public void IncrementalMigrationSkipsWhatEarlierRunsMigrated()
		{
			// Counts ItemData elements in every folder of the mailbox file.
			Func<int> count = () => XElement.Load(Directory.GetFiles(Path.Combine(m_Dir, "mailbox"), "*.xml").Single()).Descendants("ItemData").Count();
			m_Task.MigrationOptionsRow.IncrementalMigration = true;
			m_Task.MigrationOptionsRow.Save();
			Run();
			int once = count();
			// With incremental on, the second run skips everything the first run migrated and adds
			// nothing.
			Assert.True(Run().SkippedCounterItems >= 13);
			Assert.Equal(once, count());
			m_Task.MigrationOptionsRow.IncrementalMigration = false;
			m_Task.MigrationOptionsRow.Save();
			// With incremental off, the same items are migrated again and the mailbox grows.
			Run();
			Assert.True(count() > once);
		}

		[Fact]
		public void AFolderWhoseTargetWasDeletedIsCountedAsOneError()
		{
			var root = m_Db.MigrationDataSet.ExchangeFolder.FindByID(m_Db.MigrationDataSet.ExchangeStore.CurrentStore.RootFolderID);
			m_Task.TobitFolder = m_Db.MigrationDataSet.TobitFolder.First(f => f.DisplayName == "Links");
			m_Task.ExchangeFolder = root.GetSubFolderRow("Posteingang", Pelranix.Components.MapiInterface.OlDefaultFolders.olFolderInbox);
			m_Task.Save();
			// Deletes the target folder through Outlook after the task was saved, so the task
			// still refers to a folder that no longer exists.
			using (Pelranix.Components.MapiInterface.IMapiFolder target = m_Task.ExchangeFolder.GetOriginalMapiFolder())
				((Microsoft.Office.Interop.Outlook.MAPIFolder)target.GetOriginalOutlookMapiFolderCom()).Delete();
			MigrationDataSet.MigrationExecutionRow execution = Run();
			// The missing target counts as one folder error, not one error per item.
			Assert.Equal(1, execution.ErrorCounterFolder);
			Assert.Contains(MigrationSuccessStateEnum.Fails, States(DvItemTypes.FolderUserRoot));
		}

		[Fact]
		public void CancelStopsTheRunAndRecordsIt()
		{
			var userBreak = new Pelranix.Components.Tools.UserBreak();
			userBreak.Start();
			int calls = 0;
			MigrationDataSet.MigrationExecutionRow execution = null;
			// UserBreakException escapes ConvertStart; the using block still disposes the
			// converter.
			Assert.Throws<Pelranix.Components.Tools.UserBreak.UserBreakException>(() =>
			{
				using (ConverterClass converter = new ConverterClass(m_Task))
				{
					// Taken before ConvertStart, because the lambda leaves by exception and never
					// returns the row.
					execution = converter.MigrationExecution;
					// Cancel is requested on the fifth DoEvents call, and HandleBackground then
					// throws on that same call.
					converter.ApplicationDoEventsEvent += delegate { if (++calls == 5) userBreak.SetCancelRequest(); userBreak.HandleBackground(); };
					converter.ConvertStart();
				}
			});
			// Even a cancelled run records its finish time.
			Assert.False(execution.IsMigrationFinishedNull());
			// Fewer than ten elements of this execution, so the run stopped early.
			Assert.True(m_Db.MigrationDataSet.MigratedElement.Count(e => e.MigrationExecutionID == execution.ID) < 10);
		}

		[Fact]
		public void ACancelledFolderKeepsItsElementsAfterARestartAndAnIncrementalRunSkipsThem()
		{
			var root = m_Db.MigrationDataSet.ExchangeFolder.FindByID(m_Db.MigrationDataSet.ExchangeStore.CurrentStore.RootFolderID);
			m_Task.TobitFolder = m_Db.MigrationDataSet.TobitFolder.First(f => f.DisplayName == "Eingang");
			m_Task.ExchangeFolder = root.GetSubFolderRow("Posteingang", Pelranix.Components.MapiInterface.OlDefaultFolders.olFolderInbox);
			m_Task.MigrationOptionsRow.IncrementalMigration = true;
			m_Task.MigrationOptionsRow.Save();
			m_Task.Save();
			var userBreak = new Pelranix.Components.Tools.UserBreak();
			userBreak.Start();
			int calls = 0;
			// Cancelled on the fourth DoEvents call, while Eingang's four mails are still being
			// migrated.
			Assert.Throws<Pelranix.Components.Tools.UserBreak.UserBreakException>(() => Run(delegate { if (++calls == 4) userBreak.SetCancelRequest(); userBreak.HandleBackground(); }));
			int done = Items("Posteingang").Length;
			// Between one and three of the four mails were written before the cancel.
			Assert.InRange(done, 1, 3);

			// A new MigrationDatabase on the same file stands for a program restart; nothing from
			// m_Db's memory carries over.
			var restarted = new MigrationDatabase(Path.Combine(m_Dir, "db.mdb"));
			restarted.SetTobitServer(new Pelranix.Components.Tobit.Tobit8.ApplicationClass());
			restarted.SetMapiServer(new Pelranix.Components.Tools.MSOffice.Outlook11.ApplicationClass(true));
			// Every mail that reached the mailbox has a Sucess row in the file, so each element is
			// saved as it completes.
			Assert.Equal(done, restarted.MigrationDataSet.MigratedElement.Count(e => e.MigrationSuccessState == MigrationSuccessStateEnum.Sucess));
			using (ConverterClass converter = new ConverterClass(restarted.MigrationDataSet.MigrationTask.Single()))
			{
				converter.ConvertStart();
				// The incremental rerun skips exactly the mails done before the cancel.
				Assert.Equal(done, converter.MigrationExecution.SkippedCounterItems);
			}
			// Four distinct subjects and four items: the rerun added the missing mails without
			// duplicating the done ones.
			Assert.Equal(4, Items("Posteingang").Select(i => Prop(i, "Subject")).Distinct().Count());
			Assert.Equal(4, Items("Posteingang").Length);
		}
	}
}
