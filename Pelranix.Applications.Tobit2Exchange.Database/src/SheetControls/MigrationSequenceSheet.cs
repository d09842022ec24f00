/*
 * Shows the migration sequence rows of one Tobit server in a sheet grid fed by a
 * DataTableConnector. The constructor builds the connector with six preset columns, three hidden,
 * then calls SetCurrentTobitServer(null), whose filter matches only TobitServerID -1. Each later
 * SetCurrentTobitServer call rebuilds the filter and keeps rows with Deleted true out.
 * SelectedMigrationSequenceRow maps between the sheet selection and table rows through each
 * record's Reference.
 */
using System.Windows.Forms;
using Pelranix.Components.Sheet;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    /// <summary>
    /// Grid of the migration sequences of one Tobit server; deleted sequences are not shown.
    /// </summary>
    public class MigrationSequenceSheet : SheetControlEx
    {
        /// <summary>
        /// Built in InitiateConnector and handed out by the DataTableConnector override.
        /// </summary>
        private DataTableConnector m_DataTableConnector;
        /// <summary>
        /// Kept so SetCurrentTobitServer can name the Deleted and TobitServerID columns in its
        /// filters.
        /// </summary>
        private MigrationDataSet.MigrationSequenceDataTable m_MigrationSequenceDataTable;

        public override DataTableConnector DataTableConnector
        {
            get { return this.m_DataTableConnector; }
        }

        /// <summary>
        /// Instanziert eine neue MigrationSequenceSheet; bis SetCurrentTobitServer zeigt sie nichts.
        /// </summary>
        public MigrationSequenceSheet( Control owner, MigrationDataSet.MigrationSequenceDataTable migrationSequenceDataTable, DetailLevel detailLevel )
            : base( owner )
        {
            this.MultiSelect = false;
            this.m_MigrationSequenceDataTable = migrationSequenceDataTable;
            this.InitiateConnector( migrationSequenceDataTable );
            this.AutoFitAllColumns();
            this.Appearance = SheetAppearance.Shaded3D;
            this.FillUpColumnIndex = 0;
            // Starts with the filter for server ID -1, so no sequence is listed until a real
            // server is set.
            this.SetCurrentTobitServer( null );
        }

        public void InitiateConnector( MigrationDataSet.MigrationSequenceDataTable table )
        {
            DataTableConnector con = new DataTableConnector( table );
            this.m_DataTableConnector = con;
            AddPreset( con, table.NameOfSequenceColumn, "Sammlung", false );
            AddPreset( con, table.CreateDateColumn, "erzeugt am", false );
            AddPreset( con, table.ChangeDateColumn, "geändert am", false );
            // ID, TobitServerID and Deleted are hidden; with OnlyPresetColumns set, no other
            // column of the table reaches the grid.
            AddPreset( con, table.IDColumn, "ID", true );
            AddPreset( con, table.TobitServerIDColumn, "TobitServerID", true );
            AddPreset( con, table.DeletedColumn, "Deleted", true );
            con.PresetColumnsFirst = true;
            con.OnlyPresetColumns = true;
            this.SetConnector( con );
        }

        /// <summary>
        /// Adds one captioned column definition; a hidden column also starts invisible, a shown one
        /// starts visible.
        /// </summary>
        private static void AddPreset( DataTableConnector con, System.Data.DataColumn column, string name, bool hidden )
        {
            ColumnDefinition colDef = con.PresetDefinitions.Add( new ColumnId( column ) );
            colDef.Hidden = hidden;
            colDef.StartVisible = !hidden;
            colDef.Name = name;
        }

        /// <summary>
        /// Die ausgewählte Sammlung oder null.
        /// </summary>
        public MigrationDataSet.MigrationSequenceRow SelectedMigrationSequenceRow
        {
            get
            {
                // Null when nothing is current or the current record's Reference is not a
                // MigrationSequenceRow.
                if ( this.Selection != null && this.Selection.Current != null )
                    return this.Selection.Current.Reference as MigrationDataSet.MigrationSequenceRow;
                return null;
            }
            set
            {
                // Clears first, then selects each record whose Reference is the given row; null or
                // a row not in the sheet leaves nothing selected.
                this.Selection.Clear();
                foreach ( SheetRecord rec in this.Records )
                {
                    if ( value != null && rec.Reference == value )
                        this.Selection.Add( rec );
                }
            }
        }

        /// <summary>
        /// Zeigt die nicht gelöschten Sammlungen des Servers (bei null keine).
        /// </summary>
        public void SetCurrentTobitServer( MigrationDataSet.TobitServerRow tobitServer )
        {
            this.Selection.Clear();
            this.FilterSequence.Clear();
            // The Deleted filter is re-added on every call and marked Permanent, so deleted
            // sequences stay out for every server.
            this.FilterSequence.Add( new ColumnId( m_MigrationSequenceDataTable.DeletedColumn ), QueryTypes.Equal, false ).Permanent = true;
            // A null server maps to ID -1, as in the constructor's call, so only rows with
            // TobitServerID -1 would pass.
            this.FilterSequence.Add( new ColumnId( m_MigrationSequenceDataTable.TobitServerIDColumn ), QueryTypes.Equal, tobitServer == null ? -1 : tobitServer.ID );
        }

        /// <summary>
        /// Gibt an, in welcher Detailstufe die Sheet angezeigt werden soll
        /// </summary>
        public enum DetailLevel
        {
            /// <summary>
            /// Die Sammlungen des gewählten Servers im Hauptfenster
            /// </summary>
            CurrentTobitServerDetails = 0,
        }
    }
}
