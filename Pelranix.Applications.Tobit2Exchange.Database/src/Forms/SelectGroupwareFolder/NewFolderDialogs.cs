/*
 * Holds three small input dialogs built with DialogLayout; each exposes its entries as trimmed
 * strings after it closes. The PST and sub-folder dialogs check their fields in FormClosing and
 * keep themselves open with a message when OK was pressed with a required field empty. The mailbox
 * dialog has no such check, so NameOrAddress can be empty after OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.SelectGroupwareFolder
{
	/// <summary>
	/// Asks for the file and the display name of a new PST store.
	/// </summary>
	internal class NewPstFormInternal : Office2007Form
	{
		private TextBoxX m_TbLocation, m_TbName;

		public NewPstFormInternal()
		{
			DialogLayout.Setup(this, "Neuer persönlicher Ordner (PST)", 2);
			m_TbLocation = DialogLayout.AddTextBox(this, 0, "PST-Datei", "");
			// Narrows the field so that the 30-px browse button and a 4-px gap end where the full
			// field would have ended: 148 + 266 + 4 + 30 = 448.
			m_TbLocation.Width -= 34;
			ButtonX browse = new ButtonX();
			browse.Text = "...";
			browse.SetBounds(m_TbLocation.Right + 4, m_TbLocation.Top, 30, 22);
			browse.Click += delegate
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.Filter = "Persönliche Ordner (*.pst)|*.pst";
					// An existing file can be picked without a question about overwriting it.
					dialog.OverwritePrompt = false;
					if (dialog.ShowDialog(this) == DialogResult.OK) m_TbLocation.Text = dialog.FileName;
				}
			};
			Controls.Add(browse);
			m_TbName = DialogLayout.AddTextBox(this, 1, "Anzeigename", "");
			DialogLayout.AddOkCancel(this);
			FormClosing += delegate(object sender, FormClosingEventArgs e)
			{
				// Only a close with OK is checked; setting e.Cancel keeps the dialog open with the
				// entries as they were.
				if (DialogResult == DialogResult.OK && (PstFileLocation.Length == 0 || PstName.Length == 0))
				{
					MessageBox.Show(this, "Bitte Datei und Anzeigename angeben.", Text);
					e.Cancel = true;
				}
			};
		}

		public string PstFileLocation { get { return m_TbLocation.Text.Trim(); } }
		public string PstName { get { return m_TbName.Text.Trim(); } }
	}

	/// <summary>
	/// Asks for the name and the item type of a new sub-folder of the given folder.
	/// </summary>
	internal class NewSubFolderInternal : Office2007Form
	{
		/// <summary>
		/// Runs parallel to ItemTypeNames: the combo box index picks the entry with the same index
		/// here.
		/// </summary>
		private static readonly OlItemType[] ItemTypes = { OlItemType.olMailItem, OlItemType.olAppointmentItem, OlItemType.olContactItem, OlItemType.olTaskItem, OlItemType.olJournalItem, OlItemType.olNoteItem };
		private static readonly string[] ItemTypeNames = { "E-Mail", "Kalender", "Kontakte", "Aufgaben", "Journal", "Notizen" };
		private TextBoxX m_TbName;
		private ComboBoxEx m_CbType;

		public NewSubFolderInternal(string parentPath)
		{
			DialogLayout.Setup(this, "Neuer Unterordner", 3);
			DialogLayout.AddTextBox(this, 0, "Übergeordneter Ordner", parentPath).ReadOnly = true;
			m_TbName = DialogLayout.AddTextBox(this, 1, "Name", "");
			m_CbType = DialogLayout.AddRow(this, 2, "Ordnertyp", new ComboBoxEx());
			// A drop-down list takes no typed text, and with index 0 preset there is a selection
			// from the start for FolderItemType to read.
			m_CbType.DropDownStyle = ComboBoxStyle.DropDownList;
			m_CbType.Items.AddRange(ItemTypeNames);
			m_CbType.SelectedIndex = 0;
			DialogLayout.AddOkCancel(this);
			FormClosing += delegate(object sender, FormClosingEventArgs e)
			{
				if (DialogResult == DialogResult.OK && NewFolderName.Length == 0)
				{
					MessageBox.Show(this, "Bitte einen Namen angeben.", Text);
					e.Cancel = true;
				}
			};
		}

		public string NewFolderName { get { return m_TbName.Text.Trim(); } }
		public OlItemType FolderItemType { get { return ItemTypes[m_CbType.SelectedIndex]; } }
	}

	/// <summary>
	/// Asks for the name or address of another Exchange mailbox to open.
	/// </summary>
	internal class NewExchangeMailboxFormInternal : Office2007Form
	{
		private TextBoxX m_TbName;

		public NewExchangeMailboxFormInternal()
		{
			DialogLayout.Setup(this, "Weitere Exchange Mailbox öffnen", 1);
			m_TbName = DialogLayout.AddTextBox(this, 0, "Name oder Adresse", "");
			DialogLayout.AddOkCancel(this);
		}

		public string NameOrAddress { get { return m_TbName.Text.Trim(); } }
	}
}
