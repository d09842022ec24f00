/*
 * Shows groupware folders from a MigrationDataSet as a WinForms tree: either the current Tobit
 * server's folder tree (also used for migrated folders) or one top-level node per Exchange store
 * that is online or cached. The main constructor builds the root nodes and loads two levels below
 * them through UpdateGroupwareFolder, which creates any missing node through AddGroupwareFolder
 * and keys every node by folder identifier in a dictionary. Deeper levels are loaded later, when
 * the folder table reports a finished inventory or a committed row, or when a Tobit folder node is
 * selected. After each load the nodes are sorted by text through NodeSorter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components;
using Pelranix.Applications.Tobit2Exchange.Database.Properties;
using System.Drawing;

namespace Pelranix.Applications.Tobit2Exchange.Database.Controls
	{
	public class TreeViewGroupwareFolders : TreeViewEx
		{
		#region class TreeViewGroupwareFolderEventArgs
		/// <summary>
		/// Carries the folder whose node was selected to SelectedGroupwareFolderChanged handlers.
		/// </summary>
		public class TreeViewGroupwareFolderEventArgs : EventArgs
			{
			private IGroupwareFolder m_Row;
			public IGroupwareFolder SelectedRow
				{
				get { return m_Row; }
				}

			public TreeViewGroupwareFolderEventArgs(IGroupwareFolder row)
				{
				m_Row = row;
				}
			}
		#endregion

		private GroupwareType m_GroupwareType;
		private MigrationDataSet m_MigrationDataSet;
		/// <summary>
		/// Every node created here is keyed by its folder's identifier; node creation, refreshing,
		/// expanding and the SelectedGroupwareFolder setter all find nodes through this map.
		/// </summary>
		private System.Collections.Generic.Dictionary<GroupwareIdentifier, TreeNode> m_DictFolderNodes;
		private ImageList m_ImageList;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Folders whose subfolders have been read; selection uses it to load a folder's children
		/// only the first time.
		/// </summary>
		private List<IGroupwareFolder> m_UpdatedGroupwareFolders;

		public event EventHandler<TreeViewGroupwareFolderEventArgs> SelectedGroupwareFolderChanged;

		/// <summary>
		/// Reads the Tag of the selected node, so the result is null with no selection or when the
		/// tag is not a folder. Setting a folder that has no node yet leaves the selection
		/// unchanged.
		/// </summary>
		public IGroupwareFolder SelectedGroupwareFolder
			{
			get 
				{
				if (this.SelectedNode == null)
					return null;
				return this.SelectedNode.Tag as IGroupwareFolder;
				}

			set 
				{
				if (m_DictFolderNodes.ContainsKey (value.Identifier))
					{
					TreeNode folderNode = m_DictFolderNodes [value.Identifier];
					if (folderNode != null)
						{
						this.SelectedNode = folderNode;
						folderNode.EnsureVisible();
						}
					}
				}
			}

		/// <summary>
		/// Sets up only the look and the sorter; the node dictionary is created only by the
		/// four-argument constructor, which the folder lookups need.
		/// </summary>
		public TreeViewGroupwareFolders ()
			{
			InitializeComponent ();
			m_UpdatedGroupwareFolders = new List<IGroupwareFolder>();
			this.HideSelection = false;
			this.FullRowSelect = true;
			this.TreeViewNodeSorter = new NodeSorter();
			this.ImageList = m_ImageList;
			}

		/// <summary>
		/// The chained constructor runs before this check, so a null row still builds the tree from
		/// the server's root folder before the exception is thrown.
		/// </summary>
		public TreeViewGroupwareFolders(MigrationDataSet migrationDataSet, MigrationDataSet.ExchangeFolderRow selectedFolder)
			: this (migrationDataSet, GroupwareType.Exchange, selectedFolder)
			{
			if (selectedFolder == null)
				throw new ArgumentNullException ("selectedFolder", "darf nicht null sein");
			}

		public TreeViewGroupwareFolders(MigrationDataSet migrationDataSet, MigrationDataSet.TobitFolderRow selectedFolder)
			: this (migrationDataSet, GroupwareType.Tobit, selectedFolder)
			{
			if (selectedFolder == null)
				throw new ArgumentNullException ("selectedFolder", "darf nicht null sein");
			}

		public TreeViewGroupwareFolders(MigrationDataSet migrationDataSet, GroupwareType groupwareType)
			: this (migrationDataSet, groupwareType, null)
			{
			}

		public TreeViewGroupwareFolders(MigrationDataSet migrationDataSet, GroupwareType groupwareType, IGroupwareFolder selectedFolder)
			: this()
			{
			// A null folder falls back to the root folder of the current server or store; the
			// migrated-folders tree is the Tobit tree.
			if (selectedFolder == null)
				{
				if (groupwareType == GroupwareType.Tobit || groupwareType == GroupwareType.MigratedFolders)
					selectedFolder = migrationDataSet.TobitServer.CurrentTobitServerRow.RootFolderRow;
				else if (groupwareType == GroupwareType.Exchange)
					selectedFolder = migrationDataSet.ExchangeStore.CurrentStore.RootFolderRow;
				else
					throw new ArgumentNullException("selectedFolder", "darf nicht null sein");
				}

			if (migrationDataSet == null)
				throw new ArgumentNullException ("migrationDataSet", "darf nicht null sein");

			m_GroupwareType = groupwareType;
			m_MigrationDataSet = migrationDataSet;

			m_DictFolderNodes = new Dictionary<GroupwareIdentifier, TreeNode>();

			this.AfterSelect += new TreeViewEventHandler (TreeViewGroupwareFolders_AfterSelect);


			// Both handlers are attached to the table that holds the selected folder, so later
			// inventories and commits in that table refresh the tree.
			selectedFolder.GroupwareFolderTableOfThisRow.GroupwareFolderInventoryFinished += new EventHandler<GroupwareFolderEventArgs> (GroupwareFolderTableOfThisRow_GroupwareFolderInventoryFinished);
			selectedFolder.GroupwareFolderTableOfThisRow.GroupwareFolderRowChanged += new EventHandler<GroupwareFolderEventArgs>(GroupwareFolderTableOfThisRow_GroupwareFolderRowChanged);

			switch (groupwareType)
				{
				case GroupwareType.MigratedFolders:
				case GroupwareType.Tobit:
					{
					IGroupwareFolder rootTobitFolder;
					rootTobitFolder = m_MigrationDataSet.TobitServer.CurrentTobitServerRow.RootFolderRow;

					// The root node shows the server name and the licence state text, for example
					// "Server - " followed by the valid or invalid licence string.
					TreeNode rootNode = new TreeNode (
						m_MigrationDataSet.TobitServer.CurrentTobitServerRow.Servername + " - " +
						(m_MigrationDataSet.TobitServer.CurrentTobitServerRow.GetIsCorrectLicensed (null) ? TreeViewGroupwareFolder.LicenseIsValid : TreeViewGroupwareFolder.LicenseIsInvalid));
					rootNode.Tag = rootTobitFolder;
					this.Nodes.Add (rootNode);
					rootNode.Expand();
					rootNode.ImageIndex = 0;
					rootNode.SelectedImageIndex = 0;

					// The root is registered before loading so UpdateGroupwareFolder finds its
					// node instead of creating one; level 2 loads the root's children and
					// grandchildren, the grandchildren getting nodes without their own subfolders
					// being read.
					m_DictFolderNodes.Add (rootTobitFolder.Identifier, rootNode);
					UpdateGroupwareFolder (rootTobitFolder, 2);

					break;
					}
				case GroupwareType.Exchange:
					{
					// Stores without a root row, or in any mode other than online or cached, get
					// no node.
					foreach (MigrationDataSet.ExchangeStoreRow store in m_MigrationDataSet.ExchangeStore)
						{
						if (store.RootFolderRow != null)
							{
							if (store.OnlineMode == Pelranix.Components.MapiInterface.ExchangeStoreOnlineMode.Online ||
								store.OnlineMode == Pelranix.Components.MapiInterface.ExchangeStoreOnlineMode.Cached)
								{
								TreeNode newNode = new TreeNode (store.RootFolderRow.DisplayName);
								newNode.Tag = store.RootFolderRow;
								newNode.ImageIndex = 0;
								newNode.SelectedImageIndex = 0;
								this.Nodes.Add (newNode);

								m_DictFolderNodes.Add (store.RootFolderRow.Identifier, newNode);

								UpdateGroupwareFolder(store.RootFolderRow, 2);
								}
							}
						}
					break;
					}
				}

			// The selected folder is selected and scrolled into view but not expanded; if it lies
			// deeper than the loaded levels it has no node and nothing happens.
			this.Sort();
			if (selectedFolder != null)
				ExpandFolder (selectedFolder, false, true);
			}


		/// <summary>
		/// Reloads the inventoried folder and two levels below it.
		/// </summary>
		private void GroupwareFolderTableOfThisRow_GroupwareFolderInventoryFinished(object sender, GroupwareFolderEventArgs e)
			{
			UpdateGroupwareFolder (e.GroupwareFolder, 2);
			this.Sort();
			}

		/// <summary>
		/// Only committed changes made outside a subfolder inventory and outside a row update
		/// refresh the folder and its direct children.
		/// </summary>
		private void GroupwareFolderTableOfThisRow_GroupwareFolderRowChanged(object sender, GroupwareFolderEventArgs e)
			{
			if (!e.GroupwareFolder.GroupwareFolderTableOfThisRow.IsInInventorySubFolders && e.Action == System.Data.DataRowAction.Commit &&
				!e.GroupwareFolder.RowIsInUpdate)
				{
				UpdateGroupwareFolder (e.GroupwareFolder, 1);
				this.Sort();
				}
			}

		protected void OnSelectedGroupwareFolderChanged (IGroupwareFolder groupwareFolderRow)
			{
			if (SelectedGroupwareFolderChanged != null)
				SelectedGroupwareFolderChanged(this, new TreeViewGroupwareFolderEventArgs (groupwareFolderRow));
			}

		/// <summary>
		/// Guards against re-entry, since restoring SelectedNode inside the handler raises
		/// AfterSelect again.
		/// </summary>
		private bool m_InTreeViewTobitFolders_AfterSelect = false;
		private void TreeViewGroupwareFolders_AfterSelect(object sender, TreeViewEventArgs e)
			{
			if (!m_InTreeViewTobitFolders_AfterSelect)
				{
				// Loading nodes and sorting can move the selection and scroll position, so both
				// are saved here and restored afterwards. Only nodes whose tag is exactly a
				// TobitFolderRow are handled, so the change event is raised only for Tobit
				// folders.
				TreeNode oldTop = this.TopNode;
				TreeNode oldSelected = this.SelectedNode;
				m_InTreeViewTobitFolders_AfterSelect = true;
				if (this.SelectedNode.Tag != null && this.SelectedNode.Tag.GetType() == typeof (MigrationDataSet.TobitFolderRow))
					{
					IGroupwareFolder folderRow = this.SelectedNode.Tag as IGroupwareFolder;
					if (!m_UpdatedGroupwareFolders.Contains (folderRow))
						{
						UpdateGroupwareFolder (folderRow, 1);
						Sort();
						}
					this.SelectedNode = oldSelected;
					this.TopNode = oldTop;
					OnSelectedGroupwareFolderChanged (folderRow);
					}
				m_InTreeViewTobitFolders_AfterSelect = false;
				}
			}

		/// <summary>
		/// Gets or creates the folder's node, refreshes its text, then recurses with one level
		/// less; with 0 only the node itself is updated. Example: level 1 updates the folder and
		/// gives each child a node with level 0.
		/// </summary>
		private System.Windows.Forms.TreeNode UpdateGroupwareFolder(IGroupwareFolder folder, int subLevels)
			{
			TreeNode node = null;
			if (m_DictFolderNodes.ContainsKey (folder.Identifier))
				node = m_DictFolderNodes [folder.Identifier];
			else
				node = AddGroupwareFolder(folder);
			if (node != null)
				{
				// Root nodes keep the text given where their node was created (server name and
				// licence state, or the store's name).
				if (!folder.IsRoot)
					node.Text = GetNodeText (folder);
				// A folder counts as read only once its subfolders were read.
				if (subLevels > 0)
					m_UpdatedGroupwareFolders.Add (folder);
				}
			if (folder != null && subLevels > 0)
				{
				IGroupwareFolder[] subFolders = folder.GetSubFolders();
				foreach (IGroupwareFolder subFolder in subFolders)
					{
					// A subfolder reporting the parent's own database folder ID is skipped so the
					// recursion does not revisit the same folder.
					if (subFolder.DatabaseFolderID != folder.DatabaseFolderID)
						UpdateGroupwareFolder (subFolder, subLevels -1);
					}
				}

			// Pumps the message queue so the window stays responsive during long loads; other
			// events can therefore run in the middle of an update.
			System.Windows.Forms.Application.DoEvents();

			return node;
			}

		/// <summary>
		/// Creates the node for a folder, first creating nodes for any ancestors that lack one, so
		/// the chain up to a known node is built top-down. A folder without a parent gets no node
		/// and null is returned.
		/// </summary>
		private TreeNode AddGroupwareFolder(IGroupwareFolder folder)
			{
			IGroupwareFolder parent = folder.FolderParent;
			if (parent == null)
				return null;

			TreeNodeCollection newParentNodes = null;
			// An Exchange parent whose identifier has StoreID 1 and EntryID 1 puts the new node at
			// the top level of the tree.
			if (parent.GroupwareType == GroupwareType.Exchange && parent.Identifier.StoreID == 1 && parent.Identifier.EntryID == 1)
				{
				newParentNodes = this.Nodes;
				}
			else
				{
				if (m_DictFolderNodes.ContainsKey(parent.Identifier))
					newParentNodes = m_DictFolderNodes[parent.Identifier].Nodes;
				else
					newParentNodes = AddGroupwareFolder(parent).Nodes;
				}

			TreeNode newNode = new TreeNode(folder.IsRoot ? folder.DisplayName : GetNodeText(folder));
			newNode.Tag = folder;

			newNode.ImageIndex = 0;

			newParentNodes.Add(newNode);

			// When the identifier is already mapped the new node stays in the tree, but the map
			// keeps the earlier node and the case is traced.
			if (!m_DictFolderNodes.ContainsKey (folder.Identifier))
				m_DictFolderNodes.Add (folder.Identifier, newNode);
			else
				{
				Diagnostics.TraceX.WriteLine(Diagnostics.Level.Verbose, "TreeViewGroupwareFolders", "Es wird versucht, einen Folder dem m_DictFolderNodes Dictionary hinzuzufügen, der dort drin schon enthalten ist.",
					"GroupwareType: " + folder.GroupwareType + ", DisplayName: " + folder.DisplayName + ", Path: " + folder.Path + ", Identifier: " + folder.Identifier.ToString());
				}
			return newNode;
			}

		/// <summary>
		/// Builds "name (subfolder count) (item count)", e.g. a folder with 3 subfolders and 120
		/// items gives "Inbox (3) (120)".
		/// </summary>
		private string GetNodeText (IGroupwareFolder folder)
			{
			StringBuilder str = new StringBuilder (folder.DisplayName);
			str.Append (" (");
			str.Append (folder.GroupwareSubFolderCount.ToString());
			str.Append (") (");
			str.Append (folder.GroupwareItemCount.ToString());
			str.Append (")");
			return str.ToString();
			}

		/// <summary>
		/// Expands the current Tobit server's user root folder without selecting it.
		/// </summary>
		public void ExpandUserFolder()
			{
			ExpandFolder (m_MigrationDataSet.TobitServer.CurrentTobitServerRow.UserRootFolderRow, true, false);
			}

		/// <summary>
		/// Does nothing for null or for folders without a node; EnsureVisible expands the ancestors
		/// and scrolls the node into view.
		/// </summary>
		public void ExpandFolder(IGroupwareFolder folder, bool expandSubFolder, bool selectFolder)
			{
			if (folder != null && m_DictFolderNodes.ContainsKey(folder.Identifier))
				{
				TreeNode tn = m_DictFolderNodes[folder.Identifier];
				tn.EnsureVisible();
				if (expandSubFolder && tn != null)
					tn.Expand();
				if (selectFolder)
					this.SelectedNode = tn;
				}
			}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewGroupwareFolders));
			this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_ImageList
			// 
			this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
			this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ImageList.Images.SetKeyName(0, "FolderWithDoc.png");
			// 
			// TreeViewGroupwareFolders
			// 
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Orders nodes by their text with culture-sensitive string.Compare; a null node sorts
		/// before any other.
		/// </summary>
		internal class NodeSorter : System.Collections.IComparer, System.Collections.Generic.IComparer<TreeNode>
			{
			public NodeSorter()
				{
				}

			#region IComparer Members

			public int Compare (TreeNode x, TreeNode y)
				{
				if (x == null && y == null)
					return 0;
				if (x == null)
					return -1;
				if (y == null)
					return 1;

				return string.Compare (x.Text, y.Text);
				}
			#endregion

			#region IComparer Members

			/// <summary>
			/// The TreeView sorter calls this untyped overload; arguments that are not TreeNodes
			/// are compared as null.
			/// </summary>
			public int Compare (object x, object y)
				{
				return this.Compare (x as TreeNode, y as TreeNode);
				}

			#endregion
			}
		}
	}
