/*
 * Loads one OLE DB database file into a single in-memory MigrationDataSet and writes edits back
 * through one table adapter per table. The constructor points every adapter at the same file,
 * registers their row-update events, fills all tables, then resolves the current client machine
 * and saves that table. Callers edit rows in MigrationDataSet and persist them with the Update
 * methods. Some of these first flush other tables; a task save writes TobitFolder, its inventory
 * updates, ExchangeFolder and MigrationSequence beforehand. A static GetDatabaseVersion reads only
 * the version table, without building a full instance.
 */
using System;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Database
{
	public class MigrationDatabase
	{
		/// <summary>
		/// Shared in-memory copy of every table. The data set holds a back reference to this
		/// object, which the constructor sets.
		/// </summary>
		private MigrationDataSet m_MigrationDataSet;
		/// <summary>
		/// Resolved once by the ClientMachine table during construction; FillDataSet does not
		/// refresh it.
		/// </summary>
		private MigrationDataSet.ClientMachineRow m_CurrentClientMachine;
		private Version m_T2exApplicationVersion;
		/// <summary>
		/// Only read and written through the MigrationStarted property; nothing in this class
		/// consults it.
		/// </summary>
		private bool m_MigrationStarted;
		/// <summary>
		/// All adapters get the same connection string in the constructor. DatabaseVersion is the
		/// only one that gets no row-update event, and it is never written back here.
		/// </summary>
		private MigrationDataSetTableAdapters.DatabaseVersionTableAdapter m_DatabaseVersionTableAdapter;
		private MigrationDataSetTableAdapters.ClientMachineTableAdapter m_ClientMachineTableAdapter;
		private MigrationDataSetTableAdapters.TobitServerTableAdapter m_TobitServerTableAdapter;
		private MigrationDataSetTableAdapters.ExchangeStoreTableAdapter m_ExchangeStoreTableAdapter;
		private MigrationDataSetTableAdapters.ExchangeFolderTableAdapter m_ExchangeFolderTableAdapter;
		private MigrationDataSetTableAdapters.TobitFolderTableAdapter m_TobitFolderTableAdapter;
		private MigrationDataSetTableAdapters.MigrationSequenceTableAdapter m_MigrationSequenceTableAdapter;
		private MigrationDataSetTableAdapters.MigrationTaskTableAdapter m_MigrationTaskTableAdapter;
		private MigrationDataSetTableAdapters.TobitFolderInventoryUpdatesTableAdapter m_TobitFolderInventoryUpdatesTableAdapter;
		private MigrationDataSetTableAdapters.StandardFolderAssignmentTableAdapter m_StandardFolderAssignmentTableAdapter;
		private MigrationDataSetTableAdapters.MigrationExecutionTableAdapter m_MigrationExecutionTableAdapter;
		private MigrationDataSetTableAdapters.MigratedElementTableAdapter m_MigratedElementTableAdapter;
		private MigrationDataSetTableAdapters.MigrationOptionsTableAdapter m_MigrationOptionsTableAdapter;
		private MigrationDataSetTableAdapters.SFACollectionTableAdapter m_SFACollectionTableAdapter;

		public Version T2exApplicationVersion
		{
			get { return m_T2exApplicationVersion; }
		}

		/// <summary>
		/// Parsed from a string resource on every read, so a resource that is not a number makes
		/// Convert.ToInt32 throw each time.
		/// </summary>
		public static int DatabaseVersionMinimum
		{
			get
			{
				return Convert.ToInt32(Properties.Resources.DatabaseVersionMinimum);
			}
		}

		public MigrationDataSet.TobitServerRow CurrentTobitServer
		{
			get
			{
				return this.m_MigrationDataSet.TobitServer.CurrentTobitServerRow;
			}
		}

		/// <summary>
		/// Comes from the ExchangeStore table, not from a field of this class; SetMapiServer is the
		/// method here that hands it an application.
		/// </summary>
		public Pelranix.Components.MapiInterface.IApplication CurrentMapiApplication
		{
			get
			{
				return this.MigrationDataSet.ExchangeStore.MapiApplication;
			}
		}

		public MigrationDataSet MigrationDataSet
		{
			get { return this.m_MigrationDataSet; }
		}

		public MigrationDataSet.ClientMachineRow CurrentClientMachine
		{
			get
			{
				return this.m_CurrentClientMachine;
			}
		}

		public bool MigrationStarted
		{
			get
			{
				return m_MigrationStarted;
			}
			set
			{
				this.m_MigrationStarted = value;
			}
		}

		public MigrationDatabase(string databaseFileName)
		{
			// Read from the entry assembly, so it reports the version of the hosting executable
			// rather than of this library.
			this.m_T2exApplicationVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
			// Built the same way as in the static GetDatabaseVersion; the file name is appended as
			// given.
			string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + databaseFileName;

			m_MigrationDataSet = new MigrationDataSet();
			// The link back to this object is set before the relation check and before any table
			// is filled.
			m_MigrationDataSet.MigrationDatabase = this;
			m_MigrationDataSet.CheckDataTableRelationsAndConstraints();

			m_DatabaseVersionTableAdapter = new MigrationDataSetTableAdapters.DatabaseVersionTableAdapter();
			m_ClientMachineTableAdapter = new MigrationDataSetTableAdapters.ClientMachineTableAdapter();
			m_TobitServerTableAdapter = new MigrationDataSetTableAdapters.TobitServerTableAdapter();
			m_TobitFolderInventoryUpdatesTableAdapter = new MigrationDataSetTableAdapters.TobitFolderInventoryUpdatesTableAdapter();
			m_TobitFolderTableAdapter = new MigrationDataSetTableAdapters.TobitFolderTableAdapter();
			m_ExchangeStoreTableAdapter = new MigrationDataSetTableAdapters.ExchangeStoreTableAdapter();
			m_ExchangeFolderTableAdapter = new MigrationDataSetTableAdapters.ExchangeFolderTableAdapter();
			m_SFACollectionTableAdapter = new MigrationDataSetTableAdapters.SFACollectionTableAdapter();
			m_MigrationSequenceTableAdapter = new MigrationDataSetTableAdapters.MigrationSequenceTableAdapter();
			m_MigrationTaskTableAdapter = new MigrationDataSetTableAdapters.MigrationTaskTableAdapter();
			m_StandardFolderAssignmentTableAdapter = new MigrationDataSetTableAdapters.StandardFolderAssignmentTableAdapter();
			m_MigrationExecutionTableAdapter = new MigrationDataSetTableAdapters.MigrationExecutionTableAdapter();
			m_MigratedElementTableAdapter = new MigrationDataSetTableAdapters.MigratedElementTableAdapter();
			m_MigrationOptionsTableAdapter = new MigrationDataSetTableAdapters.MigrationOptionsTableAdapter();

			// set all Connectionstrings
			m_DatabaseVersionTableAdapter.Connection.ConnectionString = connectionString;
			m_ClientMachineTableAdapter.Connection.ConnectionString = connectionString;
			m_TobitServerTableAdapter.Connection.ConnectionString = connectionString;
			m_TobitFolderInventoryUpdatesTableAdapter.Connection.ConnectionString = connectionString;
			m_TobitFolderTableAdapter.Connection.ConnectionString = connectionString;
			m_ExchangeStoreTableAdapter.Connection.ConnectionString = connectionString;
			m_ExchangeFolderTableAdapter.Connection.ConnectionString = connectionString;
			m_SFACollectionTableAdapter.Connection.ConnectionString = connectionString;
			m_MigrationSequenceTableAdapter.Connection.ConnectionString = connectionString;
			m_MigrationTaskTableAdapter.Connection.ConnectionString = connectionString;
			m_StandardFolderAssignmentTableAdapter.Connection.ConnectionString = connectionString;
			m_MigrationExecutionTableAdapter.Connection.ConnectionString = connectionString;
			m_MigratedElementTableAdapter.Connection.ConnectionString = connectionString;
			m_MigrationOptionsTableAdapter.Connection.ConnectionString = connectionString;

			// set all SetRowUpdateEvents
			m_TobitServerTableAdapter.SetRowUpdateEvent();
			m_ClientMachineTableAdapter.SetRowUpdateEvent();
			m_TobitFolderInventoryUpdatesTableAdapter.SetRowUpdateEvent();
			m_TobitFolderTableAdapter.SetRowUpdateEvent();
			m_ExchangeStoreTableAdapter.SetRowUpdateEvent();
			m_ExchangeFolderTableAdapter.SetRowUpdateEvent();
			m_SFACollectionTableAdapter.SetRowUpdateEvent();
			m_MigrationSequenceTableAdapter.SetRowUpdateEvent();
			m_MigrationTaskTableAdapter.SetRowUpdateEvent();
			m_StandardFolderAssignmentTableAdapter.SetRowUpdateEvent();
			m_MigrationExecutionTableAdapter.SetRowUpdateEvent();
			m_MigratedElementTableAdapter.SetRowUpdateEvent();
			m_MigrationOptionsTableAdapter.SetRowUpdateEvent();

			// fill data set
			this.FillDataSet();

			// set clientMachine
			this.m_CurrentClientMachine = m_MigrationDataSet.ClientMachine.GetCurrentClientMachine();
			// Writes pending ClientMachine changes straight to the file, including any that
			// GetCurrentClientMachine made. This is the only place ClientMachine is saved;
			// UpdateAll leaves it out.
			m_ClientMachineTableAdapter.Update(this.m_MigrationDataSet.ClientMachine);
		}

		/// <summary>
		/// Fills every table of the existing data set from the file; the constructor calls it once
		/// and callers may call it again to reload.
		/// </summary>
		public void FillDataSet()
		{
			try
			{
				// Constraints are off while loading, so tables can be filled in this order without
				// relation or uniqueness checks failing between them. Turning them back on at the
				// end re-checks all loaded rows and throws ConstraintException if they do not
				// hold.
				this.m_MigrationDataSet.EnforceConstraints = false;
				this.m_DatabaseVersionTableAdapter.Fill(this.m_MigrationDataSet.DatabaseVersion);
				this.m_ClientMachineTableAdapter.Fill(this.m_MigrationDataSet.ClientMachine);
				this.m_TobitServerTableAdapter.Fill(this.m_MigrationDataSet.TobitServer);
				this.m_TobitFolderInventoryUpdatesTableAdapter.Fill(this.m_MigrationDataSet.TobitFolderInventoryUpdates);
				this.m_ExchangeStoreTableAdapter.Fill(this.m_MigrationDataSet.ExchangeStore);
				this.m_ExchangeFolderTableAdapter.Fill(this.m_MigrationDataSet.ExchangeFolder);
				this.m_SFACollectionTableAdapter.Fill(this.m_MigrationDataSet.SFACollection);
				this.m_MigrationSequenceTableAdapter.Fill(this.m_MigrationDataSet.MigrationSequence);
				this.m_MigrationOptionsTableAdapter.Fill(this.m_MigrationDataSet.MigrationOptions);
				this.m_MigrationTaskTableAdapter.Fill(this.m_MigrationDataSet.MigrationTask);
				this.m_StandardFolderAssignmentTableAdapter.Fill(this.m_MigrationDataSet.StandardFolderAssignment);
				this.m_MigrationExecutionTableAdapter.Fill(this.m_MigrationDataSet.MigrationExecution);
				this.m_MigratedElementTableAdapter.Fill(this.m_MigrationDataSet.MigratedElement);
				this.m_TobitFolderTableAdapter.Fill(this.m_MigrationDataSet.TobitFolder);
				this.m_MigrationDataSet.EnforceConstraints = true;
			}
			catch (Pelranix.Components.Tools.UserBreak.UserBreakException ube)
			{
				throw ube;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Database.MigrationDatabase.Filldataset;" + ex.ToString());
				throw ex;
			}
		}

		public IDatabaseVersion GetDatabaseVersion()
		{
			// Only the first row is treated as the version; null means the version table is empty.
			if (this.m_MigrationDataSet.DatabaseVersion.Count > 0)
			{
				return this.m_MigrationDataSet.DatabaseVersion[0];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Builds its own data set and adapter on the file, so the version can be checked before a
		/// full MigrationDatabase is constructed. Any failure is logged and yields null. This
		/// includes a missing file, a missing table, or an empty table that makes the [0] index
		/// throw.
		/// </summary>
		public static IDatabaseVersion GetDatabaseVersion(string databaseFileName)
		{
			IDatabaseVersion databaseVersion = null;
			MigrationDataSetTableAdapters.DatabaseVersionTableAdapter databaseVersionTableAdapter = null;
			try
			{
				string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + databaseFileName;
				MigrationDataSet migrationDataSet = new MigrationDataSet();
				databaseVersionTableAdapter = new MigrationDataSetTableAdapters.DatabaseVersionTableAdapter();
				databaseVersionTableAdapter.Connection.ConnectionString = connectionString;
				databaseVersionTableAdapter.Fill(migrationDataSet.DatabaseVersion);
				databaseVersion = migrationDataSet.DatabaseVersion[0];
			}
			catch (Exception ex)
			{
				Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Error, "Startup Check", "GetDatabaseVersion Exception", ex);
			}
			finally
			{
				// The adapter may exist even when a later step failed, so its connection is closed
				// here whenever it was left open.
				if (null != databaseVersionTableAdapter && System.Data.ConnectionState.Open == databaseVersionTableAdapter.Connection.State)
				{
					databaseVersionTableAdapter.Connection.Close();
				}
			}
			return databaseVersion;
		}

		/// <summary>
		/// Writes the listed tables in this fixed order. ClientMachine, DatabaseVersion and
		/// SFACollection are not included, so SFACollection changes still need UpdateSFACollection.
		/// </summary>
		public void UpdateAll()
		{
			this.m_TobitServerTableAdapter.Update(this.m_MigrationDataSet.TobitServer);
			this.m_TobitFolderInventoryUpdatesTableAdapter.Update(this.m_MigrationDataSet.TobitFolderInventoryUpdates);
			this.m_TobitFolderTableAdapter.Update(this.m_MigrationDataSet.TobitFolder);
			this.m_ExchangeStoreTableAdapter.Update(this.m_MigrationDataSet.ExchangeStore);
			this.m_ExchangeFolderTableAdapter.Update(this.m_MigrationDataSet.ExchangeFolder);
			this.m_MigrationSequenceTableAdapter.Update(this.m_MigrationDataSet.MigrationSequence);
			this.m_MigrationOptionsTableAdapter.Update(this.m_MigrationDataSet.MigrationOptions);
			this.m_MigrationTaskTableAdapter.Update(this.m_MigrationDataSet.MigrationTask);
			this.m_StandardFolderAssignmentTableAdapter.Update(this.m_MigrationDataSet.StandardFolderAssignment);
			this.m_MigrationExecutionTableAdapter.Update(this.m_MigrationDataSet.MigrationExecution);
			this.m_MigratedElementTableAdapter.Update(this.m_MigrationDataSet.MigratedElement);
		}

		public void UpdateTobitServer()
		{
			this.m_TobitServerTableAdapter.Update(this.m_MigrationDataSet.TobitServer);
		}
		/// <summary>
		/// Row overloads like this one write only the given row's pending change; other changed
		/// rows in the same table stay unsaved.
		/// </summary>
		public void UpdateTobitServer(MigrationDataSet.TobitServerRow tobitServerRow)
		{
			this.m_TobitServerTableAdapter.Update(tobitServerRow);
		}

		public void UpdateTobitFolderInventory()
		{
			this.m_TobitFolderInventoryUpdatesTableAdapter.Update(this.m_MigrationDataSet.TobitFolderInventoryUpdates);
		}
		internal void UpdateTobitFolderInventory(MigrationDataSet.TobitFolderInventoryUpdatesRow tobitFolderInventoryUpdatesRow)
		{
			this.m_TobitFolderInventoryUpdatesTableAdapter.Update(tobitFolderInventoryUpdatesRow);
		}

		/// <summary>
		/// Both overloads first write the whole TobitFolderInventoryUpdates table, even when only
		/// one folder row is saved.
		/// </summary>
		public void UpdateTobitFolder()
		{
			this.UpdateTobitFolderInventory();
			this.m_TobitFolderTableAdapter.Update(this.m_MigrationDataSet.TobitFolder);
		}
		public void UpdateTobitFolder(MigrationDataSet.TobitFolderRow tobitFolderRow)
		{
			this.UpdateTobitFolderInventory();
			this.m_TobitFolderTableAdapter.Update(tobitFolderRow);
		}

		public void UpdateExchangeStore()
		{
			this.m_ExchangeStoreTableAdapter.Update(this.m_MigrationDataSet.ExchangeStore);
		}
		public void UpdateExchangeStore(MigrationDataSet.ExchangeStoreRow storeRow)
		{
			this.m_ExchangeStoreTableAdapter.Update(storeRow);
		}

		public void UpdateExchangeFolder()
		{
			this.m_ExchangeFolderTableAdapter.Update(this.m_MigrationDataSet.ExchangeFolder);
		}
		public void UpdateExchangeFolder(MigrationDataSet.ExchangeFolderRow row)
		{
			this.m_ExchangeFolderTableAdapter.Update(row);
		}

		public void UpdateMigrationSequence()
		{
			this.m_MigrationSequenceTableAdapter.Update(this.m_MigrationDataSet.MigrationSequence);
		}
		public void UpdateMigrationSequence(MigrationDataSet.MigrationSequenceRow migrationSequenceRow)
		{
			this.m_MigrationSequenceTableAdapter.Update(migrationSequenceRow);
		}

		/// <summary>
		/// Saving tasks cascades: all pending TobitFolder (with inventory updates), ExchangeFolder
		/// and MigrationSequence changes are written before the task table, so those tables are
		/// stored first.
		/// </summary>
		public void UpdateMigrationTask()
		{
			this.UpdateTobitFolder();
			this.UpdateExchangeFolder();
			this.UpdateMigrationSequence();
			this.m_MigrationTaskTableAdapter.Update(this.m_MigrationDataSet.MigrationTask);
		}
		/// <summary>
		/// Only the task table is limited to the given row; the three tables saved before it are
		/// written in full.
		/// </summary>
		public void UpdateMigrationTask(MigrationDataSet.MigrationTaskRow row)
		{
			this.UpdateTobitFolder();
			this.UpdateExchangeFolder();
			this.UpdateMigrationSequence();
			this.m_MigrationTaskTableAdapter.Update(row);
		}

		public void UpdateMigrationExecution()
		{
			this.m_MigrationExecutionTableAdapter.Update(this.m_MigrationDataSet.MigrationExecution);
		}
		public void UpdateMigrationExecution(MigrationDataSet.MigrationExecutionRow row)
		{
			this.m_MigrationExecutionTableAdapter.Update(row);
		}

		public void UpdateMigrationOptions()
		{
			this.m_MigrationOptionsTableAdapter.Update(this.m_MigrationDataSet.MigrationOptions);
		}
		public void UpdateMigrationOptions(MigrationDataSet.MigrationOptionsRow row)
		{
			this.m_MigrationOptionsTableAdapter.Update(row);
		}

		public void UpdateMigratedElement()
		{
			this.m_MigratedElementTableAdapter.Update(this.m_MigrationDataSet.MigratedElement);
		}
		public void UpdateMigratedElement(MigrationDataSet.MigratedElementRow row)
		{
			this.m_MigratedElementTableAdapter.Update(row);
		}

		public void UpdateSFACollection(MigrationDataSet.SFACollectionRow sfaCollectionRow)
		{
			this.m_SFACollectionTableAdapter.Update(sfaCollectionRow);
		}
		public void UpdateSFACollection()
		{
			this.m_SFACollectionTableAdapter.Update(this.m_MigrationDataSet.SFACollection);
		}


		public void UpdateStandardFolderAssignment(MigrationDataSet.StandardFolderAssignmentRow standardFolderAssignmentRow)
		{
			this.m_StandardFolderAssignmentTableAdapter.Update(standardFolderAssignmentRow);
		}
		public void UpdateStandardFolderAssignment()
		{
			this.m_StandardFolderAssignmentTableAdapter.Update(this.m_MigrationDataSet.StandardFolderAssignment);
		}

		/// <summary>
		/// After the data set records the server, the whole TobitServer table is saved at once.
		/// SetMapiServer below changes only the in-memory ExchangeStore table and leaves saving to
		/// the caller.
		/// </summary>
		public void SetTobitServer(Pelranix.Components.Tobit.IApplicationClass tobitApplication)
		{
			this.m_MigrationDataSet.TobitServer.SetTobitServer(tobitApplication);
			this.UpdateTobitServer();
		}

		public void SetMapiServer(Pelranix.Components.MapiInterface.IApplication mapiApplication)
		{
			this.m_MigrationDataSet.ExchangeStore.SetMapiServer(mapiApplication);
		}

		/// <summary>
		/// Gives the current Tobit server a default sequence with one task when it has no sequence
		/// whose Deleted flag is false. Returns true only when it created them.
		/// CurrentTobitServerRow must be set, since the loop dereferences it.
		/// </summary>
		public bool CreateInitialSequenceAndTaskIfEmpty()
		{
			MigrationDataSet.TobitServerRow tobitServerRow = this.m_MigrationDataSet.TobitServer.CurrentTobitServerRow;
			bool seqExists = false;
			foreach (MigrationDataSet.MigrationSequenceRow msRow in tobitServerRow.GetMigrationSequenceRows())
			{
				// Deleted is a column of the row here, not its DataRowState. Rows flagged this way
				// still sit in the table but do not count as an existing sequence.
				if (false == msRow.Deleted)
				{
					seqExists = true;
					break;
				}
			}

			if (false == seqExists)
			{
				// seq+task
				MigrationDataSet.MigrationSequenceRow msRow = 
					this.m_MigrationDataSet.MigrationSequence.CreateNewMigrationSequence(tobitServerRow, "+Standard Sammlung");
				// The sequence is stored through its own Save call before the task is created from
				// it. The task row is then named and saved the same way, instead of through the
				// Update methods of this class.
				msRow.Save();
				MigrationDataSet.MigrationTaskRow tmRow = 
					this.m_MigrationDataSet.MigrationTask.CreateNewMigrationTaskRow(msRow);
				tmRow.NameOfTask = "+Standard Aufgabe";
				tmRow.Save();

				return true;
			}
			return false;
		}
	}
}
