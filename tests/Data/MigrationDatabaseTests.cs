/*
 * Tests the migration database layer on per-test copies of the master database. Open builds a new
 * MigrationDatabase on the file each time, so a second Open shows what was persisted rather than
 * what sits in memory. The tests write through one instance and check through another: versions,
 * the initial sequence and task, folder inventory, option and assignment linking, executions with
 * their elements, offline store inventory and licence checks.
 */
using System;
using System.IO;
using System.Linq;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Xunit;

namespace T2EX.Tests.Data
{
	/// <summary>
	/// The data layer on a copy of the master database that the build makes from the schema.
	/// </summary>
	public class MigrationDatabaseTests : IDisposable
	{
		/// <summary>
		/// Unique per test instance; Dispose deletes it.
		/// </summary>
		readonly string m_File = Path.Combine(Path.GetTempPath(), "t2ex-" + Guid.NewGuid().ToString("N") + ".mdb");

		public MigrationDatabaseTests()
		{
			// Runs before any database code in the test domain.
			EntryAssembly.Ensure();
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MigrationDatabase.mdb"), m_File);
		}

		public void Dispose() { File.Delete(m_File); }

		/// <summary>
		/// Each call reads the file again; the test groupware server is attached so
		/// CurrentTobitServer and inventories work.
		/// </summary>
		MigrationDatabase Open()
		{
			var db = new MigrationDatabase(m_File);
			db.SetTobitServer(new Pelranix.Components.Tobit.Test.ApplicationClass());
			return db;
		}

		[Fact]
		public void MasterDatabaseHasItsVersion()
		{
			IDatabaseVersion version = MigrationDatabase.GetDatabaseVersion(m_File);
			// The minimum accepted version; the master copy must be at least that and must read
			// the same through an open instance.
			Assert.Equal(2, MigrationDatabase.DatabaseVersionMinimum);
			Assert.True(version.Version >= MigrationDatabase.DatabaseVersionMinimum);
			Assert.Equal(version.Version, Open().GetDatabaseVersion().Version);
		}

		[Fact]
		public void InitialSequenceAndTaskAreCreatedOnceAndKeepTheirIds()
		{
			var db = Open();
			// True only on an empty database; the reopened instance below gets false and finds the
			// same rows.
			Assert.True(db.CreateInitialSequenceAndTaskIfEmpty());
			var task = db.MigrationDataSet.MigrationTask.Single();
			Assert.True(task.ID > 0 && task.MigrationSequenceID > 0 && task.MigrationOptionsID > 0);

			var reopened = Open();
			Assert.False(reopened.CreateInitialSequenceAndTaskIfEmpty());
			var sequence = reopened.CurrentTobitServer.GetMigrationSequenceRows().Single();
			Assert.Equal("+Standard Sammlung", sequence.NameOfSequence);
			Assert.Equal(task.ID, sequence.GetMigrationTaskRows().Single().ID);
			// The sequence and its task share one options row by default.
			Assert.Equal(sequence.MigrationOptionsID, reopened.MigrationDataSet.MigrationTask.Single().MigrationOptionsID);
			Assert.Equal(reopened.MigrationDataSet.ClientMachine.Single().ID, reopened.CurrentClientMachine.ID);
		}

		[Fact]
		public void InventoryWritesTheTobitFoldersAndTheTaskKeepsItsFolders()
		{
			var db = Open();
			db.CurrentTobitServer.RootFolderRow.InventorySubFolders(-1, null);
			db.CreateInitialSequenceAndTaskIfEmpty();
			var exchangeFolder = db.MigrationDataSet.ExchangeFolder.NewExchangeFolderRow();
			// Store and parent IDs are set by hand because no mailbox is attached in this test.
			exchangeFolder.ExchangeStoreId = 1;
			exchangeFolder.ParentID = 1;
			exchangeFolder.DisplayName = "Posteingang";
			db.MigrationDataSet.ExchangeFolder.AddExchangeFolderRow(exchangeFolder);
			var task = db.MigrationDataSet.MigrationTask.Single();
			task.TobitFolder = db.CurrentTobitServer.UserRootFolderRow;
			task.ExchangeFolder = exchangeFolder;
			task.Save();

			var reopened = Open();
			var users = reopened.CurrentTobitServer.UserRootFolderRow;
			Assert.StartsWith("Benutzer", users.DisplayName);
			// The user root sits one level below the server root and carries the ID of the
			// inventory run that wrote it.
			Assert.True(users.IsUserFirstLevel == false && users.FolderDepth == 1 && users.TobitFolderInventoryUpdatesID > 0);
			Assert.Equal(db.MigrationDataSet.TobitFolder.Count, reopened.MigrationDataSet.TobitFolder.Count);
			var readTask = reopened.MigrationDataSet.MigrationTask.Single();
			Assert.Equal(users.ID, readTask.TobitFolder.ID);
			Assert.Equal("Posteingang", ((IGroupwareFolder)readTask.ExchangeFolder).DisplayName);
		}

