/*
 * Hides the internal auto-assignment dialog behind a public type: the constructor builds the
 * dialog for the given sequence, and ShowDialog shows it modally over the owner and returns its
 * result.
 */
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardAutoAssignment;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms
{
	/// <summary>
	/// Wraps the internal auto-assignment dialog of a sequence.
	/// </summary>
	public class AutoAssignmentWizardForm
	{
		private AutoAssignmentWizardFormInternal m_FormInternal;

		public AutoAssignmentWizardForm(MigrationDataSet.MigrationSequenceRow sequence)
		{
			m_FormInternal = new AutoAssignmentWizardFormInternal(sequence);
		}

		public DialogResult ShowDialog(IWin32Window owner)
		{
			return m_FormInternal.ShowDialog(owner);
		}
	}
}
