using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms
{
	/// <summary>
	/// Edits the common data of a sequence (name, close after the migration). The row is written
	/// only on OK, and a sequence needs a name; saving the row is left to the caller.
	/// </summary>
	public class EditMigrationSequenceForm : Office2007Form
	{
		private MigrationDataSet.MigrationSequenceRow m_Sequence;
		private TextBoxX m_TbName;
		private CheckBoxX m_CbCloseAfterMigration;

		public EditMigrationSequenceForm(MigrationDataSet.MigrationSequenceRow sequence)
		{
			m_Sequence = sequence;
			DialogLayout.Setup(this, "Sammlung bearbeiten", 4);
			m_TbName = DialogLayout.AddTextBox(this, 0, "Name der Sammlung", sequence.IsNameOfSequenceNull() ? "" : sequence.NameOfSequence);
			m_CbCloseAfterMigration = DialogLayout.AddRow(this, 1, "", new CheckBoxX());
			m_CbCloseAfterMigration.Text = "Programm nach der Migration beenden";
			m_CbCloseAfterMigration.Checked = sequence.OptionCloseAfterMigration;
			DialogLayout.AddTextBox(this, 2, "erzeugt am", sequence.IsCreateDateNull() ? "" : sequence.CreateDate.ToString()).ReadOnly = true;
			DialogLayout.AddOkCancel(this);
			FormClosing += EditMigrationSequenceForm_FormClosing;
		}

		private void EditMigrationSequenceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK) return;
			if (m_TbName.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, "Bitte einen Namen für die Sammlung angeben.", Text);
				e.Cancel = true;
				return;
			}
			m_Sequence.NameOfSequence = m_TbName.Text.Trim();
			m_Sequence.OptionCloseAfterMigration = m_CbCloseAfterMigration.Checked;
		}
	}
}
