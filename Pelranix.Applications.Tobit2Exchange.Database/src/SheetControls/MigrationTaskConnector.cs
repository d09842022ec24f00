/*
 * Feeds the task sheet with cell values, one migration task row per record. GetColumnIds keeps the
 * task table's own columns and appends five add-on columns, each identified by its
 * MigrationTaskColAddOn number. GetData answers the table's own columns straight from the row. It
 * answers the add-on columns by following the row's relations to its Tobit folder, Exchange folder
 * and options rows.
 */
using System.Data;
using Pelranix.Components.Sheet;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    /// <summary>
    /// Connector of the MigrationTaskSheet: the task table's columns plus the add-on columns
    /// (folder names and paths, "delete target folder before") read from the related rows.
    /// </summary>
    public class MigrationTaskConnector : DataTableConnector
    {
        public MigrationTaskConnector(MigrationDataSet.MigrationTaskDataTable migrationTaskDataTable) : base(migrationTaskDataTable)
        {
        }

        /// <summary>
        /// The add-on ids come after the base ids, so the sheet lists the table's own columns
        /// first; the text is the column header.
        /// </summary>
        protected override ColumnIdCollection GetColumnIds()
        {
            ColumnIdCollection columnIds = base.GetColumnIds();
            columnIds.Add(new ColumnId((int)MigrationTaskSheet.MigrationTaskColAddOn.TobitFolderName, "Tobit Ordner", MigrationTaskSheet.MigrationTaskColAddOn.TobitFolderName));
            columnIds.Add(new ColumnId((int)MigrationTaskSheet.MigrationTaskColAddOn.TobitFolderFullPath, "Quelle", MigrationTaskSheet.MigrationTaskColAddOn.TobitFolderFullPath));
            columnIds.Add(new ColumnId((int)MigrationTaskSheet.MigrationTaskColAddOn.ExchangeFolderName, "Exchange Ordner", MigrationTaskSheet.MigrationTaskColAddOn.ExchangeFolderName));
            columnIds.Add(new ColumnId((int)MigrationTaskSheet.MigrationTaskColAddOn.ExchangeFolderFullPath, "Ziel", MigrationTaskSheet.MigrationTaskColAddOn.ExchangeFolderFullPath));
            columnIds.Add(new ColumnId((int)MigrationTaskSheet.MigrationTaskColAddOn.DeleteTargetFolderBeforeColumn, "Elemente löschen", MigrationTaskSheet.MigrationTaskColAddOn.DeleteTargetFolderBeforeColumn));
            return columnIds;
        }

        public override object GetData(ColumnId column, object record)
        {
            MigrationDataSet.MigrationTaskRow row = record as MigrationDataSet.MigrationTaskRow;
            // Reading values of a deleted row throws, so deleted and detached rows, and records
            // that aren't task rows, give an empty cell instead.
            if (row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                return null;
            // Ids without an integer part are read through the DataColumn held in Reference; the
            // rest are switched on as add-on numbers.
            if ((column.IdentificationParts & IdentificationParts.Integer) != IdentificationParts.Integer)
                return row[column.Reference as DataColumn];
            switch ((MigrationTaskSheet.MigrationTaskColAddOn)column.Int)
            {
                case MigrationTaskSheet.MigrationTaskColAddOn.TobitFolderName:
                    // A task without a folder ID shows "n.a."; otherwise the name and path columns
                    // come from the related folder row.
                    return row.IsTobitFolderIDNull() ? "n.a." : row.TobitFolderRow.DisplayName;
                case MigrationTaskSheet.MigrationTaskColAddOn.TobitFolderFullPath:
                    return row.IsTobitFolderIDNull() ? "n.a." : row.TobitFolderRow.TobitPath;
                case MigrationTaskSheet.MigrationTaskColAddOn.ExchangeFolderName:
                    return row.IsExchangeFolderIDNull() ? "n.a." : row.ExchangeFolderRow.DisplayName;
                case MigrationTaskSheet.MigrationTaskColAddOn.ExchangeFolderFullPath:
                    return row.IsExchangeFolderIDNull() ? "n.a." : row.ExchangeFolderRow.FullFolderPath;
                case MigrationTaskSheet.MigrationTaskColAddOn.DeleteTargetFolderBeforeColumn:
                    // Boxed bool: false both when the task has no options row and when the option
                    // is off.
                    return row.MigrationOptionsRow != null && row.MigrationOptionsRow.DeleteTargetFolderBefore;
                default:
                    return null;
            }
        }
    }
}
