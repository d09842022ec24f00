/*
 * Builds a three-level tree of the dataset's current Tobit server, its sequences and their tasks,
 * matching nodes to rows by the row object kept in each node's Tag. The constructor fills the tree
 * once through SyncSequence and SyncTask and then hooks both methods to the RowChanged events of
 * the sequence and task tables, while RowDeleting removes the node. Each sync call adds, moves,
 * renames or removes a single node, so calling it again for the same row only updates that node.
 * Without a current server there is no root, and no sequence or task node is ever added.
 * AfterSelect turns the selected node's row into one of three typed events.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.Database.Properties;
using Pelranix.Components;

namespace Pelranix.Applications.Tobit2Exchange.Database.Controls
{
	/// <summary>
	/// The definitions tree: the current Tobit server, its sequences and their tasks (deleted ones
	/// left out; inactive tasks grey). Each node's Tag is its row; selecting a node raises the
	/// event of its kind. The tree follows added, changed and deleted sequence and task rows.
	/// </summary>
	public class TreeViewMigrationSequenceTask : TreeViewEx
	{
		public class TreeViewRootEventArgs : EventArgs
		{
			public TreeViewRootEventArgs(MigrationDataSet.TobitServerRow row) { SelectedRow = row; }
			public MigrationDataSet.TobitServerRow SelectedRow { get; private set; }
		}

		public class TreeViewMigrationSequenceEventArgs : EventArgs
		{
			public TreeViewMigrationSequenceEventArgs(MigrationDataSet.MigrationSequenceRow row) { SelectedRow = row; }
			public MigrationDataSet.MigrationSequenceRow SelectedRow { get; private set; }
		}

		public class TreeViewMigrationTaskEventArgs : EventArgs
		{
			public TreeViewMigrationTaskEventArgs(MigrationDataSet.MigrationTaskRow row) { SelectedRow = row; }
			public MigrationDataSet.MigrationTaskRow SelectedRow { get; private set; }
		}

		public event EventHandler<TreeViewRootEventArgs> SelectedRootChanged;
		public event EventHandler<TreeViewMigrationSequenceEventArgs> SelectedMigrationSequenceChanged;
		public event EventHandler<TreeViewMigrationTaskEventArgs> SelectedMigrationTaskChanged;

		private MigrationDataSet m_MigrationDataSet;
		/// <summary>
		/// Null when the dataset has no current Tobit server; the sync methods then add nothing.
		/// </summary>
		private TreeNode m_RootNode;

		public TreeViewMigrationSequenceTask(MigrationDataSet migrationDataSet)
		{
			if (migrationDataSet == null)
				throw new ArgumentNullException("migrationDataSet", "darf nicht null sein");
			m_MigrationDataSet = migrationDataSet;
			// Keeps the selection visible while the tree does not have the focus.
			HideSelection = false;
			FullRowSelect = true;

			MigrationDataSet.TobitServerRow server = migrationDataSet.TobitServer.CurrentTobitServerRow;
			// Mono's Expand creates the handle at once; within an update it waits, so the scroll bars
			// are laid out first when the docked tree is shown, not at the default size.
			BeginUpdate();
			if (server != null)
			{
				m_RootNode = new TreeNode();
				m_RootNode.Tag = server;
				Nodes.Add(m_RootNode);
				UpdateTobitServerRootNodeText();
				// Each sequence's node is created before its tasks are synced, because SyncTask
				// finds the parent node by the sequence row.
				foreach (MigrationDataSet.MigrationSequenceRow sequence in server.GetMigrationSequenceRows())
				{
					SyncSequence(sequence);
					foreach (MigrationDataSet.MigrationTaskRow task in sequence.GetMigrationTaskRows())
						SyncTask(task);
				}
				m_RootNode.Expand();
			}
			EndUpdate();
			// RowChanged is also raised after a row is deleted, with the row already in state
			// Deleted; both sync methods return early for such rows.
			migrationDataSet.MigrationSequence.RowChanged += delegate(object sender, DataRowChangeEventArgs e) { SyncSequence((MigrationDataSet.MigrationSequenceRow)e.Row); };
			// RowDeleting is raised while the row is still intact, so its node can still be found
			// by reference and is removed together with its children.
			migrationDataSet.MigrationSequence.RowDeleting += delegate(object sender, DataRowChangeEventArgs e) { RemoveNode(e.Row); };
			migrationDataSet.MigrationTask.RowChanged += delegate(object sender, DataRowChangeEventArgs e) { SyncTask((MigrationDataSet.MigrationTaskRow)e.Row); };
			migrationDataSet.MigrationTask.RowDeleting += delegate(object sender, DataRowChangeEventArgs e) { RemoveNode(e.Row); };
			AfterSelect += TreeViewMigrationSequenceTask_AfterSelect;
		}

		/// <summary>
		/// Shows the server name and whether it is correctly licensed (e.g. after a licence was
		/// installed).
		/// </summary>
		public void UpdateTobitServerRootNodeText()
		{
			// Without a current server there is no root node to label.
			if (m_RootNode == null) return;
			MigrationDataSet.TobitServerRow server = (MigrationDataSet.TobitServerRow)m_RootNode.Tag;
			m_RootNode.Text = server.Servername + " - " + (server.GetIsCorrectLicensed(null) ? TreeViewGroupwareFolder.LicenseIsValid : TreeViewGroupwareFolder.LicenseIsInvalid);
		}

		public void SelectMigrationSequence(MigrationDataSet.MigrationSequenceRow row)
		{
			TreeNode node = FindNode(row);
			// A row without a node leaves the selection unchanged; setting SelectedNode raises
			// AfterSelect when the node changes, and with it the matching event.
			if (node != null) SelectedNode = node;
		}

		public void SelectMigrationTask(MigrationDataSet.MigrationTaskRow row)
		{
			TreeNode node = FindNode(row);
			if (node != null) SelectedNode = node;
		}

		private void TreeViewMigrationSequenceTask_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Tags of any other type raise no event.
			object tag = e.Node == null ? null : e.Node.Tag;
			if (tag is MigrationDataSet.TobitServerRow)
			{
				if (SelectedRootChanged != null) SelectedRootChanged(this, new TreeViewRootEventArgs((MigrationDataSet.TobitServerRow)tag));
			}
			else if (tag is MigrationDataSet.MigrationSequenceRow)
			{
				if (SelectedMigrationSequenceChanged != null) SelectedMigrationSequenceChanged(this, new TreeViewMigrationSequenceEventArgs((MigrationDataSet.MigrationSequenceRow)tag));
			}
			else if (tag is MigrationDataSet.MigrationTaskRow)
			{
				if (SelectedMigrationTaskChanged != null) SelectedMigrationTaskChanged(this, new TreeViewMigrationTaskEventArgs((MigrationDataSet.MigrationTaskRow)tag));
			}
		}

		/// <summary>
		/// Depth-first search from Nodes or from the given collection, comparing Tag by reference;
		/// returns the first match, or null.
		/// </summary>
		private TreeNode FindNode(object row, TreeNodeCollection nodes = null)
		{
			if (row == null) return null;
			foreach (TreeNode node in nodes ?? Nodes)
			{
				if (node.Tag == row) return node;
				TreeNode found = FindNode(row, node.Nodes);
				if (found != null) return found;
			}
			return null;
		}

		private void RemoveNode(object row)
		{
			TreeNode node = FindNode(row);
			if (node != null) node.Remove();
		}

		/// <summary>
		/// Puts the sequence's node under the root (or removes it when the sequence is deleted or
		/// belongs to another server) and refreshes its text.
		/// </summary>
		private void SyncSequence(MigrationDataSet.MigrationSequenceRow sequence)
		{
			if (m_RootNode == null || sequence.RowState == DataRowState.Deleted || sequence.RowState == DataRowState.Detached) return;
			TreeNode node = FindNode(sequence);
			// The node is also removed when the sequence's Deleted flag is set, when it has no
			// server, or when its server is not the root's row.
			if (sequence.Deleted || sequence.IsTobitServerIDNull() || sequence.TobitServerRow != m_RootNode.Tag)
			{
				if (node != null) node.Remove();
				return;
			}
			if (node == null)
			{
				node = new TreeNode();
				node.Tag = sequence;
				m_RootNode.Nodes.Add(node);
				m_RootNode.Expand();
			}
			node.Text = sequence.IsNameOfSequenceNull() ? "" : sequence.NameOfSequence;
		}

		private void SyncTask(MigrationDataSet.MigrationTaskRow task)
		{
			if (task.RowState == DataRowState.Deleted || task.RowState == DataRowState.Detached) return;
			TreeNode node = FindNode(task);
			// The parent is the sequence's node. With no sequence ID, or with no node for that
			// sequence, the task is not shown.
			TreeNode parent = task.IsMigrationSequenceIDNull() ? null : FindNode(task.MigrationSequenceRow);
			if (task.Deleted || parent == null)
			{
				if (node != null) node.Remove();
				return;
			}
			// A task moved to another sequence keeps its node: the node is taken out here and
			// added again below, because after Remove its Parent is null and so differs from the
			// new parent.
			if (node != null && node.Parent != parent) node.Remove();
			if (node == null || node.Parent != parent)
			{
				node = node ?? new TreeNode();
				node.Tag = task;
				parent.Nodes.Add(node);
				parent.Expand();
			}
			node.Text = task.IsNameOfTaskNull() ? "" : task.NameOfTask;
			// Inactive tasks are drawn in grey text.
			node.ForeColor = task.Active ? SystemColors.WindowText : SystemColors.GrayText;
		}
	}
}
