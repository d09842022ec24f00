/*
 * Extends the typed data set with the business logic of its tables and rows, most of which
 * implement the MigrationInterfaces types. Most row Save methods stamp ChangeDate and then write
 * through the MigrationDatabase held by the data set, so that property must be set before anything
 * is saved or deleted. CheckDataTableRelationsAndConstraints must run before rows are added: it
 * gives new rows negative IDs and makes deletes and ID changes cascade to child rows, which
 * DeleteAndWrite relies on when it writes every table after a delete. The folder tables read the
 * server and mailbox folder trees into rows recursively and report progress through their events.
 * A migration sequence owns one options row and one standard folder assignment collection, which
 * its tasks either share or replace with task-owned copies that are deleted with the task.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.Tobit;
using Pelranix.GlobalInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Database
{
	/// <summary>
	/// Hand-written logic of the typed data set: the business rules on its tables and rows and the
	/// MigrationInterfaces the rows implement. Rows write themselves through MigrationDatabase.
	/// </summary>
	public partial class MigrationDataSet
	{
		/// <summary>
		/// Every Save, SaveAll and DeleteAndWrite in this class reaches the database through this
		/// property, so while it is null those calls throw a NullReferenceException.
		/// </summary>
		public MigrationDatabase MigrationDatabase { get; set; }

		/// <summary>
		/// Every relation carries a cascading foreign key (a new AutoNumber written after an insert
		/// reaches the child rows that way), and every ID counts down from -1 until it is saved.
		/// </summary>
		/// <summary>
		/// The folder picker of the task and execution rows: the chosen folder, or null when it is cancelled.
		/// </summary>
		internal static IGroupwareFolder PickFolder(GroupwareType groupwareType, IGroupwareFolder selectedFolder, MigrationDataSet migrationDataSet, IWin32Window owner)
		{
			// Without a folder yet the tree opens at the root of the server or of the current store.
			if (selectedFolder == null)
				selectedFolder = groupwareType == GroupwareType.Tobit ? (IGroupwareFolder)migrationDataSet.TobitServer.CurrentTobitServerRow.RootFolderRow : migrationDataSet.ExchangeStore.CurrentStore.RootFolderRow;
			// With no folder given, CurrentTobitServerRow (for Tobit) or CurrentStore (otherwise)
			// must already be set. Otherwise the root lookup above throws before the dialog opens.
			// Any dialog result other than OK returns null, and the callers' `as` casts keep that
			// null.
			Forms.SelectGroupwareFolderForm form = new Forms.SelectGroupwareFolderForm(groupwareType, selectedFolder, migrationDataSet);
			return form.ShowDialog(owner) == DialogResult.OK ? form.SelectedFolder : null;
		}

		/// <summary>
		/// Each call adds another pair of the relaying handlers at the end, so a second call on the
		/// same data set makes every folder row event reach GroupwareFolderRowChanged twice.
		/// </summary>
		public void CheckDataTableRelationsAndConstraints()
		{
			foreach (DataRelation relation in this.Relations)
			{
				// A constraint that the typed data set already made under the relation's name is
				// reused and only its rules are changed; a new one is added only when the lookup
				// finds none.
				ForeignKeyConstraint fk = relation.ChildTable.Constraints[relation.RelationName] as ForeignKeyConstraint;
				if (fk == null)
				{
					fk = new ForeignKeyConstraint(relation.RelationName, relation.ParentColumns, relation.ChildColumns);
					relation.ChildTable.Constraints.Add(fk);
				}
				// With Cascade, deleting a parent row also marks its child rows Deleted, and a
				// parent ID that changes from a temporary value such as -3 to the stored value is
				// copied into the child rows' foreign key columns.
				fk.DeleteRule = Rule.Cascade;
				fk.UpdateRule = Rule.Cascade;
				// With None, AcceptChanges or RejectChanges on a parent row does not spread to its
				// children, so each table's changes are accepted only when that table itself is
				// written.
				fk.AcceptRejectRule = AcceptRejectRule.None;
			}
			foreach (DataTable table in this.Tables)
			{
				// Every table must have a column named "ID". Otherwise Columns["ID"] is null and
				// this line throws a NullReferenceException.
				table.Columns["ID"].AutoIncrementSeed = -1;
				table.Columns["ID"].AutoIncrementStep = -1;
			}
			// The typed tables' own row-changed events are passed on as GroupwareFolderRowChanged,
			// so code that knows a folder table only as IGroupwareFolderTable still receives them.
			this.TobitFolder.TobitFolderRowChanged += (s, e) => this.TobitFolder.OnGroupwareFolderRowChanged(new GroupwareFolderEventArgs(e.Row, e.Action));
			this.ExchangeFolder.ExchangeFolderRowChanged += (s, e) => this.ExchangeFolder.OnGroupwareFolderRowChanged(new GroupwareFolderEventArgs(e.Row, e.Action));
		}

		/// <summary>
		/// Deletes a row and writes the deletion of it and of every row the data set cascaded
		/// away with it (the SQLite file has no cascade of its own).
		/// </summary>
		internal void DeleteAndWrite(DataRow row)
		{
			// A row that was added and never written has nothing to delete in the file. Removing
			// it detaches it from the table, and the method returns without writing anything.
			if (row.RowState == DataRowState.Added)
			{
				row.Table.Rows.Remove(row);
				return;
			}
			// Delete marks the row and, through the Cascade rules, its dependent rows. For
			// example, a MigrationTaskRow takes its MigrationExecution rows with it, and those
			// take their MigratedElement rows.
			row.Delete();
			// every table the cascade may have reached is written, child tables first where MigrationDatabase allows
			this.MigrationDatabase.UpdateMigratedElement();
			this.MigrationDatabase.UpdateMigrationExecution();
			this.MigrationDatabase.UpdateMigrationTask();
			this.MigrationDatabase.UpdateMigrationSequence();
			this.MigrationDatabase.UpdateStandardFolderAssignment();
			this.MigrationDatabase.UpdateSFACollection();
			this.MigrationDatabase.UpdateMigrationOptions();
			this.MigrationDatabase.UpdateExchangeFolder();
			this.MigrationDatabase.UpdateExchangeStore();
			this.MigrationDatabase.UpdateTobitFolder();
			this.MigrationDatabase.UpdateTobitServer();
		}

		#region ClientMachine
		public partial class ClientMachineDataTable
		{
			/// <summary>
			/// The row of this computer; a new one gets a new unique identifier. Not saved here.
			/// </summary>
			public ClientMachineRow GetCurrentClientMachine()
			{
				// The match is the first row whose ClientName equals Environment.MachineName
				// exactly, compared case-sensitively. Its LastAccessDate changes only in memory,
				// and a caller has to write the row.
				foreach (ClientMachineRow row in this)
				{
					if (row.ClientName == Environment.MachineName)
					{
						row.LastAccessDate = DateTime.Now;
						return row;
					}
				}
				ClientMachineRow newRow = this.NewClientMachineRow();
				newRow.ClientName = Environment.MachineName;
				// Format "N" gives 32 hex digits without hyphens, and ToUpper makes them upper
				// case. GetIsCorrectLicensed compares this text with the licence's
				// ClientMachineUniqueIdentifier, so this value ties a licence to this computer.
				newRow.UniqueIdentifier = Guid.NewGuid().ToString("N").ToUpper();
				newRow.CreateDate = newRow.LastAccessDate = DateTime.Now;
				// The new row has a negative temporary ID until a caller writes the table.
				this.AddClientMachineRow(newRow);
				return newRow;
			}
		}

		public partial class ClientMachineRow
		{
			public string GetUniqueIdentifiere() { return this.UniqueIdentifier; }

			public override string ToString() { return this.ClientName + " (" + this.UniqueIdentifier + ")"; }
		}
		#endregion

		public partial class DatabaseVersionRow : IDatabaseVersion { }

		#region TobitServer
		public partial class TobitServerDataTable
		{
			/// <summary>
			/// The field is static, so it is shared by every data set in the process. It holds the
			/// account of the most recent SetTobitServer call, or null when that application had no
			/// current account.
			/// </summary>
			public static IAccount StaticCurrentAccount;
			/// <summary>
			/// The field stays null until SetTobitServer runs. PickFolder and SetArchiveValues read
			/// it without a null check, and CreateDefaultStandardFolderAssignments treats null as
			/// "nothing to do".
			/// </summary>
			private TobitServerRow m_CurrentTobitServerRow;

			public TobitServerRow CurrentTobitServerRow { get { return m_CurrentTobitServerRow; } }

			public MigrationDataSet MigrationDataSetOfThisTable { get { return (MigrationDataSet)this.DataSet; } }

			/// <summary>
			/// Finds (by site id) or creates the row of the connected server and makes sure it has
			/// its root folder row; both are written at once.
			/// </summary>
			public void SetTobitServer(IApplicationClass tobitApplication)
			{
				StaticCurrentAccount = tobitApplication.CurrentAccount;
				// Without an account or server properties, the site id is an empty string, so an
				// offline start finds or creates the server row whose SiteID is empty.
				ServerProperties properties = StaticCurrentAccount == null ? null : StaticCurrentAccount.ServerProperties;
				string siteId = properties == null ? string.Empty : properties.SiteId;
				TobitServerRow serverRow = null;
				// The loop has no break, so when several rows share the site id, the last one in
				// table order is used.
				foreach (TobitServerRow row in this)
				{
					if (row.SiteID == siteId)
						serverRow = row;
				}
				if (serverRow == null)
				{
					serverRow = this.NewTobitServerRow();
					serverRow.SiteID = siteId;
					serverRow.CreateDate = DateTime.Now;
					this.AddTobitServerRow(serverRow);
				}
				// Without server properties, a row that is found keeps its stored name, version
				// text and company, and a new row leaves them unset.
				if (properties != null)
				{
					serverRow.Servername = properties.ServerName;
					serverRow.VersionString = properties.VersionString;
					serverRow.Company = properties.Company;
				}
				serverRow.ChangeDate = DateTime.Now;
				serverRow.TobitApplication = tobitApplication;
				m_CurrentTobitServerRow = serverRow;
				// The server row is written before its root folder row is made, so that the
				// folder's TobitServerID below is read from the server's ID after that write.
				MigrationDataSetOfThisTable.MigrationDatabase.UpdateTobitServer(serverRow);

				// A root folder row is created only once for each server, and only when an account
				// exists. An offline first start therefore leaves RootFolderRow null.
				if (serverRow.RootFolderRow == null && StaticCurrentAccount != null)
				{
					IArchive root = StaticCurrentAccount.GetArchiveRoot();
					TobitFolderRow rootRow = MigrationDataSetOfThisTable.TobitFolder.NewTobitFolderRow();
					rootRow.TobitServerID = serverRow.ID;
					// SetArchiveValues reads CurrentTobitServerRow, which is set a few lines up.
					// With a null parent it sets only the plain archive values and none of the
					// folder flags.
					rootRow.TobitId = root.Id;
					rootRow.SetArchiveValues(root, null);
					MigrationDataSetOfThisTable.TobitFolder.AddTobitFolderRow(rootRow);
					MigrationDataSetOfThisTable.MigrationDatabase.UpdateTobitFolder(rootRow);
				}
			}
		}

		public partial class TobitServerRow : ITobitServer
		{
			/// <summary>
			/// The property is set only by SetTobitServer. Rows loaded for other servers keep null,
			/// so their ConnectedToTobit is false.
			/// </summary>
			public IApplicationClass TobitApplication { get; internal set; }

			public MigrationDataSet MigrationDataSetOfThisRow { get { return (MigrationDataSet)this.Table.DataSet; } }

			public bool ConnectedToTobit
			{
				get
				{
					// All three conditions are needed: an application, a current account, and an
					// account whose NoConnectionToTobit is false.
					return TobitApplication != null && TobitApplication.CurrentAccount != null && !TobitApplication.CurrentAccount.NoConnectionToTobit;
				}
			}

			public TobitFolderRow RootFolderRow
			{
				get
				{
					// The root is the first folder row of this server with no ParentId. Folder
					// rows of other servers are not searched, because GetTobitFolderRows follows
					// this server's relation.
					foreach (TobitFolderRow row in this.GetTobitFolderRows())
					{
						if (row.IsParentIdNull())
							return row;
					}
					return null;
				}
			}

			public TobitFolderRow UserRootFolderRow
			{
				get
				{
					foreach (TobitFolderRow row in this.GetTobitFolderRows())
					{
						// GetTobitUsers turns the direct sub folders of this row into user
						// accounts, so the IsAllUsersRoot flag set in SetArchiveValues decides who
						// counts as a user.
						if (row.IsAllUsersRoot)
							return row;
					}
					return null;
				}
			}

			public ITobitFolder RootFolder { get { return this.RootFolderRow; } }

			public IArchive GetArchiveById(string tobitId)
			{
				// This works only while connected: with a null TobitApplication or account, the
				// call throws a NullReferenceException.
				return TobitApplication.CurrentAccount.GetArchiveFromId(tobitId);
			}

			public GroupwareUserAccountCollection GetTobitUsers()
			{
				TobitFolderRow userRoot = this.UserRootFolderRow;
				// Without a user root, an empty array gives an empty collection instead of null.
				return new GroupwareUserAccountCollection(userRoot == null ? new IGroupwareFolder[0] : userRoot.GetSubFolders());
			}

			/// <summary>
			/// The users; without stored user folders, the server's folders are read down to the user
			/// archives (root, user root, users: two levels) first. A failure there is only traced.
			/// </summary>
			public GroupwareUserAccountCollection ReadTobitUsers(IWin32Window progressFormOwner)
			{
				// The stored rows are tried first, so the server is read only when no user folder
				// is known.
				GroupwareUserAccountCollection users = GetTobitUsers();
				if (users.Count == 0)
				{
					try
					{
						// When RootFolderRow is null or reading the server fails, the exception is
						// only traced, and the empty collection from the first call is returned.
						RootFolderRow.InventorySubFolders(2, progressFormOwner);
						users = GetTobitUsers();
					}
					catch (Exception ex)
					{
						Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Warning, "TobitServer", "Tobit Benutzerordner nicht lesbar", ex.ToString());
					}
				}
				return users;
			}

			/// <summary>
			/// The 6.6 library serves servers before version 7; without a connection the stored
			/// version text ("major.minor - ...") decides.
			/// </summary>
			public bool GetIsTobit66OrLess()
			{
				// Offline, the major version comes from the text before the first dot. "6.6 - x"
				// gives 6 and so true, "7.0 - x" gives 7 and so false, and text that does not
				// parse gives false.
				if (ConnectedToTobit)
					return TobitApplication.MajorVersion < 7;
				int major;
				return int.TryParse(this.VersionString.Split('.')[0].Trim(), out major) && major < 7;
			}

			public License GetLicense()
			{
				// A null column and an empty byte array both mean there is no licence.
				if (this.IsLicensingStreamNull() || this.LicensingStream.Length == 0)
					return null;
				using (MemoryStream stream = new MemoryStream(this.LicensingStream))
				{
					// The bytes are the License that SetLicense serialized with the same
					// formatter.
					return (License)new BinaryFormatter().Deserialize(stream);
				}
			}

			public void SetLicense(License license)
			{
				if (license == null)
				{
					this.SetLicensingStreamNull();
				}
				else
				{
					using (MemoryStream stream = new MemoryStream())
					{
						// The serialized licence replaces the stored bytes, and Save below writes
						// the row at once with a new ChangeDate.
						new BinaryFormatter().Serialize(stream, license);
						this.LicensingStream = stream.ToArray();
					}
				}
				this.Save();
			}

			public bool GetIsCorrectLicensed() { return this.GetIsCorrectLicensed(null); }

			/// <summary>
			/// True only for a licence whose key matches its checksum and whose every licensed
			/// property holds here; a folder path (null: no folder check) must lie in a licensed archive.
			/// </summary>
			public bool GetIsCorrectLicensed(string tobitFolderPath)
			{
				// The checks run in order, and the first one that fails returns false. A licence
				// that does not name a property is not checked for it.
				License license = this.GetLicense();
				if (license == null || !license.IsValidLicense())
					return false;
				// The expiry time is compared with the local current time, so it fails at the
				// exact moment DateExpire is passed.
				if (license.GetIsLicensingProperty(LicensingPropertiesEnum.DateExpire) && license.DateExpire < DateTime.Now)
					return false;
				if (license.GetIsLicensingProperty(LicensingPropertiesEnum.TobitSiteId) && license.TobitSiteId != this.SiteID)
					return false;
				// The licence holds the identifier that GetCurrentClientMachine created for one
				// computer, so on any other computer this check fails.
				if (license.GetIsLicensingProperty(LicensingPropertiesEnum.ClientMachine)
					&& license.ClientMachineUniqueIdentifier != MigrationDataSetOfThisRow.MigrationDatabase.CurrentClientMachine.GetUniqueIdentifiere())
					return false;
				if (license.GetIsLicensingProperty(LicensingPropertiesEnum.TobitVersion) && license.IsTobit66 != this.GetIsTobit66OrLess())
					return false;
				// The folder check runs only when a path is given. With a null path, the method
				// goes on to return true even when the licence limits folders.
				if ((license.GetIsLicensingProperty(LicensingPropertiesEnum.CheckOneTobitFolder) || license.GetIsLicensingProperty(LicensingPropertiesEnum.CheckTwoTobitFolders))
					&& tobitFolderPath != null)
				{
					string path = tobitFolderPath.ToUpper();
					foreach (GroupwareUserAccount account in new GroupwareUserAccount[] { license.TobitArchiveId1, license.TobitArchiveId2, license.TobitArchiveId3, license.TobitArchiveId4 })
					{
						if (account != null && !string.IsNullOrEmpty(account.GroupwareFolderPath) && path.StartsWith(account.GroupwareFolderPath.ToUpper()))
							return true;
					}
					// A folder check that matches none of the four archives fails, and so does one
					// where all four are null or empty.
					return false;
				}
				return true;
			}

			/// <summary>
			/// Null when the licence covers that program version (same major version), else the reason.
			/// </summary>
			public static string GetIsCorrectVersion(License license, Version t2exVersion)
			{
				if (license == null)
					return "Keine Lizenz vorhanden.";
				// Only the major versions are compared. A licence for 3.2 covers program version
				// 3.9 and returns null, while program 4.0 gets the message text.
				if (license.T2exApplicationVersion.Major != t2exVersion.Major)
					return "Die Lizenz gilt für die Version " + license.T2exApplicationVersion.Major + ".x, nicht für " + t2exVersion + ".";
				return null;
			}

			public void Save()
			{
				// Only this server row is written, with a new ChangeDate.
				this.ChangeDate = DateTime.Now;
				MigrationDataSetOfThisRow.MigrationDatabase.UpdateTobitServer(this);
			}

			/// <summary>
			/// Undo reverts the row in memory and writes nothing.
			/// </summary>
			public void Undo() { this.RejectChanges(); }

			public void DeleteComplete() { MigrationDataSetOfThisRow.DeleteAndWrite(this); }
		}
		#endregion

		#region Folder tables (Tobit and Exchange)
		public partial class TobitFolderDataTable : IGroupwareFolderTable, IProgressEventsT2Ex
		{
			/// <summary>
			/// The flag is true while InventorySubFolders runs on a row of this table, and a
			/// finally block resets it even when the read fails.
			/// </summary>
			public bool IsInInventorySubFolders { get; set; }
			public event EventHandler<GroupwareFolderEventArgs> GroupwareFolderInventoryFinished;
			public event EventHandler<GroupwareFolderEventArgs> GroupwareFolderRowChanged;
			public event EventHandler<ProgressStartEventArgs> ProgressStart;
			public event EventHandler<ProgressOccuredEventArgs> ProgressOccured;
			public event EventHandler<ProgressFinishedEventArgs> ProgressFinished;

			public MigrationDataSet MigrationDataSetOfThisTable { get { return (MigrationDataSet)this.DataSet; } }

			/// <summary>
			/// Each On method raises its event on the calling thread, and only when a handler is
			/// attached.
			/// </summary>
			internal void OnGroupwareFolderRowChanged(GroupwareFolderEventArgs e) { if (GroupwareFolderRowChanged != null) GroupwareFolderRowChanged(this, e); }
			internal void OnGroupwareFolderInventoryFinished(ITobitFolder folder) { if (GroupwareFolderInventoryFinished != null) GroupwareFolderInventoryFinished(this, new GroupwareFolderEventArgs(folder, DataRowAction.Commit)); }
			internal void OnProgressStart(string message) { if (ProgressStart != null) ProgressStart(this, new ProgressStartEventArgs(message)); }
			internal void OnProgressOccured(string message) { if (ProgressOccured != null) ProgressOccured(this, new ProgressOccuredEventArgs(message)); }
			internal void OnProgressFinished(string message) { if (ProgressFinished != null) ProgressFinished(this, new ProgressFinishedEventArgs(message)); }
		}

		public partial class ExchangeFolderDataTable : IGroupwareFolderTable, IProgressEventsT2Ex
		{
			public bool IsInInventorySubFolders { get; set; }
			public event EventHandler<GroupwareFolderEventArgs> GroupwareFolderInventoryFinished;
			public event EventHandler<GroupwareFolderEventArgs> GroupwareFolderRowChanged;
			public event EventHandler<ProgressStartEventArgs> ProgressStart;
			public event EventHandler<ProgressOccuredEventArgs> ProgressOccured;
			public event EventHandler<ProgressFinishedEventArgs> ProgressFinished;

			public MigrationDataSet MigrationDataSetOfThisTable { get { return (MigrationDataSet)this.DataSet; } }

			internal void OnGroupwareFolderRowChanged(GroupwareFolderEventArgs e) { if (GroupwareFolderRowChanged != null) GroupwareFolderRowChanged(this, e); }
			internal void OnGroupwareFolderInventoryFinished(IExchangeFolder folder) { if (GroupwareFolderInventoryFinished != null) GroupwareFolderInventoryFinished(this, new GroupwareFolderEventArgs(folder, DataRowAction.Commit)); }
			internal void OnProgressStart(string message) { if (ProgressStart != null) ProgressStart(this, new ProgressStartEventArgs(message)); }
			internal void OnProgressOccured(string message) { if (ProgressOccured != null) ProgressOccured(this, new ProgressOccuredEventArgs(message)); }
			internal void OnProgressFinished(string message) { if (ProgressFinished != null) ProgressFinished(this, new ProgressFinishedEventArgs(message)); }

			/// <summary>
			/// The row of a MAPI folder (found by EntryID within its store), created when missing,
			/// updated from the folder and written.
			/// </summary>
			public ExchangeFolderRow GetByFolder(IMapiFolder folder, ExchangeFolderRow parent, TobitFolderInventoryUpdatesRow inventory, bool isRootFolder)
			{
				// The store row must already exist: its result is used without a null check, so an
				// unknown StoreId throws here.
				ExchangeStoreRow storeRow = MigrationDataSetOfThisTable.ExchangeStore.GetExchangeStoreRow(folder.StoreId);
				ExchangeFolderRow folderRow = null;
				// The search covers only this store's folder rows, matching on EntryID. There is
				// no break, so the last match wins.
				foreach (ExchangeFolderRow row in storeRow.GetExchangeFolderRows())
				{
					if (row.EntryID == folder.EntryId)
						folderRow = row;
				}
				if (folderRow == null)
				{
					folderRow = this.NewExchangeFolderRow();
					folderRow.CreateDate = DateTime.Now;
					folderRow.EntryID = folder.EntryId;
					folderRow.ExchangeStoreId = storeRow.ID;
					this.AddExchangeFolderRow(folderRow);
				}
				// The parent is required, because parent.ID is read. Each call places the row
				// under the parent it is given, so a folder that moved in the mailbox moves in the
				// table too.
				folderRow.ParentID = parent.ID;
				// A root folder with an empty name is shown with the store's display name. Every
				// other folder keeps the name MAPI reports, even an empty one.
				folderRow.DisplayName = isRootFolder && string.IsNullOrEmpty(folder.Name) ? storeRow.DisplayName : folder.Name;
				folderRow.FullFolderPath = folder.FullFolderPath;
				folderRow.DefaultItemType = folder.DefaultItemType;
				folderRow.ItemCount = folder.ItemCount;
				folderRow.SubFolderCount = folder.SubFolderCount;
				// When there is no inventory, as for folders created through GetSubFolderRow and
				// CreateSubFolder, the row keeps whatever inventory ID it had.
				if (inventory != null)
					folderRow.GroupwareInventoryID = inventory.ID;
				// Each folder row is written as soon as it is filled, so during a long inventory
				// the rows already read are in the file even if a later folder fails.
				folderRow.Save();
				return folderRow;
			}
		}
		#endregion

		#region TobitFolder
		public partial class TobitFolderRow : ITobitFolder
		{
			/// <summary>
			/// The flag is set only while this row's own Inventory runs. The Exchange rows use a
			/// table-wide flag instead.
			/// </summary>
			private bool m_RowIsInUpdate;
			public event EventHandler<GroupwareFolderEventArgs> Saved;

			public TobitFolderDataTable TobitFolderDataTableOfThisRow { get { return (TobitFolderDataTable)this.Table; } }
			private MigrationDataSet DataSetOfThisRow { get { return (MigrationDataSet)this.Table.DataSet; } }

			public int DatabaseFolderID { get { return this.ID; } }
			public string Path { get { return this.TobitPath; } }
			public GroupwareType GroupwareType { get { return GroupwareType.Tobit; } }
			public GroupwareIdentifier Identifier { get { return new GroupwareIdentifier(this.TobitServerID, this.ID); } }
			public bool IsRoot { get { return this.IsParentIdNull(); } }
			/// <summary>
			/// A first-level user folder is a child of a user's own folder: the all-users root has
			/// IsAllUsersRoot, its children have IsUserRoot, and their children pass this test.
			/// </summary>
			public bool IsUserFirstLevel { get { return this.TobitFolderRowParent != null && this.TobitFolderRowParent.IsUserRoot; } }
			public int GroupwareSubFolderCount { get { return this.SubFolderCount; } }
			public int GroupwareItemCount { get { return this.ItemCount; } }
			public bool RowIsInUpdate { get { return m_RowIsInUpdate; } }
			/// <summary>
			/// A folder counts as offline when its server is not connected, or when the last
			/// inventory marked its archive as deleted.
			/// </summary>
			public bool FolderIsOnline { get { return this.TobitServerRow.ConnectedToTobit && !this.IsDeleted; } }
			public IGroupwareFolderTable GroupwareFolderTableOfThisRow { get { return this.TobitFolderDataTableOfThisRow; } }
			public IGroupwareFolder FolderParent { get { return this.TobitFolderRowParent; } }
			public ITobitFolder ParentTobitFolder { get { return this.TobitFolderRowParent; } }
			public ITobitFolder[] ChildrenTobitFolders { get { return this.GetTobitFolderRows(); } }
			public IGroupwareFolder[] GetSubFolders() { return this.GetTobitFolderRows(); }
			public ITobitServer TobitServer { get { return this.TobitServerRow; } }
			/// <summary>
			/// The depth is found by walking up the parents: the root is 0, its child 1, and a
			/// grandchild 2.
			/// </summary>
			public int FolderDepth { get { return this.IsRoot ? 0 : this.TobitFolderRowParent.FolderDepth + 1; } }
			public IArchive GetOriginalArchive() { return this.TobitServerRow.GetArchiveById(this.TobitId); }

			/// <summary>
			/// The Outlook folder type that takes this archive's items.
			/// </summary>
			public OlDefaultFolders OutlookDefaultFolderType
			{
				get
				{
					// A null DisplayType counts as the default, so it maps to the inbox, like
					// every display type not listed.
					switch (this.IsDisplayTypeNull() ? DvArchiveDisplayTypes.DvDisplayAsDefault : (DvArchiveDisplayTypes)this.DisplayType)
					{
						case DvArchiveDisplayTypes.DvDisplayAsAddress: return OlDefaultFolders.olFolderContacts;
						case DvArchiveDisplayTypes.DvDisplayAsCalendar: return OlDefaultFolders.olFolderCalendar;
						case DvArchiveDisplayTypes.DvDisplayAsTask: return OlDefaultFolders.olFolderTasks;
						default: return OlDefaultFolders.olFolderInbox;
					}
				}
			}

			public int GetTotalItemCount()
			{
				// The count adds up recursively. A folder with 5 items, whose children hold 3 and
				// 2 items, and whose second child has a child with 1 item, gives 5 + 3 + (2 + 1) =
				// 11.
				int count = this.ItemCount;
				foreach (TobitFolderRow row in this.GetTobitFolderRows())
					count += row.GetTotalItemCount();
				return count;
			}

			/// <summary>
			/// Sub folders down to depth levels (0: all levels).
			/// </summary>
			public int GetSubFolderCount(int depth, bool countEmptyFolders, bool countSystemFolders)
			{
				// Depth 1 counts only the children. Depth 2 adds the grandchildren. Depth 0 stays
				// 0 on each recursive call and so counts every level.
				int count = 0;
				foreach (TobitFolderRow row in this.GetTobitFolderRows())
				{
					// Whether a folder is empty is judged by its total item count, so a folder
					// with no own items but a child holding 4 still counts. A folder that is
					// filtered out still has its sub folders counted below.
					if ((countEmptyFolders || row.GetTotalItemCount() > 0) && (countSystemFolders || !row.IsSystem))
						count++;
					if (depth != 1)
						count += row.GetSubFolderCount(depth == 0 ? 0 : depth - 1, countEmptyFolders, countSystemFolders);
				}
				return count;
			}

			/// <summary>
			/// Values of the archive; the flags follow from the parent and the server's special archives.
			/// </summary>
			internal void SetArchiveValues(IArchive archive, TobitFolderRow parent)
			{
				// CurrentTobitServerRow and its TobitApplication must be set before any archive
				// values are taken, since both are read without null checks.
				IApplicationClass app = DataSetOfThisRow.TobitServer.CurrentTobitServerRow.TobitApplication;
				IAccount account = app.CurrentAccount;
				this.DisplayName = archive.DisplayName;
				this.TobitPath = archive.FullPath;
				this.ItemCount = archive.ItemCount;
				this.SubFolderCount = archive.SubArchiveCount;
				this.DisplayType = (int)archive.DisplayType;
				// An archive seen again by an inventory loses the deleted mark it got when a
				// previous inventory missed it.
				this.IsDeleted = false;
				if (parent == null)
					return;
				// The flags build down the tree. A root child matching the special user-root
				// archive becomes the all-users root, its children become user roots,
				// IsPublicFolder passes from the common archive to all its descendants, and other
				// root children are system folders.
				this.IsAllUsersRoot = parent.IsRoot && archive.Id == account.GetSpecialArchive(DvArchiveTypes.DvArchiveUserRoot).Id;
				this.IsUserRoot = parent.IsAllUsersRoot;
				this.IsPublicFolder = parent.IsPublicFolder || (parent.IsRoot && archive.Id == account.GetSpecialArchive(DvArchiveTypes.DvArchiveCommon).Id);
				this.IsSystem = parent.IsRoot && !this.IsAllUsersRoot && !this.IsPublicFolder;
				// Trash and sent folders are found by comparing the display name exactly with the
				// application's standard names, so a renamed archive is not recognised.
				this.IsTrashFolder = archive.DisplayName == app.StandardNameTrash || archive.DisplayName == app.StandardNameDeleted;
				this.IsSentObjectsFolder = archive.DisplayName == app.StandardNameSent;
			}

			/// <summary>
			/// Reads the sub archives from the server into rows, depthLevel levels deep (-1: all,
			/// 0 and 1: the direct children); archives no longer found are marked deleted.
			/// </summary>
			public void InventorySubFolders(int depthLevel, IWin32Window progressFormOwner)
			{
				// The flag goes up before the inventory row is created, and it is lowered in the
				// finally block even if reading fails.
				TobitFolderDataTable table = this.TobitFolderDataTableOfThisRow;
				table.IsInInventorySubFolders = true;
				table.OnProgressStart("Tobit Inventory Start: " + this.DisplayName);
				try
				{
					// CreateInventory writes the inventory row at once, so its ID exists before
					// any folder row refers to it. The requested depth is stored as given, even 0.
					TobitFolderInventoryUpdatesRow inventory = DataSetOfThisRow.TobitFolderInventoryUpdates.CreateInventory(this.TobitServerRow, depthLevel);
					// Depth 0 is read as 1. Depth -1 only falls further (-2, -3, …) and never
					// reaches 1, so it reads the whole tree. Depth 2 reads the children and the
					// grandchildren.
					this.Inventory(this.GetOriginalArchive(), depthLevel == 0 ? 1 : depthLevel, inventory);
					inventory.InventoryEndDate = DateTime.Now;
					// Folder rows created or changed during the inventory are written here in one
					// call on the whole table. A failure before this line leaves them unwritten in
					// memory.
					DataSetOfThisRow.MigrationDatabase.UpdateTobitFolder();
				}
				finally
				{
					table.IsInInventorySubFolders = false;
				}
				// The finished events come after the finally block, so they are raised only when
				// the inventory succeeded. An exception is passed to the caller without them.
				table.OnGroupwareFolderInventoryFinished(this);
				table.OnProgressFinished("Tobit Inventory Finished: " + this.DisplayName);
			}

			private void Inventory(IArchive archive, int depthLevel, TobitFolderInventoryUpdatesRow inventory)
			{
				m_RowIsInUpdate = true;
				try
				{
					// The row first refreshes its own values. The root passes a null parent, so
					// its flags are not recalculated.
					this.SetArchiveValues(archive, this.TobitFolderRowParent);
					this.TobitFolderInventoryUpdatesID = inventory.ID;
					// All the known children start in this list, and each one the server still
					// reports is taken out. The ones left at the end are no longer on the server.
					List<TobitFolderRow> notFound = new List<TobitFolderRow>(this.GetTobitFolderRows());
					foreach (IArchive subArchive in archive.SubArchives)
					{
						// An existing child is matched by its Tobit id among the children not yet
						// matched, so the same row cannot be matched twice.
						TobitFolderRow child = notFound.Find(r => r.TobitId == subArchive.Id);
						if (child == null)
						{
							child = this.TobitFolderDataTableOfThisRow.NewTobitFolderRow();
							child.TobitId = subArchive.Id;
							child.TobitServerID = this.TobitServerID;
							// ParentId may be this row's negative temporary ID, and the Cascade
							// update rule corrects it when the parent is written.
							child.ParentId = this.ID;
							child.CreateDate = DateTime.Now;
							this.TobitFolderDataTableOfThisRow.AddTobitFolderRow(child);
						}
						notFound.Remove(child);
						this.TobitFolderDataTableOfThisRow.OnProgressOccured(subArchive.FullPath);
						// On the last level, the children get their values and the inventory ID,
						// but their own sub archives are not visited.
						if (depthLevel == 1)
						{
							child.SetArchiveValues(subArchive, this);
							child.TobitFolderInventoryUpdatesID = inventory.ID;
						}
						else
						{
							child.Inventory(subArchive, depthLevel - 1, inventory);
						}
					}
					foreach (TobitFolderRow gone in notFound)
						gone.IsDeleted = true;
					this.ChangeDate = DateTime.Now;
				}
				finally
				{
					m_RowIsInUpdate = false;
				}
			}

			public void Save()
			{
				this.ChangeDate = DateTime.Now;
				// Only this row is written, and the Saved event follows the write.
				DataSetOfThisRow.MigrationDatabase.UpdateTobitFolder(this);
				if (Saved != null)
					Saved(this, new GroupwareFolderEventArgs(this, DataRowAction.Commit));
			}

			public void Undo() { this.RejectChanges(); }

			public void DeleteComplete() { DataSetOfThisRow.DeleteAndWrite(this); }
		}

		public partial class TobitFolderInventoryUpdatesDataTable
		{
			/// <summary>
			/// An inventory made for the Exchange side has no server ID.
			/// ExchangeFolderRow.InventorySubFolders sets its store ID afterwards.
			/// </summary>
			public TobitFolderInventoryUpdatesRow CreateExchangeInventory(int depthLevel) { return this.CreateInventory(null, depthLevel); }

			/// <summary>
			/// A new inventory row, written at once so that folders can refer to its ID.
			/// </summary>
			internal TobitFolderInventoryUpdatesRow CreateInventory(TobitServerRow server, int depthLevel)
			{
				TobitFolderInventoryUpdatesRow row = this.NewTobitFolderInventoryUpdatesRow();
				if (server != null)
					row.TobitServerID = server.ID;
				row.InventoryStartDate = DateTime.Now;
				row.DepthLevel = depthLevel;
				this.AddTobitFolderInventoryUpdatesRow(row);
				// The row is written at once, so that folder rows filled during the inventory can
				// refer to its ID.
				row.Save();
				return row;
			}
		}

		public partial class TobitFolderInventoryUpdatesRow
		{
			/// <summary>
			/// Unlike the other Save methods, this one writes without changing a ChangeDate.
			/// </summary>
			public void Save() { ((MigrationDataSet)this.Table.DataSet).MigrationDatabase.UpdateTobitFolderInventory(this); }
		}
		#endregion

		#region ExchangeStore / ExchangeFolder
		public partial class ExchangeStoreDataTable
		{
			private EventHandler<ProgressStartEventArgs> m_ProgressStart;
			private EventHandler<ProgressOccuredEventArgs> m_ProgressOccured;
			private EventHandler<ProgressFinishedEventArgs> m_ProgressFinished;
			private ExchangeStoreRow m_CurrentStore;
			private List<ExchangeStoreRow> m_ExchangeStoresInCurrentProfile = new List<ExchangeStoreRow>();
			private IApplication m_MapiApplication;

			public event EventHandler<ProgressStartEventArgs> ProgressStart { add { m_ProgressStart += value; } remove { m_ProgressStart -= value; } }

			public IApplication MapiApplication { get { return m_MapiApplication; } }
			/// <summary>
			/// The MAPI application must exist and report a connection. Every store row's
			/// ConnectedToMapi depends on this.
			/// </summary>
			public bool ConnectedToMapi { get { return m_MapiApplication != null && !m_MapiApplication.NoConnectionToMapi; } }
			public ExchangeStoreRow CurrentStore { get { return m_CurrentStore; } }
			public MigrationDataSet MigrationDataSetOfThisTable { get { return (MigrationDataSet)this.DataSet; } }
		}

		public partial class ExchangeStoreRow : IExchangeStore
		{
			private MigrationDataSet DataSetOfThisRow { get { return (MigrationDataSet)this.Table.DataSet; } }

			public OlExchangeStoreType ExchangeStoreType
			{
				// A null column reads as unkown. The setter stores the enum as its int value.
				get { return this.IsNull(this.tableExchangeStore.ExchangeStoreTypeColumn) ? OlExchangeStoreType.unkown : (OlExchangeStoreType)this[this.tableExchangeStore.ExchangeStoreTypeColumn]; }
				set { this[this.tableExchangeStore.ExchangeStoreTypeColumn] = (int)value; }
			}

			public ExchangeStoreOnlineMode OnlineMode
			{
				get { return this.IsNull(this.tableExchangeStore.OnlineModeColumn) ? ExchangeStoreOnlineMode.Unkown : (ExchangeStoreOnlineMode)this[this.tableExchangeStore.OnlineModeColumn]; }
				set { this[this.tableExchangeStore.OnlineModeColumn] = (int)value; }
			}

			/// <summary>
			/// A RootFolderID of 0 or less reads as no root. That includes a negative temporary ID
			/// of a root row that has not been written yet.
			/// </summary>
			public ExchangeFolderRow RootFolderRow { get { return this.RootFolderID <= 0 ? null : DataSetOfThisRow.ExchangeFolder.FindByID(this.RootFolderID); } }
			public IExchangeFolder RootFolder { get { return this.RootFolderRow; } }

			public bool ConnectedToMapi
			{
				// A store is connected only when the MAPI application is connected and the store
				// is online in either the standard or a temporary session.
				get { return DataSetOfThisRow.ExchangeStore.ConnectedToMapi && (this.OnlineMode == ExchangeStoreOnlineMode.OnlineInStandardSession || this.OnlineMode == ExchangeStoreOnlineMode.OnlineInTemporarySession); }
			}

			public IMapiFolder GetOriginalMapiFolder(IExchangeFolder folder) { return DataSetOfThisRow.ExchangeStore.MapiApplication.GetFolderFromID(folder.EntryID, this.StoreId); }

			public void Save() { DataSetOfThisRow.MigrationDatabase.UpdateExchangeStore(this); }

			public void Undo() { this.RejectChanges(); }

			public void DeleteComplete() { DataSetOfThisRow.DeleteAndWrite(this); }
		}

		public partial class ExchangeFolderRow : IExchangeFolder
		{
			public event EventHandler<GroupwareFolderEventArgs> Saved;
			private MigrationDataSet DataSetOfThisRow { get { return (MigrationDataSet)this.Table.DataSet; } }

			public OlItemType DefaultItemType
			{
				get { return this.IsNull(this.tableExchangeFolder.DefaultItemTypeColumn) ? OlItemType.unkown : (OlItemType)this[this.tableExchangeFolder.DefaultItemTypeColumn]; }
				set { this[this.tableExchangeFolder.DefaultItemTypeColumn] = (int)value; }
			}

			public bool StoreLoadedByThisRow { get; set; }
			public int DatabaseFolderID { get { return this.ID; } }
			public string Path { get { return this.FullFolderPath; } }
			public GroupwareType GroupwareType { get { return GroupwareType.Mapi; } }
			public GroupwareIdentifier Identifier { get { return new GroupwareIdentifier(this.ExchangeStoreId, this.ID); } }
			public bool IsRoot { get { return this.IsParentIDNull() || this.ParentID == 1; } }
			/// <summary>
			/// Null counts are read as 0, so folders whose counts were never read still return
			/// numbers.
			/// </summary>
			public int GroupwareSubFolderCount { get { return this.IsSubFolderCountNull() ? 0 : this.SubFolderCount; } }
			public int GroupwareItemCount { get { return this.IsItemCountNull() ? 0 : this.ItemCount; } }
			/// <summary>
			/// This flag is set for the whole table, so during any Exchange inventory every
			/// ExchangeFolderRow reports that it is being updated.
			/// </summary>
			public bool RowIsInUpdate { get { return DataSetOfThisRow.ExchangeFolder.IsInInventorySubFolders; } }
			/// <summary>
			/// A row without a store row counts as offline instead of throwing.
			/// </summary>
			public bool FolderIsOnline { get { return this.ExchangeStoreRow != null && this.ExchangeStoreRow.ConnectedToMapi; } }
			public IGroupwareFolderTable GroupwareFolderTableOfThisRow { get { return DataSetOfThisRow.ExchangeFolder; } }
			public IGroupwareFolder FolderParent { get { return this.ExchangeFolderRowParent; } }
			public IGroupwareFolder[] GetSubFolders() { return this.GetExchangeFolderRows(); }

			public IMapiFolder GetOriginalMapiFolder() { return DataSetOfThisRow.ExchangeStore.MapiApplication.GetFolderFromID(this.EntryID, this.ExchangeStoreRow.StoreId); }

			public IExchangeFolder GetSubFolder(string folderName, OlDefaultFolders folderType) { return this.GetSubFolderRow(folderName, folderType); }

			/// <summary>
			/// The sub folder of that name; created in the mailbox (and as a row) when missing.
			/// </summary>
			public ExchangeFolderRow GetSubFolderRow(string folderName, OlDefaultFolders folderType)
			{
				// The name is matched exactly and case-sensitively, and only among the stored
				// rows. A mailbox folder that has not been inventoried yet is therefore created
				// again through AddFolder below.
				foreach (ExchangeFolderRow row in this.GetExchangeFolderRows())
				{
					if (row.DisplayName == folderName)
						return row;
				}
				// Both MAPI folders are disposed once GetByFolder has copied their values into a
				// row and written it.
				using (IMapiFolder mapiFolder = this.GetOriginalMapiFolder())
				using (IMapiFolder newFolder = mapiFolder.AddFolder(folderName, folderType))
				{
					return DataSetOfThisRow.ExchangeFolder.GetByFolder(newFolder, this, null, false);
				}
			}

			public AddNewMapiSubFolderResultEnum CreateSubFolder(string folderName, OlItemType itemType)
			{
				try
				{
					using (IMapiFolder mapiFolder = this.GetOriginalMapiFolder())
					{
						// An existing name returns NameSpaceExists, and neither the mailbox nor
						// the table is changed.
						if (mapiFolder.SubFolderExist(folderName))
							return AddNewMapiSubFolderResultEnum.NameSpaceExists;
						using (IMapiFolder newFolder = mapiFolder.AddFolder(folderName, itemType))
						{
							DataSetOfThisRow.ExchangeFolder.GetByFolder(newFolder, this, null, false);
						}
					}
					return AddNewMapiSubFolderResultEnum.Succeed;
				}
				catch (Exception ex)
				{
					// Any failure while opening, checking or creating the folder is traced and
					// returned as Exception, not thrown to the caller.
					Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "ExchangeFolderRow.CreateSubFolder", folderName, ex);
					return AddNewMapiSubFolderResultEnum.Exception;
				}
			}

			/// <summary>
			/// Reads the MAPI sub folders into rows, depthLevel levels deep (-1: all, 0 and 1: the direct children).
			/// </summary>
			public void InventorySubFolders(int depthLevel, IWin32Window progressFormOwner)
			{
				ExchangeFolderDataTable table = DataSetOfThisRow.ExchangeFolder;
				table.IsInInventorySubFolders = true;
				table.OnProgressStart("ExchangeFolder Inventory Start");
				try
				{
					// The inventory row is first written without a store, then gets the store ID,
					// and is written again by the Save call after the read.
					TobitFolderInventoryUpdatesRow inventory = DataSetOfThisRow.TobitFolderInventoryUpdates.CreateExchangeInventory(depthLevel);
					inventory.ExchangeStoreID = this.ExchangeStoreId;
					using (IMapiFolder mapiFolder = this.GetOriginalMapiFolder())
						this.Inventory(mapiFolder, depthLevel == 0 ? 1 : depthLevel, inventory);
					inventory.InventoryEndDate = DateTime.Now;
					inventory.Save();
				}
				finally
				{
					table.IsInInventorySubFolders = false;
				}
				table.OnGroupwareFolderInventoryFinished(this);
				table.OnProgressFinished("ExchangeFolder Inventory Finished: " + this.DisplayName);
			}

			private void Inventory(IMapiFolder mapiFolder, int depthLevel, TobitFolderInventoryUpdatesRow inventory)
			{
				// Folders found are created or updated, but rows for folders that are gone from
				// the mailbox stay as they were, with no deleted mark.
				foreach (IMapiFolder subFolder in mapiFolder.SubFolders)
				{
					// GetByFolder writes each child row at once, so a failure deep in the tree
					// keeps every folder read before it.
					ExchangeFolderRow child = DataSetOfThisRow.ExchangeFolder.GetByFolder(subFolder, this, inventory, false);
					DataSetOfThisRow.ExchangeFolder.OnProgressOccured(child.FullFolderPath);
					// Depth 1 stops after this level. Any other value goes one level down with the
					// depth lowered by one.
					if (depthLevel != 1)
						child.Inventory(subFolder, depthLevel - 1, inventory);
				}
			}

			public void Save()
			{
				this.ChangeDate = DateTime.Now;
				// Only this row is written, and the Saved event follows the write.
				DataSetOfThisRow.MigrationDatabase.UpdateExchangeFolder(this);
				if (Saved != null)
					Saved(this, new GroupwareFolderEventArgs(this, DataRowAction.Commit));
			}

			public void Undo() { this.RejectChanges(); }

			public void DeleteComplete() { DataSetOfThisRow.DeleteAndWrite(this); }
		}
		#endregion

		#region MigrationOptions / SFACollection / StandardFolderAssignment
		public partial class MigrationOptionsDataTable
		{
			public MigrationDataSet MigrationDataSetOfThisTable { get { return (MigrationDataSet)this.DataSet; } }

			internal MigrationOptionsRow CreateNewMigrationOptions(bool ownerIsMigrationSequence)
			{
				// The row is added to the table but not written. The owner flag tells whether the
				// row belongs to a sequence, whose rows tasks never delete, or to one task.
				MigrationOptionsRow row = this.NewMigrationOptionsRow();
				row.OwnerIsMigrationSequence = ownerIsMigrationSequence;
				row.CreateDate = row.ChangeDate = DateTime.Now;
				// The mail filter starts as a window of one year that ends today.
				row.MailFilter_StartDate = DateTime.Today.AddYears(-1);
				row.MailFilter_EndDate = DateTime.Today;
				this.AddMigrationOptionsRow(row);
				return row;
			}
		}

		public partial class MigrationOptionsRow : IMigrationOptions
		{
			public MigrationOptionsDataTable MigrationOptionsDataTableOfThisRow { get { return (MigrationOptionsDataTable)this.Table; } }

			public void Save()
			{
				this.ChangeDate = DateTime.Now;
				// Only this options row is written, with a new ChangeDate.
				MigrationOptionsDataTableOfThisRow.MigrationDataSetOfThisTable.MigrationDatabase.UpdateMigrationOptions(this);
			}

			public void Undo() { this.RejectChanges(); }

			public void DeleteComplete() { MigrationOptionsDataTableOfThisRow.MigrationDataSetOfThisTable.DeleteAndWrite(this); }
		}

		public partial class SFACollectionDataTable
		{
			public MigrationDataSet MigrationDataSetOfThisTable { get { return (MigrationDataSet)this.DataSet; } }

			internal SFACollectionRow CreateNewSfaCollection(bool ownerIsMigrationSequence)
			{
				// The collection is added but not written, and it has no assignments yet.
				SFACollectionRow row = this.NewSFACollectionRow();
				row.OwnerIsMigrationSequence = ownerIsMigrationSequence;
				row.CreateDate = row.ChangeDate = DateTime.Now;
				this.AddSFACollectionRow(row);
				return row;
			}
		}

		public partial class SFACollectionRow : ISFACollection
		{
			public SFACollectionDataTable SFACollectionDataTableOfThisRow { get { return (SFACollectionDataTable)this.Table; } }
			private MigrationDatabase Database { get { return SFACollectionDataTableOfThisRow.MigrationDataSetOfThisTable.MigrationDatabase; } }

			public IMigrationTask[] MigrationTasksOfThisSfaCollection { get { return this.GetMigrationTaskRows(); } }
			public IMigrationSequence[] MigrationSequencesOfThisSfaCollection { get { return this.GetMigrationSequenceRows(); } }
			public IMigrationExecution[] MigrationExecutionsOfThisSfaCollection { get { return this.GetMigrationExecutionRows(); } }
			public IStandardFolderAssignment[] StandardFolderAssignmentsOfThisSfaCollection { get { return this.GetStandardFolderAssignmentRows(); } }

			public StandardFolderAssignmentRow GetStandardFolderAssignment(string tobitArchiveName)
			{
				foreach (StandardFolderAssignmentRow row in this.GetStandardFolderAssignmentRows())
				{
					// The first assignment whose Tobit archive name matches, ignoring case, is
					// returned, or null when none does.
					if (string.Equals(row.TobitArchiveName, tobitArchiveName, StringComparison.OrdinalIgnoreCase))
						return row;
				}
				return null;
			}

			public StandardFolderAssignmentRow CreateNewSfa(string tobitArchiveName, string outlookFolderName, bool rootOnly)
			{
				// CreateNewSfa writes the new assignment at once, through its Save, while AddSfa
				// only adds it to the table.
				StandardFolderAssignmentRow row = this.AddSfa(tobitArchiveName, outlookFolderName, rootOnly);
				row.Save();
				return row;
			}

			private StandardFolderAssignmentRow AddSfa(string tobitArchiveName, string outlookFolderName, bool rootOnly)
			{
				MigrationDataSet dataSet = SFACollectionDataTableOfThisRow.MigrationDataSetOfThisTable;
				StandardFolderAssignmentRow row = dataSet.StandardFolderAssignment.NewStandardFolderAssignmentRow();
				// The assignment is linked to this collection, whose ID may still be a negative
				// temporary one until the collection is written.
				row.SFACollectionRow = this;
				row.TobitArchiveName = tobitArchiveName;
				row.OutlookFolderName = outlookFolderName;
				row.RootOnly = rootOnly;
				row.CreateDate = row.ChangeDate = DateTime.Now;
				dataSet.StandardFolderAssignment.AddStandardFolderAssignmentRow(row);
				return row;
			}

			/// <summary>
			/// Each Tobit standard archive name goes to the Outlook standard folder of the same kind
			/// (names of the connected servers), on the first user level only.
			/// </summary>
			public void CreateDefaultStandardFolderAssignments()
			{
				MigrationDataSet dataSet = SFACollectionDataTableOfThisRow.MigrationDataSetOfThisTable;
				IApplicationClass tobit = dataSet.TobitServer.CurrentTobitServerRow == null ? null : dataSet.TobitServer.CurrentTobitServerRow.TobitApplication;
				IApplication mapi = dataSet.ExchangeStore.MapiApplication;
				// Without both a current Tobit application and a MAPI application, nothing is
				// added and the collection stays empty.
				if (tobit == null || mapi == null)
					return;
				// Each of the 11 rows pairs the Tobit standard name of a kind of folder with the
				// MAPI standard name of the same kind.
				string[,] names = {
					{ tobit.StandardNameInbox, mapi.StandardNameInbox }, { tobit.StandardNameSent, mapi.StandardNameSent },
					{ tobit.StandardNameCalendar, mapi.StandardNameCalendar }, { tobit.StandardNameContact, mapi.StandardNameContact },
					{ tobit.StandardNameTask, mapi.StandardNameTask }, { tobit.StandardNameNote, mapi.StandardNameNote },
					{ tobit.StandardNameDraft, mapi.StandardNameDraft }, { tobit.StandardNameOutbox, mapi.StandardNameOutbox },
					{ tobit.StandardNameJunk, mapi.StandardNameJunk }, { tobit.StandardNameDeleted, mapi.StandardNameDeleted },
					{ tobit.StandardNameTrash, mapi.StandardNameTrash } };
				for (int i = 0; i < names.GetLength(0); i++)
				{
					// Names that already have an assignment are skipped, case-insensitively, so a
					// second call adds only the missing ones. The new rows are not written here.
					if (this.GetStandardFolderAssignment(names[i, 0]) == null)
						this.AddSfa(names[i, 0], names[i, 1], true);
				}
			}

			public void Save()
			{
				this.ChangeDate = DateTime.Now;
				// The collection is written before all pending assignment rows, so their
				// SFACollectionID refers to a row that is already stored.
				Database.UpdateSFACollection(this);
				Database.UpdateStandardFolderAssignment();
			}

			public void Undo() { this.RejectChanges(); }

			public void DeleteComplete() { SFACollectionDataTableOfThisRow.MigrationDataSetOfThisTable.DeleteAndWrite(this); }

			/// <summary>
			/// A copy with its assignments, owned by a task.
			/// </summary>
			internal SFACollectionRow CopyForTask()
			{
				// The copy is owned by the task, so DeleteOwnOptionsAndSfas removes it later. It
				// is not written until the task is saved.
				SFACollectionRow copy = SFACollectionDataTableOfThisRow.CreateNewSfaCollection(false);
				foreach (StandardFolderAssignmentRow sfa in this.GetStandardFolderAssignmentRows())
					copy.AddSfa(sfa.TobitArchiveName, sfa.OutlookFolderName, sfa.RootOnly);
				return copy;
			}
		}

		public partial class StandardFolderAssignmentRow : IStandardFolderAssignment
		{
			private MigrationDataSet DataSetOfThisRow { get { return (MigrationDataSet)this.Table.DataSet; } }

			public ISFACollection SfaCollectionOfThisSfa { get { return this.SFACollectionRow; } }

			public void Save()
			{
				this.ChangeDate = DateTime.Now;
				// All pending collections are written before this assignment, so its parent is
				// stored first, as in SFACollectionRow.Save.
				DataSetOfThisRow.MigrationDatabase.UpdateSFACollection();
				DataSetOfThisRow.MigrationDatabase.UpdateStandardFolderAssignment(this);
			}

			public void Undo() { this.RejectChanges(); }

			public void DeleteComplete() { DataSetOfThisRow.DeleteAndWrite(this); }
		}
		#endregion

		#region MigrationSequence
		public partial class MigrationSequenceDataTable
		{
			public MigrationDataSet MigrationDataSetOfThisTable { get { return (MigrationDataSet)this.DataSet; } }

			/// <summary>
			/// A new sequence with its own options and standard folder assignments; not saved.
			/// </summary>
			public MigrationSequenceRow CreateNewMigrationSequence(TobitServerRow tobitServerRow, string nameOfSequence)
			{
				MigrationSequenceRow row = this.NewMigrationSequenceRow();
				row.TobitServerRow = tobitServerRow;
				row.NameOfSequence = nameOfSequence;
				row.CreateDate = row.ChangeDate = DateTime.Now;
				// The sequence gets its own options and collection, both marked as owned by a
				// sequence, so the task methods never delete them.
				row.MigrationOptionsRow = MigrationDataSetOfThisTable.MigrationOptions.CreateNewMigrationOptions(true);
				SFACollectionRow sfaCollection = MigrationDataSetOfThisTable.SFACollection.CreateNewSfaCollection(true);
				// The defaults are filled only when both applications are connected. Otherwise the
				// sequence starts with an empty collection.
				sfaCollection.CreateDefaultStandardFolderAssignments();
				row.SFACollectionRow = sfaCollection;
				this.AddMigrationSequenceRow(row);
				return row;
			}
		}

		public partial class MigrationSequenceRow : IMigrationSequence
		{
			public MigrationSequenceDataTable MigrationSequenceDataTableOfThisRow { get { return (MigrationSequenceDataTable)this.Table; } }
			private MigrationDatabase Database { get { return MigrationSequenceDataTableOfThisRow.MigrationDataSetOfThisTable.MigrationDatabase; } }

			// For the mailbox assignment wizard; not stored.
			public bool IsEx2013 { get; set; }
			/// <summary>
			/// These properties are not columns, so their values are lost when the data set is
			/// loaded again.
			/// </summary>
			public string Ex2013Username { get; set; }
			public string Ex2013Password { get; set; }

			public ITobitServer TobitServerOfThisSequence { get { return this.TobitServerRow; } }

			public IMigrationTask[] GetMigrationsTasks()
			{
				// The task's Deleted column, not its DataRowState, decides here: tasks with
				// Deleted set are left out.
				return Array.FindAll(this.GetMigrationTaskRows(), t => !t.Deleted);
			}

			/// <summary>
			/// Options and standard folder assignments are written first, the sequence refers to them.
			/// </summary>
			public void Save()
			{
				this.ChangeDate = DateTime.Now;
				// The options are written first and the collection second, and the sequence last,
				// so the rows it refers to are stored before it.
				this.MigrationOptionsRow.Save();
				this.SFACollectionRow.Save();
				Database.UpdateMigrationSequence(this);
			}

			public void Undo() { this.RejectChanges(); }

			/// <summary>
			/// Removes the sequence with its options, assignments, tasks and executions.
			/// </summary>
			public void DeleteComplete()
			{
				// The options and collection are read before the delete, because the values of a
				// row in Deleted state can no longer be read through its current version.
				MigrationDataSet dataSet = MigrationSequenceDataTableOfThisRow.MigrationDataSetOfThisTable;
				MigrationOptionsRow options = this.MigrationOptionsRow;
				SFACollectionRow sfaCollection = this.SFACollectionRow;
				// Each task's own options and collection go first. The tasks themselves are
				// deleted by the cascade when the sequence row is deleted.
				foreach (MigrationTaskRow task in this.GetMigrationTaskRows())
					task.DeleteOwnOptionsAndSfas();
				dataSet.DeleteAndWrite(this);
				// The sequence's options and collection are deleted after the sequence. The null
				// checks skip rows that are already missing.
				if (options != null)
					dataSet.DeleteAndWrite(options);
				if (sfaCollection != null)
					dataSet.DeleteAndWrite(sfaCollection);
			}
		}
		#endregion

		#region MigrationTask
		public partial class MigrationTaskDataTable
		{
			public MigrationDataSet MigrationDataSetOfThisTable { get { return (MigrationDataSet)this.DataSet; } }

			/// <summary>
			/// A new active task that uses the options and assignments of its sequence; not saved.
			/// </summary>
			public MigrationTaskRow CreateNewMigrationTaskRow(MigrationSequenceRow migrationSequenceRow)
			{
				MigrationTaskRow row = this.NewMigrationTaskRow();
				row.MigrationSequenceRow = migrationSequenceRow;
				// A new task shares its sequence's options and collection until
				// UnlinkOptionsFromSequence or UnlinkSfaCollFromSequence gives it copies of its
				// own.
				row.MigrationOptionsRow = migrationSequenceRow.MigrationOptionsRow;
				row.SFACollectionRow = migrationSequenceRow.SFACollectionRow;
				// Name and description start as empty strings, not as null.
				row.NameOfTask = string.Empty;
				row.Description = string.Empty;
				row.CreateDate = row.ChangeDate = DateTime.Now;
				this.AddMigrationTaskRow(row);
				return row;
			}
		}

		public partial class MigrationTaskRow : IMigrationTask
		{
			public MigrationTaskDataTable MigrationTaskDataTableOfThisRow { get { return (MigrationTaskDataTable)this.Table; } }
			private MigrationDataSet DataSetOfThisRow { get { return MigrationTaskDataTableOfThisRow.MigrationDataSetOfThisTable; } }

			public IMigrationSequence MigrationSequenceOfThisTask { get { return this.MigrationSequenceRow; } }
			public IMigrationOptions Options { get { return this.MigrationOptionsRow; } }

			public ITobitFolder TobitFolder
			{
				get { return this.IsTobitFolderIDNull() ? null : this.TobitFolderRow; }
				// Null clears the folder ID. Any other folder is linked through its ID.
				set { if (value == null) this.SetTobitFolderIDNull(); else this.TobitFolderID = value.ID; }
			}

			public IExchangeFolder ExchangeFolder
			{
				get { return this.IsExchangeFolderIDNull() ? null : this.ExchangeFolderRow; }
				set { if (value == null) this.SetExchangeFolderIDNull(); else this.ExchangeFolderID = value.ID; }
			}

			public int TotalFolderCount
			{
				// The + 1 counts the task's own top folder. For example, a top folder with 3 sub
				// folders that pass the options' empty-folder and system-archive filters gives 4,
				// and no folder gives 0.
				get { return this.TobitFolder == null ? 0 : this.TobitFolder.GetSubFolderCount(0, this.Options.CreateEmptyFolders, this.Options.MigrateSystemArchives) + 1; }
			}

			public int TotalItemCount { get { return this.TobitFolder == null ? 0 : this.TobitFolder.GetTotalItemCount(); } }

			public void LinkOptionsToSequence()
			{
				// The previous options are kept before the link changes, and are deleted only when
				// the task owned them. The sequence's options are never deleted here.
				MigrationOptionsRow own = this.MigrationOptionsRow;
				this.MigrationOptionsRow = this.MigrationSequenceRow.MigrationOptionsRow;
				if (own != null && !own.OwnerIsMigrationSequence)
					DataSetOfThisRow.DeleteAndWrite(own);
			}

			public void UnlinkOptionsFromSequence()
			{
				MigrationOptionsRow sequenceOptions = this.MigrationSequenceRow.MigrationOptionsRow;
				MigrationOptionsRow copy = DataSetOfThisRow.MigrationOptions.CreateNewMigrationOptions(false);
				foreach (DataColumn column in sequenceOptions.Table.Columns)
				{
					// Every column except ID and the owner flag is copied, so the copy keeps its
					// own negative ID and stays owned by the task. The dates are copied from the
					// sequence too.
					if (column.ColumnName != "ID" && column.ColumnName != "OwnerIsMigrationSequence")
						copy[column] = sequenceOptions[column];
				}
				this.MigrationOptionsRow = copy;
			}

			public void LinkSfaCollToSequence()
			{
				SFACollectionRow own = this.SFACollectionRow;
				this.SFACollectionRow = this.MigrationSequenceRow.SFACollectionRow;
				if (own != null && !own.OwnerIsMigrationSequence)
					DataSetOfThisRow.DeleteAndWrite(own);
			}

			/// <summary>
			/// The sequence's assignments are copied into a new collection owned by the task. It is
			/// written when the task is saved.
			/// </summary>
			public void UnlinkSfaCollFromSequence() { this.SFACollectionRow = this.MigrationSequenceRow.SFACollectionRow.CopyForTask(); }

			internal void DeleteOwnOptionsAndSfas()
			{
				// Only rows the task owns are deleted. Shared rows belong to the sequence and
				// stay.
				if (this.MigrationOptionsRow != null && !this.MigrationOptionsRow.OwnerIsMigrationSequence)
					DataSetOfThisRow.DeleteAndWrite(this.MigrationOptionsRow);
				if (this.SFACollectionRow != null && !this.SFACollectionRow.OwnerIsMigrationSequence)
					DataSetOfThisRow.DeleteAndWrite(this.SFACollectionRow);
			}

			/// <summary>
			/// A new execution of this task, written at once: migrated elements refer to it.
			/// </summary>
			public MigrationExecutionRow GetExecutionRow()
			{
				MigrationExecutionRow row = DataSetOfThisRow.MigrationExecution.NewMigrationExecutionRow();
				row.MigrationTaskRow = this;
				// The execution copies the task's folders, options, collection and sequence at
				// this moment, so later changes to the task do not change its links.
				if (!this.IsTobitFolderIDNull()) row.TobitFolderID = this.TobitFolderID;
				if (!this.IsExchangeFolderIDNull()) row.ExchangeFolderID = this.ExchangeFolderID;
				row.MigrationOptionsID = this.MigrationOptionsID;
				row.SFACollectionID = this.SFACollectionID;
				row.MigrationSequenceID = this.MigrationSequenceID;
				// The server is taken from the task's sequence, because the task row holds no
				// server ID of its own.
				row.TobitServerID = this.MigrationSequenceRow.TobitServerID;
				row.NameOfExecution = this.NameOfTask;
				row.CreateDate = row.ChangeDate = DateTime.Now;
				DataSetOfThisRow.MigrationExecution.AddMigrationExecutionRow(row);
				// The execution is written at once, so migrated elements can refer to its ID.
				row.Save();
				return row;
			}

			public IExchangeFolder PickExchangeFolder(IWin32Window owner) { return PickFolder(GroupwareType.Exchange, this.ExchangeFolder, DataSetOfThisRow, owner) as IExchangeFolder; }
			public ITobitFolder PickTobitFolder(IWin32Window owner) { return PickFolder(GroupwareType.Tobit, this.TobitFolder, DataSetOfThisRow, owner) as ITobitFolder; }

			public bool GetIsCorrectLicensed(string tobitFolderPath)
			{
				// When no path is given, the task's own Tobit folder path is used. With neither,
				// the licence check skips the folder test.
				if (tobitFolderPath == null && this.TobitFolder != null)
					tobitFolderPath = this.TobitFolder.TobitPath;
				return this.MigrationSequenceRow.TobitServerRow.GetIsCorrectLicensed(tobitFolderPath);
			}

			public bool GetIsTobit66OrLess() { return this.MigrationSequenceRow.TobitServerRow.GetIsTobit66OrLess(); }
			public License GetCurrentLicense() { return this.MigrationSequenceRow.TobitServerRow.GetLicense(); }

			/// <summary>
			/// The task's options and assignments are written with it: callers change them through
			/// the task and save only the task.
			/// </summary>
			public void Save()
			{
				this.ChangeDate = DateTime.Now;
				// Options and collection are written before the task, so its foreign keys refer to
				// stored rows.
				this.MigrationOptionsRow.Save();
				this.SFACollectionRow.Save();
				DataSetOfThisRow.MigrationDatabase.UpdateMigrationTask(this);
			}

			public void Undo()
			{
				// The task row and its options row are reverted in memory, and nothing is written.
				this.RejectChanges();
				if (this.MigrationOptionsRow != null)
					this.MigrationOptionsRow.RejectChanges();
			}

			public void DeleteComplete()
			{
				// The task's own options and collection are deleted before the task. Each delete
				// is written at once.
				this.DeleteOwnOptionsAndSfas();
				DataSetOfThisRow.DeleteAndWrite(this);
			}
		}
		#endregion

		#region MigrationExecution / MigratedElement
		public partial class MigrationExecutionDataTable
		{
			public MigrationDataSet MigrationDataSetOfThisTable { get { return (MigrationDataSet)this.DataSet; } }
		}

		public partial class MigrationExecutionRow : IMigrationExecution
		{
			public MigrationExecutionDataTable MigrationExecutionDataTableOfThisRow { get { return (MigrationExecutionDataTable)this.Table; } }
			private MigrationDataSet DataSetOfThisRow { get { return MigrationExecutionDataTableOfThisRow.MigrationDataSetOfThisTable; } }

			public MigrationOptionsRow Options { get { return this.MigrationOptionsRow; } }
			IMigrationOptions IMigrationExecution.Options { get { return this.MigrationOptionsRow; } }

			public long MigratedBytes
			{
				// The 64-bit count is kept in two 32-bit int columns. The low part is cast to uint
				// so a negative int is not sign-extended: 3,000,000,000 is stored as high 0 and
				// low -1,294,967,296, and reads back as 3,000,000,000.
				get { return ((long)this.InternalMigratedBytesHigh << 32) | (uint)this.InternalMigratedBytesLow; }
				set
				{
					this.InternalMigratedBytesHigh = (int)(value >> 32);
					// Unchecked keeps only the low 32 bits. For example, 5,000,000,000 gives high
					// 1 and low 705,032,704.
					this.InternalMigratedBytesLow = unchecked((int)value);
				}
			}

			public Dictionary<string, IStandardFolderAssignment> StandardFolderAssignmentDictionary
			{
				get
				{
					// The dictionary is built again on every access and uses the default
					// case-sensitive key comparison. When two assignments share a name, the later
					// one replaces the earlier.
					Dictionary<string, IStandardFolderAssignment> dictionary = new Dictionary<string, IStandardFolderAssignment>();
					if (this.SFACollectionRow != null)
					{
						foreach (StandardFolderAssignmentRow sfa in this.SFACollectionRow.GetStandardFolderAssignmentRows())
							dictionary[sfa.TobitArchiveName] = sfa;
					}
					return dictionary;
				}
			}

			public IStandardFolderAssignment GetStandardFolderAssignment(string tobitArchiveName)
			{
				IStandardFolderAssignment sfa;
				return this.StandardFolderAssignmentDictionary.TryGetValue(tobitArchiveName, out sfa) ? sfa : null;
			}

			/// <summary>
			/// A new element of this execution in the table, not yet saved (MigratedElement.SaveAll).
			/// </summary>
			public IMigratedElement CreateMigratedElement(string tobitElementId, string subject, ITobitFolder tobitFolder, IExchangeFolder exchangeFolder)
			{
				MigratedElementRow row = DataSetOfThisRow.MigratedElement.NewMigratedElementRow();
				row.MigrationExecutionRow = this;
				if (tobitFolder != null) row.TobitFolderID = tobitFolder.ID;
				if (exchangeFolder != null) row.ExchangeFolderID = exchangeFolder.ID;
				row.TobitElementID = tobitElementId;
				row.Subject = subject;
				// A new element starts as NotSet. Only a null column reads as Unkown.
				row.MigrationSuccessState = MigrationSuccessStateEnum.NotSet;
				row.CreateDate = DateTime.Now;
				// The element is added to the table but not written. SaveAll or the element's Save
				// writes it.
				DataSetOfThisRow.MigratedElement.AddMigratedElementRow(row);
				return row;
			}

			public bool GetIsCorrectLicensed(string tobitFolderPath) { return this.TobitServerRow.GetIsCorrectLicensed(tobitFolderPath); }
			public bool GetIsTobit66OrLess() { return this.TobitServerRow.GetIsTobit66OrLess(); }

			public IExchangeFolder PickExchangeFolder(IWin32Window owner) { return PickFolder(GroupwareType.Exchange, this.IsExchangeFolderIDNull() ? null : this.ExchangeFolderRow, DataSetOfThisRow, owner) as IExchangeFolder; }
			public ITobitFolder PickTobitFolder(IWin32Window owner) { return PickFolder(GroupwareType.Tobit, this.IsTobitFolderIDNull() ? null : this.TobitFolderRow, DataSetOfThisRow, owner) as ITobitFolder; }

			public void Save()
			{
				this.ChangeDate = DateTime.Now;
				DataSetOfThisRow.MigrationDatabase.UpdateMigrationExecution(this);
			}

			public void Undo() { this.RejectChanges(); }

			public void DeleteComplete() { DataSetOfThisRow.DeleteAndWrite(this); }
		}

		public partial class MigratedElementDataTable
		{
			/// <summary>
			/// All pending MigratedElement rows are written in one call, whichever execution they
			/// belong to.
			/// </summary>
			public void SaveAll() { ((MigrationDataSet)this.DataSet).MigrationDatabase.UpdateMigratedElement(); }
		}

		public partial class MigratedElementRow : IMigratedElement
		{
			private MigrationDataSet DataSetOfThisRow { get { return (MigrationDataSet)this.Table.DataSet; } }

			public string ErrorText { get { return this.InternalErrorText; } set { this.InternalErrorText = value; } }

			public MigrationSuccessStateEnum MigrationSuccessState
			{
				// A null column reads as Unkown. The setter stores the enum as its int value.
				get { return this.IsInternalMigrationSuccessStateNull() ? MigrationSuccessStateEnum.Unkown : (MigrationSuccessStateEnum)this.InternalMigrationSuccessState; }
				set { this.InternalMigrationSuccessState = (int)value; }
			}

			public DvItemTypes ElementTypeTobit
			{
				get { return (DvItemTypes)this.InternalElementType; }
				set { this.InternalElementType = (int)value; }
			}

			public IMigrationExecution MigratedExecution { get { return this.MigrationExecutionRow; } }
			public ITobitFolder TobitFolder { get { return this.IsTobitFolderIDNull() ? null : this.TobitFolderRow; } }

			public void AddPartialError(string errorText)
			{
				// Each partial error adds one to the counter and appends its text on a new line.
				// Errors "a" and then "b" give the count 2 and the text "a", a line break and "b".
				this.PartialErrorCounter = this.PartialErrorCounter + 1;
				this.ErrorText = string.IsNullOrEmpty(this.ErrorText) ? errorText : this.ErrorText + Environment.NewLine + errorText;
			}

			/// <summary>
			/// Only this element is written. It does not stamp any ChangeDate.
			/// </summary>
			public void Save() { DataSetOfThisRow.MigrationDatabase.UpdateMigratedElement(this); }

			public void Undo() { this.RejectChanges(); }

			public void DeleteComplete() { DataSetOfThisRow.DeleteAndWrite(this); }
		}
		#endregion
	}
}

namespace Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSetHelperTableAdapters
{
	// Form_Main imports this namespace; no helper data set exists.
	internal static class NamespaceAnchor { }
}
