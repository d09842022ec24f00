/*
 * Shows the migration execution rows of one Tobit server in a sheet control and lets callers read
 * and set which rows are selected. The connector supplies each cell value: five integer-keyed
 * add-on columns are resolved through related folder and options rows, the name and sequence
 * columns get fallback text, and other columns read the DataRow directly. The sheet builds that
 * connector with preset column definitions and a creation-date sort, picks its appearance by
 * detail level, and then filters on TobitServerID. Selection is mapped between sheet records and
 * rows through each record's Reference.
 */
using System;
using System.Collections.Generic;
using Pelranix.Components.Sheet;
using System.Data;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit;
using Pelranix.Applications.Tobit2Exchange.Database.Controls;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    /// <summary>
    /// Feeds MigrationExecution rows to the sheet and adds five computed columns on top of the
    /// table's own columns.
    /// </summary>
    public class MigrationExecutionConnector : DataTableConnector
    {
        /// <summary>
        /// Kept so GetData can compare a column's Reference against specific DataColumn objects of
        /// this table.
        /// </summary>
        private MigrationDataSet.MigrationExecutionDataTable m_MigrationExecutionDataTable;

        public MigrationExecutionConnector(MigrationDataSet.MigrationExecutionDataTable migrationExecutionDataTable)
            : base(migrationExecutionDataTable)
        {
            m_MigrationExecutionDataTable = migrationExecutionDataTable;
        }

        /// <summary>
        /// Each add-on ColumnId uses the enum value cast to int, so GetData can switch back on
        /// column.Int; the German texts are the captions passed for these columns.
        /// </summary>
        protected override ColumnIdCollection GetColumnIds()
        {
            ColumnIdCollection result = base.GetColumnIds();

            result.Add(new ColumnId((int)MigrationExecutionSheet.MigrationExecutionColAddOn.TobitFolderName, "Tobit Ordner Name", MigrationExecutionSheet.MigrationExecutionColAddOn.TobitFolderName));
            result.Add(new ColumnId((int)MigrationExecutionSheet.MigrationExecutionColAddOn.TobitFolderFullPath, "Tobit Ordner Pfad", MigrationExecutionSheet.MigrationExecutionColAddOn.TobitFolderFullPath));
            result.Add(new ColumnId((int)MigrationExecutionSheet.MigrationExecutionColAddOn.ExchangeFolderName, "Exchange Ordner Name", MigrationExecutionSheet.MigrationExecutionColAddOn.ExchangeFolderName));
            result.Add(new ColumnId((int)MigrationExecutionSheet.MigrationExecutionColAddOn.ExchangeFolderFullPath, "Exchange Ordner Pfad", MigrationExecutionSheet.MigrationExecutionColAddOn.ExchangeFolderFullPath));
            result.Add(new ColumnId((int)MigrationExecutionSheet.MigrationExecutionColAddOn.DeleteTargetFolderBeforeColumn, "Ordner vor Migration löschen", MigrationExecutionSheet.MigrationExecutionColAddOn.DeleteTargetFolderBeforeColumn));

            return result;
        }

        public override object GetData(ColumnId column, object record)
        {
            // Only MigrationExecutionRow records are handled; any other record yields null while
            // InUpdate is true and throws otherwise.
            MigrationDataSet.MigrationExecutionRow row = record as MigrationDataSet.MigrationExecutionRow;
            if (row == null)
                if (this.InUpdate) return null;
                else throw new Exception();

            // An Integer part marks one of the add-on columns; every other column carries a
            // DataColumn in Reference.
            if ((column.IdentificationParts & IdentificationParts.Integer) == IdentificationParts.Integer)
            {
                switch ((MigrationExecutionSheet.MigrationExecutionColAddOn)column.Int)
                {
                    // Each add-on value follows a relation only when its foreign key is not null;
                    // with a null key the cell shows "n.a.".
                    case MigrationExecutionSheet.MigrationExecutionColAddOn.TobitFolderName:
                        if (!row.IsTobitFolderIDNull()) return row.TobitFolderRow.DisplayName;
                        else return "n.a.";
                    case MigrationExecutionSheet.MigrationExecutionColAddOn.TobitFolderFullPath:
                        if (!row.IsTobitFolderIDNull()) return row.TobitFolderRow.TobitPath;
                        else return "n.a.";
                    case MigrationExecutionSheet.MigrationExecutionColAddOn.ExchangeFolderName:
                        if (!row.IsExchangeFolderIDNull()) return row.ExchangeFolderRow.DisplayName;
                        else return "n.a.";
                    case MigrationExecutionSheet.MigrationExecutionColAddOn.ExchangeFolderFullPath:
                        if (!row.IsExchangeFolderIDNull()) return row.ExchangeFolderRow.FullFolderPath;
                        else return "n.a.";
                    case MigrationExecutionSheet.MigrationExecutionColAddOn.DeleteTargetFolderBeforeColumn:
                        // This yields a bool from the options row when set but the string "n.a."
                        // otherwise, so the cell value type differs between rows.
                        if (!row.IsMigrationOptionsIDNull()) return row.Options.DeleteTargetFolderBefore;
                        else return "n.a.";
                    // Integer ids outside the enum give an empty cell.
                    default:
                        return null;
                }
            }
            else
            {
                // Reference is matched by object identity against the table's column instances.
                if (column.Reference == m_MigrationExecutionDataTable.NameOfExecutionColumn)
                {
                    string nameOfExecution = row.NameOfExecution;

                    // An empty execution name is shown as "Unbenannt" instead of a blank cell.
                    if (nameOfExecution == String.Empty) nameOfExecution = "Unbenannt";

                    return nameOfExecution;
                }

                // The sequence ID column shows the related sequence's name instead of the raw ID.
                if (column.Reference == m_MigrationExecutionDataTable.MigrationSequenceIDColumn)
                {
                    MigrationDataSet.MigrationSequenceRow sequence = row.MigrationSequenceRow;

                    string sequenceName = String.Empty;

                    // A missing related sequence row shows "Sammlung fehlt!"; a present sequence
                    // with an empty name shows "Unbenannt".
                    if (sequence == null) sequenceName = "Sammlung fehlt!";
                    else
                    {
                        sequenceName = sequence.NameOfSequence;

                        if (sequenceName == String.Empty) sequenceName = "Unbenannt";
                    }

                    return sequenceName;
                }

                // All remaining columns show the raw row value for that DataColumn.
                return row[column.Reference as DataColumn];
            }
        }
    }

    public class MigrationExecutionSheet : SheetControlEx
    {
        /// <summary>
        /// AllDetails gives the card layout with a caption width of 120; OnlySummary gives the flat
        /// layout.
        /// </summary>
        public enum DetailLevel
        {
            OnlySummary,
            AllDetails
        }

        /// <summary>
        /// Values 0 to 4 become integer ColumnIds in both the connector and the sheet, so both
        /// sides must keep using these same members.
        /// </summary>
        public enum MigrationExecutionColAddOn
        {
            TobitFolderName,
            TobitFolderFullPath,
            ExchangeFolderName,
            ExchangeFolderFullPath,
            DeleteTargetFolderBeforeColumn
        }

        /// <summary>
        /// Replaced on each InitiateConnector call and returned by the DataTableConnector property.
        /// </summary>
        private MigrationExecutionConnector m_DataTableConnector;
        /// <summary>
        /// Null is allowed here after construction; SetCurrentTobitServerRow then filters on -1.
        /// </summary>
        private MigrationDataSet.TobitServerRow m_CurrentTobitServerRow;
        private MigrationDataSet.MigrationExecutionDataTable m_MigrationExecutionDataTable;

        /// <summary>
        /// The table is taken from tobitServerRow's data set, so tobitServerRow must not be null
        /// here even though SetCurrentTobitServerRow accepts null later.
        /// </summary>
        public MigrationExecutionSheet(Control owner, MigrationDataSet.TobitServerRow tobitServerRow, DetailLevel detailLevel)
            : base(owner)
        {
            m_CurrentTobitServerRow = tobitServerRow;

            m_MigrationExecutionDataTable = tobitServerRow.MigrationDataSetOfThisRow.MigrationExecution;

            InitiateConnector(m_MigrationExecutionDataTable, detailLevel);

            if (detailLevel == DetailLevel.AllDetails)
            {
                this.Appearance = SheetAppearance.Cards;
                m_CardsCalculatedCaptionWidth = 120;
            }
            else if (detailLevel == DetailLevel.OnlySummary) this.Appearance = SheetAppearance.Flat;

            // Must follow InitiateConnector, which clears FilterSequence; in the reverse order the
            // server filter would be lost.
            this.SetCurrentTobitServerRow(m_CurrentTobitServerRow);

            // Runs after the connector and filter are set, so the widths fit the columns this
            // sheet shows.
            this.AutoFitAllColumns();
        }

        public override DataTableConnector DataTableConnector
        {
            get { return m_DataTableConnector; }
        }

        /// <summary>
        /// Builds a new connector, registers a preset definition for each shown column, hands it to
        /// the sheet and resets filter and sort; detailLevel is passed in but not read here.
        /// </summary>
        public void InitiateConnector(MigrationDataSet.MigrationExecutionDataTable migrationExecutionDataTable, DetailLevel detailLevel)
        {
            MigrationExecutionConnector dataTableConnector = new MigrationExecutionConnector(migrationExecutionDataTable);

            m_DataTableConnector = dataTableConnector;

            ColumnId colId = null;
            ColumnDefinition colDef = null;

            colId = new ColumnId(migrationExecutionDataTable.NameOfExecutionColumn);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "Aufgabennamen";

            colId = new ColumnId(migrationExecutionDataTable.MigrationSequenceIDColumn);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "Sammlungsname";

            colId = new ColumnId(migrationExecutionDataTable.CreateDateColumn);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "erzeugt am";


            colId = new ColumnId(migrationExecutionDataTable.ChangeDateColumn);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "geändert am";

            // The add-on columns get no Name here, only visibility flags.
            colId = new ColumnId((int)MigrationExecutionColAddOn.TobitFolderName);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;

            colId = new ColumnId((int)MigrationExecutionColAddOn.TobitFolderFullPath);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;

            colId = new ColumnId((int)MigrationExecutionColAddOn.ExchangeFolderName);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;

            colId = new ColumnId((int)MigrationExecutionColAddOn.ExchangeFolderFullPath);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;

            colId = new ColumnId((int)MigrationExecutionColAddOn.DeleteTargetFolderBeforeColumn);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "Elemente löschen";
            // Boolean cells show "Alte Elemente werden GELÖSCHT" for true and an empty text for
            // false.
            colDef.SetTypeTemplate(new BooleanTypeTemplate("Alte Elemente werden GELÖSCHT",""));

            colId = new ColumnId(migrationExecutionDataTable.TobitServerIDColumn);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "TobitServerIDColumn";

            colId = new ColumnId(migrationExecutionDataTable.IDColumn);
            colDef = dataTableConnector.PresetDefinitions.Add(colId);
            // The ID column is the only preset that is hidden and not visible at start.
            colDef.Hidden = true;
            colDef.StartVisible = false;
            colDef.Name = "ID";

            dataTableConnector.PresetColumnsFirst = true;
            dataTableConnector.OnlyPresetColumns = true;

            this.SetConnector(dataTableConnector);

            // Clearing drops any server filter, so after calling this again the caller must call
            // SetCurrentTobitServerRow to restore it.
            this.FilterSequence.Clear();

            this.SortSequence.Clear();
            // Default order is creation date, oldest first.
            this.SortSequence.Add(new ColumnId(m_MigrationExecutionDataTable.CreateDateColumn), SortDirection.Ascending);
        }

        /// <summary>
        /// Replaces any grouping with a single group on the sequence column without a sort
        /// direction; the column lookup relies on InitiateConnector having registered that column.
        /// </summary>
        public void GroupByMigrationSequence()
        {
            this.GroupSequence.Clear();

            SheetColumn sequenceColumn = this.Columns[new ColumnId(m_MigrationExecutionDataTable.MigrationSequenceIDColumn)];

            GroupCriteria groupCriteria = new GroupCriteria(sequenceColumn, SortDirection.None);

            this.GroupSequence.Add(groupCriteria);
        }

        public MigrationDataSet.MigrationExecutionRow[] SelectedMigrationExecutionRows
        {
            get
            {
                // Null means no selection exists; an existing selection without matching rows
                // gives an empty array.
                if (this.Selection != null && this.Selection.Current != null && this.Selection.Records != null)
                {
                    List<MigrationDataSet.MigrationExecutionRow> result = new List<MigrationDataSet.MigrationExecutionRow>();

                    foreach (SheetRecord record in this.Selection.Records)
                    {
                        // Records whose Reference is null or not a MigrationExecutionRow are
                        // skipped.
                        if (record.Reference != null)
                        {
                            MigrationDataSet.MigrationExecutionRow row = record.Reference as MigrationDataSet.MigrationExecutionRow;

                            if (row != null)
                            {
                                result.Add(row);
                            }
                        }
                    }

                    return result.ToArray();
                }

                return null;
            }
            set
            {
                // Setting always clears first, so null or an empty array leaves nothing selected.
                this.Selection.Clear();

                if (value != null)
                {
                    // Each row selects the first record referencing the same row instance; rows
                    // with no matching record are skipped, and the scan is rows times records.
                    foreach (MigrationDataSet.MigrationExecutionRow row in value)
                    {
                        foreach (SheetRecord record in this.Records)
                        {
                            MigrationDataSet.MigrationExecutionRow refRow = record.Reference as MigrationDataSet.MigrationExecutionRow;

                            if (refRow == row)
                            {
                                this.Selection.Add(record);

                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the selection before changing the filter, so rows of the previous server do not
        /// stay selected.
        /// </summary>
        public void SetCurrentTobitServerRow(MigrationDataSet.TobitServerRow tobitServer)
        {
            this.Selection.Clear();

            m_CurrentTobitServerRow = tobitServer;

            this.FilterSequence.Clear();

            // With no server the filter compares TobitServerID to -1, so only rows holding that
            // value would pass.
            if (m_CurrentTobitServerRow == null)
                this.FilterSequence.Add(new ColumnId(m_MigrationExecutionDataTable.TobitServerIDColumn), QueryTypes.Equal, -1);
            else
                this.FilterSequence.Add(new ColumnId(m_MigrationExecutionDataTable.TobitServerIDColumn), QueryTypes.Equal, tobitServer.ID);
        }

        /// <summary>
        /// Clears and then adds every record in Records, so repeated calls do not add a record
        /// twice.
        /// </summary>
        public void SelectAll()
        {
            this.Selection.Clear();

            foreach (SheetRecord record in this.Records)
            {
                this.Selection.Add(record);
            }
        }
    }
}
