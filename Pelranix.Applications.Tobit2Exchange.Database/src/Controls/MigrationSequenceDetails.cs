/*
 * Fills fixed caption/value lines and two buttons from a sequence row. The buttons only pass their
 * clicks on as this control's events and leave the editing to the subscriber.
 * SetMigrationSequenceDetails blanks every line and disables both buttons when there is no usable
 * row, and the constructor calls it with null so the panel starts in that state.
 */
using System;
using System.Linq;
using DevComponents.DotNetBar;

namespace Pelranix.Applications.Tobit2Exchange.Database.Controls
{
	/// <summary>
	/// Shows a sequence (name, dates, tasks, standard folder assignments) with the buttons that
	/// edit its options and its standard folder assignment.
	/// </summary>
	public class MigrationSequenceDetails : DetailsControlBase
	{
		private LabelX m_LblName, m_LblCreated, m_LblChanged, m_LblTasks, m_LblSfa;
		private ButtonX m_BtnEditOptions, m_BtnEditSfaCollection;

		public event EventHandler BtnEditOptionsClicked;
		public event EventHandler BtnEditSfaCollectionClicked;

		public MigrationSequenceDetails()
		{
			m_LblName = AddLine("Sammlung");
			m_LblCreated = AddLine("erzeugt am");
			m_LblChanged = AddLine("geändert am");
			m_LblTasks = AddLine("Aufgaben");
			m_LblSfa = AddLine("Standardordnerzuordnungen");
			m_BtnEditOptions = AddButton("Optionen bearbeiten", 8);
			m_BtnEditSfaCollection = AddButton("Standardordnerzuordnung bearbeiten", 236);
			// The sender of the event is the panel, not the button.
			m_BtnEditOptions.Click += delegate { if (BtnEditOptionsClicked != null) BtnEditOptionsClicked(this, EventArgs.Empty); };
			m_BtnEditSfaCollection.Click += delegate { if (BtnEditSfaCollectionClicked != null) BtnEditSfaCollectionClicked(this, EventArgs.Empty); };
			SetMigrationSequenceDetails(null);
		}

		public void SetMigrationSequenceDetails(MigrationDataSet.MigrationSequenceRow sequence)
		{
			// Deleted and detached rows count as no row; reading the fields of a deleted DataRow
			// throws.
			bool show = sequence != null && sequence.RowState != System.Data.DataRowState.Deleted && sequence.RowState != System.Data.DataRowState.Detached;
			m_LblName.Text = !show || sequence.IsNameOfSequenceNull() ? "" : sequence.NameOfSequence;
			m_LblCreated.Text = !show || sequence.IsCreateDateNull() ? "" : sequence.CreateDate.ToString();
			m_LblChanged.Text = !show || sequence.IsChangeDateNull() ? "" : sequence.ChangeDate.ToString();
			// Tasks whose Deleted flag is set are left out of both counts. Example: 5 remaining
			// tasks, 3 of them active, show "5 (davon aktiv: 3)".
			MigrationDataSet.MigrationTaskRow[] tasks = show ? sequence.GetMigrationTaskRows().Where(t => !t.Deleted).ToArray() : new MigrationDataSet.MigrationTaskRow[0];
			m_LblTasks.Text = show ? tasks.Length + " (davon aktiv: " + tasks.Count(t => t.Active) + ")" : "";
			// Number of standard folder assignments in the sequence's SFA collection; blank when
			// the sequence has no collection.
			m_LblSfa.Text = show && sequence.SFACollectionRow != null ? sequence.SFACollectionRow.GetStandardFolderAssignmentRows().Length.ToString() : "";
			m_BtnEditOptions.Enabled = m_BtnEditSfaCollection.Enabled = show;
		}
	}
}
