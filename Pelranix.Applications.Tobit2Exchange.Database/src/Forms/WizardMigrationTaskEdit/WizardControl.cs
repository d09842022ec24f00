using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
	/// <summary>
	/// Base of a wizard page: the hosting form (WizardForm or Form_Option) shows it, calls
	/// WizardEnter when it is shown and WizardExit before it is left (false keeps the page).
	/// </summary>
	public abstract class WizardControl : UserControl
	{
		protected IWizard_Interface m_WizardForm;
		protected MigrationDataSet.MigrationTaskRow m_MigrationTask;

		protected WizardControl()
		{
		}

		protected WizardControl(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
		{
			m_WizardForm = wizardForm;
			m_MigrationTask = migrationTask;
		}

		public abstract string HeadLine { get; }

		/// <summary>
		/// Gives a page made with the parameterless constructor its host and task.
		/// </summary>
		public virtual void LoadMembers(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
		{
			m_WizardForm = wizardForm;
			m_MigrationTask = migrationTask;
		}

		public virtual void WizardEnter()
		{
		}

		public virtual bool WizardExit(bool back)
		{
			return true;
		}

		public virtual void WizardLoaded()
		{
		}

		public virtual void SelectActiveControl()
		{
		}
	}

	/// <summary>
	/// The same base, not abstract, so that the pages open in a designer.
	/// </summary>
	public class WizardControl_NonAbstract : WizardControl
	{
		public WizardControl_NonAbstract()
		{
		}

		public WizardControl_NonAbstract(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
			: base(wizardForm, migrationTask)
		{
		}

		public override string HeadLine
		{
			get { return string.Empty; }
		}
	}
}
