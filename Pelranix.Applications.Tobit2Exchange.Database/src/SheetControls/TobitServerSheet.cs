using System.Windows.Forms;
using Pelranix.Components.Sheet;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    /// <summary>
    /// Grid that lists the configured source mail servers. Only one row can be selected at a time.
    /// </summary>
    public class TobitServerSheet : SheetControlEx
    {
        /// <summary>
        /// This is set only by InitiateConnector. Until that runs, the DataTableConnector property
        /// returns null.
        /// </summary>
        private DataTableConnector m_DataTableConnector;

        /// <summary>
        /// Der Connector, welcher hinter dieser Sheet steckt.
        /// </summary>
        public override DataTableConnector DataTableConnector
        {
            get { return this.m_DataTableConnector; }
        }

        /// <summary>
        /// Instanziert eine neue TobitServerSheet
        /// </summary>
        /// <param name="owner">Ein Control, welches das Parent der SheetControl sein soll</param>
        /// <param name="tobitServerDataTable">Die Datatable, welche angezeigt werden soll</param>
        public TobitServerSheet( Control owner, MigrationDataSet.TobitServerDataTable tobitServerDataTable )
            : base( owner )
        {
            // Single selection matches SelectedTobitServerRow, which reads only Selection.Current.
            this.MultiSelect = false;

            // Connector instanziieren
            this.InitiateConnector( tobitServerDataTable );

            // Spalten auf adequate Breite bringen
            this.AutoFitAllColumns();

            // Statik 3D
            this.Appearance = SheetAppearance.Normal3D;
        }

        /// <summary>
        /// Initiiert den Connector für diese TobitServerSheet
        /// </summary>
        /// <param name="tobitServerDataTable">Die Datatable, welche angezeigt werden soll</param>
        public void InitiateConnector( MigrationDataSet.TobitServerDataTable tobitServerDataTable )
        {
            // A new connector replaces the previous one on each call. Column presets must be added
            // before SetConnector hands the connector to the sheet.
            DataTableConnector con = new DataTableConnector( tobitServerDataTable );
            this.m_DataTableConnector = con;

            // Spaltendefinitionen
            ColumnId columnId = null;
            ColumnDefinition colDef = null;


            // LicensingStream (versteckt)
            columnId = new ColumnId( tobitServerDataTable.LicensingStreamColumn );
            // The licensing column is registered only so that it can be hidden. It is never shown,
            // not even at start.
            colDef = con.PresetDefinitions.Add( columnId );
            colDef.Hidden = true;
            colDef.StartVisible = false;

            // This runs after the presets are complete, so the sheet builds its columns from the
            // finished definitions.
            this.SetConnector( con );
        }

        /// <summary>
        /// Die derzeitig ausgewählte TobitServerRow. 
        /// Gibt null zurück, wenn keine/mehrere Tasks ausgewählt ist/sind.
        /// </summary>
        public MigrationDataSet.TobitServerRow SelectedTobitServerRow
        {
            get
            {
                // Every link in the chain is checked, because any of them can be null when nothing
                // is selected.
                if (this.Selection != null && this.Selection.Current != null &&  this.Selection.Current.Reference != null )
                {
                    // "as" yields null if the selected record wraps something other than a server
                    // row. The getter then falls through and returns null.
                    MigrationDataSet.TobitServerRow row = this.Selection.Current.Reference as MigrationDataSet.TobitServerRow;
                    if ( row != null )
                        return row;
                }

                return null;
            }
            set
            {
                // Selektion löschen
                this.Selection.Clear();

                // The loop scans every record without breaking, so if the same row is referenced
                // twice the last match wins.
                SheetRecord sheetRecord = null;
                MigrationDataSet.TobitServerRow mtRow;
                foreach ( SheetRecord rec in this.Records )
                {
                    mtRow = rec.Reference as MigrationDataSet.TobitServerRow;
                    if ( mtRow == value )
                        sheetRecord = rec;
                }

                // Record auswählen
                this.Selection.Add( sheetRecord );
            }
        }
    }
}