		[Fact]
		public void OptionsAndAssignmentsAreLinkedAndUnlinked()
		{
			var db = Open();
			var sequence = db.MigrationDataSet.MigrationSequence.CreateNewMigrationSequence(db.CurrentTobitServer, "S");
			// The folder is stored as "Eingang"; the lookup below uses "EINGANG", so assignment
			// lookup ignores case.
			sequence.SFACollectionRow.CreateNewSfa("Eingang", "Posteingang", true);
			sequence.Save();
			var task = db.MigrationDataSet.MigrationTask.CreateNewMigrationTaskRow(sequence);
			// Unlinking gives the task its own options and assignment rows, so the change to
			// ConvertFax below leaves the sequence's options alone.
			task.UnlinkOptionsFromSequence();
			task.UnlinkSfaCollFromSequence();
			task.Options.ConvertFax = false;
			task.Save();
			Assert.NotEqual(sequence.MigrationOptionsID, task.MigrationOptionsID);
			Assert.Equal("Posteingang", task.SFACollectionRow.GetStandardFolderAssignment("EINGANG").OutlookFolderName);

			var reopened = Open();
			var readTask = reopened.MigrationDataSet.MigrationTask.Single();
			Assert.False(readTask.Options.ConvertFax);
			Assert.True(readTask.MigrationSequenceRow.MigrationOptionsRow.ConvertFax);
			Assert.False(readTask.SFACollectionRow.OwnerIsMigrationSequence);
			// Relinking drops the task's own rows, which leaves exactly one options row and one
			// assignment collection.
			readTask.LinkOptionsToSequence();
			readTask.LinkSfaCollToSequence();
			readTask.Save();
			Assert.Equal(1, reopened.MigrationDataSet.MigrationOptions.Count);
			Assert.Equal(1, Open().MigrationDataSet.SFACollection.Count);
		}

		[Fact]
		public void ExecutionWithMigratedElementsIsSavedAndDeletedWithItsSequence()
		{
			var db = Open();
			// Depth 1 inventory, which leaves the three folder rows counted after the delete.
			db.CurrentTobitServer.RootFolderRow.InventorySubFolders(1, null);
			db.CreateInitialSequenceAndTaskIfEmpty();
			var task = db.MigrationDataSet.MigrationTask.Single();
			task.TobitFolder = db.CurrentTobitServer.RootFolderRow;
			task.Save();
			var execution = task.GetExecutionRow();
			var element = execution.CreateMigratedElement("E1_2", "Betreff", task.TobitFolder, null);
			// Two partial errors are joined with a newline and counted, while the success state
			// stays Unkown.
			element.AddPartialError("a");
			element.AddPartialError("b");
			// Five times uint.MaxValue exceeds 32 bits, so the round trip shows the byte counter
			// keeps a 64-bit value.
			execution.MigratedBytes = 5L * uint.MaxValue;
			execution.Save();
			db.MigrationDataSet.MigratedElement.SaveAll();

			var reopened = Open();
			var readExecution = reopened.MigrationDataSet.MigrationExecution.Single();
			Assert.Equal(5L * uint.MaxValue, readExecution.MigratedBytes);
			var readElement = readExecution.GetMigratedElementRows().Single();
			Assert.Equal("a" + Environment.NewLine + "b", readElement.ErrorText);
			Assert.Equal(2, readElement.PartialErrorCounter);
			Assert.Equal(MigrationSuccessStateEnum.Unkown, readElement.MigrationSuccessState);

			// DeleteComplete removes the sequence with its tasks, executions, elements, options
			// and assignments, but not the folder inventory.
			reopened.CurrentTobitServer.GetMigrationSequenceRows().Single().DeleteComplete();
			var afterDelete = Open().MigrationDataSet;
			Assert.Equal(0, afterDelete.MigrationSequence.Count + afterDelete.MigrationTask.Count + afterDelete.MigrationExecution.Count
				+ afterDelete.MigratedElement.Count + afterDelete.MigrationOptions.Count + afterDelete.SFACollection.Count);
			Assert.Equal(3, afterDelete.TobitFolder.Count);
		}

