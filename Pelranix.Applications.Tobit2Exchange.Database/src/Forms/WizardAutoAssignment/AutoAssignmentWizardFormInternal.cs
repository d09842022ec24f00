/*
 * Builds one mapping per Tobit user of the sequence's server and shows them in a two-column list
 * whose items carry their mapping in Tag. Bearbeiten or a double-click opens
 * EditMappingFormInternal on the selected mapping, together with the global address list if MAPI
 * was connected, and rewrites the target column after OK. When the dialog closes with OK, each
 * assigned mapping gets a store added to the dataset's Exchange store table. If that store has a
 * root folder and the user's folder is a Tobit folder, the mapping also gets a saved task in the
 * sequence. Users that fail are listed together in one message afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardAutoAssignment
{
	/// <summary>
	/// Lists the Tobit users of the sequence's server with their targets (Exchange mailbox, PST
	/// file or none); a double-click edits a target. OK creates one task per assigned user in the
	/// sequence, from the user's archive to the root of the target store.
	/// </summary>
	internal class AutoAssignmentWizardFormInternal : Office2007Form
	{
		private MigrationDataSet.MigrationSequenceRow m_Sequence;
		/// <summary>
		/// Kept in the same order as the list items; the closing handler walks this list, not the
		/// list view.
		/// </summary>
		private List<TobitMapiMapping> m_Mappings = new List<TobitMapiMapping>();
		/// <summary>
		/// Stays null when MAPI is not connected or when reading the list failed.
		/// </summary>
		private IAddressEntryCollection m_GlobalAddressList;
		private ListView m_LvMappings;

		public AutoAssignmentWizardFormInternal(MigrationDataSet.MigrationSequenceRow sequence)
		{
			m_Sequence = sequence;
			DialogLayout.Setup(this, "Automatische Zuordnung der Tobit Benutzer: " + sequence.NameOfSequence, 12);
			m_LvMappings = new ListView();
			m_LvMappings.View = View.Details;
			m_LvMappings.FullRowSelect = true;
			m_LvMappings.MultiSelect = false;
			m_LvMappings.HideSelection = false;
			m_LvMappings.Columns.Add("Tobit Benutzer", 230);
			m_LvMappings.Columns.Add("Ziel", 200);
			// Fills the client area except a 12-px margin and the bottom strip of buttons; with 12
			// rows the client height is 404, so the list is 344 px high.
			m_LvMappings.SetBounds(12, 12, ClientSize.Width - 24, ClientSize.Height - 60);
			m_LvMappings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_LvMappings.DoubleClick += delegate { EditSelectedMapping(); };
			Controls.Add(m_LvMappings);
			DialogLayout.AddButton(this, "Bearbeiten", DialogResult.None, 3).Click += delegate { EditSelectedMapping(); };
			// The OK button keeps DialogResult.OK and only gets a different label.
			ButtonX create = DialogLayout.AddOkCancel(this);
			create.Text = "Anlegen";

			try
			{
				// A failure here is only traced; the dialog still opens, and the mapping editor
				// then gets no address list.
				if (ExchangeStoreTable.ConnectedToMapi) m_GlobalAddressList = ExchangeStoreTable.MapiApplication.GlobalAddressList;
			}
			catch (Exception ex)
			{
				Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Warning, "AutoAssignment", "Globale Adressliste nicht lesbar", ex.Message);
			}
			// As in the licence request: the server's users, read from the server on a new database.
			foreach (GroupwareUserAccount user in sequence.TobitServerRow.ReadTobitUsers(this))
			{
				TobitMapiMapping mapping = new TobitMapiMapping(user);
				m_Mappings.Add(mapping);
				// The target column stays empty until the mapping is edited.
				m_LvMappings.Items.Add(new ListViewItem(new string[] { user.ToString(), "" })).Tag = mapping;
			}
			FormClosing += AutoAssignmentWizardFormInternal_FormClosing;
		}

		private MigrationDataSet.ExchangeStoreDataTable ExchangeStoreTable
		{
			get { return m_Sequence.MigrationSequenceDataTableOfThisRow.MigrationDataSetOfThisTable.ExchangeStore; }
		}

		private void EditSelectedMapping()
		{
			// Nothing happens unless exactly one item is selected.
			if (m_LvMappings.SelectedItems.Count != 1) return;
			ListViewItem item = m_LvMappings.SelectedItems[0];
			TobitMapiMapping mapping = (TobitMapiMapping)item.Tag;
			if (new EditMappingFormInternal(mapping, m_GlobalAddressList).ShowDialog(this) == DialogResult.OK)
			{
				// Exchange targets show "name <smtp>", PST targets show the file name, and any
				// other target an empty cell.
				item.SubItems[1].Text = mapping.TargetType == TobitMapiMapping.TargetTypeEnum.ExchangeUser ? mapping.MapiUser.FullName + " <" + mapping.MapiUser.SmtpAddress + ">"
					: mapping.TargetType == TobitMapiMapping.TargetTypeEnum.PstFile ? mapping.MapiPstFileName : "";
			}
		}

		private void AutoAssignmentWizardFormInternal_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel and any other result create nothing.
			if (DialogResult != DialogResult.OK) return;
			List<string> failed = new List<string>();
			foreach (TobitMapiMapping mapping in m_Mappings)
			{
				if (mapping.TargetType == TobitMapiMapping.TargetTypeEnum.Unassigned) continue;
				// A PST store is named after its file, e.g. archiv.pst gets the display name
				// archiv. An Exchange mailbox gets the sequence's Ex2013 user name and password
				// only when IsEx2013 is set, and empty strings otherwise.
				AddMapiMailboxStoreResult result = mapping.TargetType == TobitMapiMapping.TargetTypeEnum.PstFile
					? ExchangeStoreTable.AddPstStore(mapping.MapiPstFileName, Path.GetFileNameWithoutExtension(mapping.MapiPstFileName))
					: ExchangeStoreTable.AddExchangeMailbox(mapping.MapiUser.SmtpAddress, m_Sequence.IsEx2013 ? m_Sequence.Ex2013Username : "", m_Sequence.IsEx2013 ? m_Sequence.Ex2013Password : "");
				ITobitFolder source = mapping.TobitUser.GroupwareFolder as ITobitFolder;
				// A missing store, a missing root folder or a user folder that is no ITobitFolder
				// skips that user; the store result goes into the message.
				if (result.ResultStore == null || result.ResultStore.RootFolder == null || source == null)
				{
					failed.Add(mapping.TobitUser.ToString() + " (" + result.Result + ")");
					continue;
				}
				MigrationDataSet.MigrationTaskRow task = m_Sequence.MigrationSequenceDataTableOfThisRow.MigrationDataSetOfThisTable.MigrationTask.CreateNewMigrationTaskRow(m_Sequence);
				task.NameOfTask = mapping.TobitUser.ToString();
				task.TobitFolder = source;
				task.ExchangeFolder = result.ResultStore.RootFolder;
				// Each task is saved at once, so tasks made before a later failure are kept.
				task.Save();
			}
			// The close goes ahead even when users failed; the message only reports them.
			if (failed.Count > 0)
				MessageBox.Show(this, "Für diese Benutzer wurde keine Aufgabe angelegt:" + Environment.NewLine + string.Join(Environment.NewLine, failed.ToArray()), Text);
		}
	}
}
