/*
 * Shows standard folder assignment rows in a sheet, limited to the rows of one SFA collection. The
 * constructor builds a connector with five preset columns, three visible and two hidden (ID and
 * collection ID). It then sets a filter on the collection ID. SetCurrentSfaCollection replaces
 * that filter and clears the selection whenever the edited collection changes. SelectedSfaRow maps
 * between the sheet selection and the data rows through each record's Reference.
 */
using static Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet;
using Pelranix.Components.Sheet;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    public class StandardFolderAssignmentSheet : SheetControlEx
    {
        #region member
        /// <summary>
        /// Enthält die Verbindungsklasse zwischen StandardFolderAssignmentDataTable und Data-Layer
        /// von SheetControl.
        /// </summary>
        private StandardFolderAssignmentDataTableConnector m_DataTableConnector;

        /// <summary>
        /// Enthält das SFACollectionRow-Objekt das gerade im Editor bearbeitet wird.
        /// </summary>
        private SFACollectionRow m_CurrentSfaCollection;

        /// <summary>
        /// Kept so that SetCurrentSfaCollection can build the filter column from the same table the
        /// connector wraps.
        /// </summary>
        private StandardFolderAssignmentDataTable m_StandardFolderAssignmentDataTable;
        #endregion // member
        #region properties
        /// <summary>
        /// Konkrete Implementierung der DataTableConnector-Eigenschaft der abstrakten Klasse SheetControlEx.
        /// </summary>
        public override DataTableConnector DataTableConnector
        {
            get { return m_DataTableConnector; }
        }
        /// <summary>
        /// Liefert bzw. setzt die jeweils in diesem SheetControl selektierte Standardordnerzuordnungszeile. Liefert <value>null</value>
        /// wenn kein diese SheetControls selektierte Standardordnerzuordnungszeile vorhanden ist.
        /// </summary>
        public StandardFolderAssignmentRow SelectedSfaRow
        {
            get
            {
                // Returns null when there is no current record, or when its Reference is not a
                // StandardFolderAssignmentRow.
                if (Selection != null && Selection.Current != null && Selection.Current.Reference != null)
                {
                    StandardFolderAssignmentRow sfaRow = Selection.Current.Reference as StandardFolderAssignmentRow;
                    if (sfaRow != null)
                    {
                        return sfaRow;
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
            set
            {
                // The setter clears the selection and then scans every record. If more than one
                // record matches, the last match wins. If none matches, null is passed to
                // Selection.Add. A null value matches any record whose Reference is not a
                // StandardFolderAssignmentRow, because the as-cast then yields null.
                Selection.Clear();
                SheetRecord jRecord = null;
                foreach (SheetRecord record in Records)
                {
                    StandardFolderAssignmentRow sfaRow = record.Reference as StandardFolderAssignmentRow;
                    if (sfaRow == value)
                    {
                        jRecord = record;
                    }
                }
                Selection.Add(jRecord);
            }
        }
        #endregion // properties
        #region constructor
        /// <summary>
        /// base(owner) attaches and docks the control first. Passing null to
        /// SetCurrentSfaCollection filters on collection ID -1, so rows appear only if their
        /// collection ID is -1.
        /// </summary>
        public StandardFolderAssignmentSheet(Control owner, StandardFolderAssignmentDataTable standardFolderAssignmentDataTable)
            : base(owner)
        {
            m_StandardFolderAssignmentDataTable = standardFolderAssignmentDataTable;
            InitiateConnector(standardFolderAssignmentDataTable);
            SetCurrentSfaCollection(null);
            FillUpColumnIndex = 1;
        }
        #endregion // constructor
        #region methods
        public void InitiateConnector(StandardFolderAssignmentDataTable standardFolderAssignmentDataTable)
        {
            // The connector is stored before the columns are configured, so the DataTableConnector
            // property returns it from here on.
            StandardFolderAssignmentDataTableConnector stdConn = new StandardFolderAssignmentDataTableConnector(standardFolderAssignmentDataTable);
            m_DataTableConnector = stdConn;
            ColumnId columnId = null;
            ColumnDefinition colDef = null;

            columnId = new ColumnId(standardFolderAssignmentDataTable.TobitArchiveNameColumn);
            colDef = stdConn.PresetDefinitions.Add(columnId);
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.DefaultWidth = 170;
            colDef.MinimumWidth = 170;
            colDef.Name = "Tobit";

            columnId = new ColumnId(standardFolderAssignmentDataTable.OutlookFolderNameColumn);
            colDef = stdConn.PresetDefinitions.Add(columnId);
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "Outlook";
            colDef.DefaultWidth = 150;
            colDef.MinimumWidth = 150;

            columnId = new ColumnId(standardFolderAssignmentDataTable.RootOnlyColumn);
            colDef = stdConn.PresetDefinitions.Add(columnId);
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "nur im User-Root?";
            colDef.DefaultWidth = 50;
            colDef.MinimumWidth = 50;
            // Shows the root-only flag with the two given labels instead of raw values.
            colDef.SetTypeTemplate(new BooleanTypeTemplate("nur Root", "überall"));

            columnId = new ColumnId(standardFolderAssignmentDataTable.IDColumn);
            colDef = stdConn.PresetDefinitions.Add(columnId);
            // The ID and collection ID columns are defined but kept hidden and not visible at
            // start.
            colDef.Hidden = true;
            colDef.StartVisible = false;
            colDef.Name = "ID";

            columnId = new ColumnId(standardFolderAssignmentDataTable.SFACollectionIDColumn);
            colDef = stdConn.PresetDefinitions.Add(columnId);
            colDef.Hidden = true;
            colDef.StartVisible = false;
            colDef.Name = "SFACollectionID";

            stdConn.PresetColumnsFirst = true;
            stdConn.OnlyPresetColumns = true;
            // SetConnector is called last, after all presets and both flags are set on the
            // connector.
            SetConnector(stdConn);
        }

        /// <summary>
        /// Sets which collection's rows are shown. Clearing the selection first keeps no row of the
        /// previous collection selected. FilterSequence is cleared before the single equality
        /// filter is added, so only one collection filter is ever active. For example, a collection
        /// with ID 7 shows only rows whose SFACollectionID is 7.
        /// </summary>
        public void SetCurrentSfaCollection(SFACollectionRow sfaCollection)
        {
            Selection.Clear();
            m_CurrentSfaCollection = sfaCollection;
            FilterSequence.Clear();
            if (sfaCollection == null)
            {
                // A null collection maps to -1, so rows show only if their collection ID is -1.
                FilterSequence.Add(new ColumnId(m_StandardFolderAssignmentDataTable.SFACollectionIDColumn),
                                   QueryTypes.IsEqualTo, -1);
                return;
            }
            FilterSequence.Add(new ColumnId(m_StandardFolderAssignmentDataTable.SFACollectionIDColumn),
                               QueryTypes.IsEqualTo, sfaCollection.ID);
        }
        #endregion // methods
    }
}
