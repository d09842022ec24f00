/*
 * Holds the page's shared state: the assignment sheet drawn into the sheet panel, and the
 * collection row whose folder assignments it shows and edits.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using Pelranix.Components.Sheet;

using Pelranix.Applications.Tobit2Exchange.Database.SheetControls;


namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
    public partial class Wizard_05_FolderAutoAssign : WizardControl_NonAbstract {
        private StandardFolderAssignmentSheet m_Sheet;
        private MigrationDataSet.SFACollectionRow m_SfaColl;
    }
}
