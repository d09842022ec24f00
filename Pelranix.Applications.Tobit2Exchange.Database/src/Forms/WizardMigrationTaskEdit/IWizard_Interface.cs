using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.Database.Controls;
using DevComponents.DotNetBar;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
    // This interface is implemented by the main form of the wizard - it will provide the functionality which sub pages might need
    public interface IWizard_Interface
    {
        /// <summary>
        /// Lets wizard pages control the main form's buttons, for example disabling Next until the
        /// page input is complete.
        /// </summary>
        bool NextBtnEnabled { get; set; }
        bool CloseBtnEnabled { get; set; }
        /// <summary>
        /// Pages can rename the Next button, for instance on their final step.
        /// </summary>
        string NextButtonName { get; set; }
        ButtonX ButtonNext { get; }
    }
}
