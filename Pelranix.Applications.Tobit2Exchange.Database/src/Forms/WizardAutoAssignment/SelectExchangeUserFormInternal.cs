/*
 * Fills a list view from the given address entries, each item keeping its entry in Tag, and
 * returns the selected entry through SelectedMapiUser. OK is enabled only while exactly one item
 * is selected, and a double-click then closes the dialog with OK, just as the button would.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardAutoAssignment
{
	/// <summary>
	/// Lists the entries of an address list (name, SMTP address, NT account); OK takes the
	/// selected one.
	/// </summary>
	internal class SelectExchangeUserFormInternal : Office2007Form
	{
		private ListView m_LvUsers;

		public SelectExchangeUserFormInternal(IAddressEntryCollection addressEntries)
		{
			DialogLayout.Setup(this, "Exchange Benutzer auswählen", 10);
			m_LvUsers = new ListView();
			m_LvUsers.View = View.Details;
			m_LvUsers.FullRowSelect = true;
			m_LvUsers.MultiSelect = false;
			m_LvUsers.HideSelection = false;
			m_LvUsers.Columns.Add("Name", 150);
			m_LvUsers.Columns.Add("SMTP-Adresse", 170);
			m_LvUsers.Columns.Add("NT-Konto", 110);
			m_LvUsers.SetBounds(12, 12, ClientSize.Width - 24, ClientSize.Height - 60);
			m_LvUsers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			foreach (IAddressEntry entry in addressEntries)
			{
				ListViewItem item = new ListViewItem(new string[] { entry.FullName, entry.SmtpAddress, entry.NtAccountName });
				item.Tag = entry;
				m_LvUsers.Items.Add(item);
			}
			Controls.Add(m_LvUsers);
			ButtonX ok = DialogLayout.AddOkCancel(this);
			ok.Enabled = false;
			m_LvUsers.SelectedIndexChanged += delegate { ok.Enabled = m_LvUsers.SelectedItems.Count == 1; };
			// Setting DialogResult on a modal form closes it.
			m_LvUsers.DoubleClick += delegate { if (ok.Enabled) { DialogResult = DialogResult.OK; } };
		}

		public IAddressEntry SelectedMapiUser
		{
			// Null unless exactly one item is selected.
			get { return m_LvUsers.SelectedItems.Count == 1 ? (IAddressEntry)m_LvUsers.SelectedItems[0].Tag : null; }
		}
	}
}