		[Fact]
		public void WithoutMapiTheStoreInventoryIsRecordedOffline()
		{
			var db = Open();
			// Attaching a server that cannot connect still works; the database just reports no
			// mapi connection and no current store.
			db.SetMapiServer(new Pelranix.Components.MapiInterface.NoConnectionApplication(new Pelranix.Components.MapiInterface.MapiNoConnectionException("kein Outlook")));
			Assert.False(db.MigrationDataSet.ExchangeStore.ConnectedToMapi);
			Assert.Null(db.MigrationDataSet.ExchangeStore.CurrentStore);
			var inventory = Open().MigrationDataSet.TobitFolderInventoryUpdates.Single();
			// The inventory update is written without a server ID and with an end time not before
			// its start.
			Assert.True(inventory.IsTobitServerIDNull() && inventory.InventoryEndDate >= inventory.InventoryStartDate);
		}

		[Fact]
		public void StoresAndRootFoldersAreReadFromTheMailbox()
		{
			string dir = Path.Combine(Path.GetTempPath(), "mailbox-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "users.txt"), "mmuster;Max Muster;max@firma.de;geheim\n");
			// Reset in finally, so a failing assert doesn't leave other tests pointed at this
			// directory.
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", dir);
			try
			{
				var db = Open();
				db.SetMapiServer(new Pelranix.Components.Tools.MSOffice.Outlook11.ApplicationClass(true));
				var stores = db.MigrationDataSet.ExchangeStore;
				Assert.True(stores.ConnectedToMapi);
				Assert.Equal("max@firma.de", stores.CurrentStore.SmtpAddress);
				var root = db.MigrationDataSet.ExchangeFolder.FindByID(stores.CurrentStore.RootFolderID);
				// Full folder paths begin with two backslashes.
				Assert.StartsWith("\\\\", root.FullFolderPath);

				var reread = Open().MigrationDataSet;
				var store = reread.ExchangeStore.Single(s => s.StoreId == stores.CurrentStore.StoreId);
				// The store row keeps the root folder's ID, so a reread links store and root
				// again.
				Assert.Equal(root.ID, store.RootFolderID);
				Assert.Equal(root.DisplayName, reread.ExchangeFolder.FindByID(root.ID).DisplayName);
			}
			finally
			{
				Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", null);
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void LicenceChecksRefuseMissingAndWrongKeys()
		{
			var server = Open().CurrentTobitServer;
			// A fresh master copy holds no licence.
			Assert.False(server.GetIsCorrectLicensed());
			var license = new License(null, new Version(1, 0), LicensingTypeEnum.SingleServer, LicensingPropertiesEnum.TobitSiteId,
				DateTime.Today, DateTime.Today, DateTime.Today.AddYears(1), "8.0", server.SiteID, "", false, null, null, null, null, null, "1", "2");
			// Sets a key that IsValidLicense rejects, so the stored licence persists but stays
			// invalid.
			license.SetLicensingKey("d3Jvbmc=");
			server.SetLicense(license);

			var reread = Open().CurrentTobitServer;
			Assert.False(reread.GetLicense().IsValidLicense());
			Assert.False(reread.GetIsCorrectLicensed(null));
			// An invalid licence fails the check both without a path and for a path.
			Assert.False(reread.GetIsCorrectLicensed("\\\\Archiv"));
		}
	}
}
