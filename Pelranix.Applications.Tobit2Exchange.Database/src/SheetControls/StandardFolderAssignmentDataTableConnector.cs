/*
 * Wraps a StandardFolderAssignmentDataTable as a sheet data source by passing it unchanged to the
 * DataTableConnector base, and adds nothing of its own.
 */
using static Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet;
using Pelranix.Components.Sheet;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    public class StandardFolderAssignmentDataTableConnector : DataTableConnector
    {
        public StandardFolderAssignmentDataTableConnector(StandardFolderAssignmentDataTable standardFolderAssignmentDataTable)
            : base(standardFolderAssignmentDataTable)
        { }
    }
}
