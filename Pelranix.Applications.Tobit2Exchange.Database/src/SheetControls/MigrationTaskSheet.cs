using System.Windows.Forms;
using Pelranix.Components.Sheet;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    /// <summary>
    /// Grid of migration tasks, offered in a short or a detailed layout. Rows are filtered by
    /// migration sequence, deleted tasks are excluded, and inactive tasks can optionally be
    /// excluded.
    /// </summary>
    public class MigrationTaskSheet : SheetControlEx
    {
        #region Member
        private MigrationTaskConnector m_DataTableConnector;
        /// <summary>
        /// Remembers the sequence last passed to SetCurrentMigrationSequence. null means no
        /// sequence is shown.
        /// </summary>
        private MigrationDataSet.MigrationSequenceRow m_CurrentMigrationSequence;
        /// <summary>
        /// Kept so that SetCurrentMigrationSequence can rebuild its filter on the sequence ID
        /// column. It must be assigned before InitiateConnector and SetCurrentMigrationSequence
        /// run.
        /// </summary>
        private MigrationDataSet.MigrationTaskDataTable m_MigrationTaskDataTable;
        #endregion Member

        #region Properties
        /// <summary>
        /// Der Connector, welcher hinter dieser Sheet steckt.
        /// </summary>
        public override DataTableConnector DataTableConnector
        {
            get { return this.m_DataTableConnector; }
        }
        #endregion Properties

        /// <summary>
        /// Instanziert eine neue MigrationTaskSheet
        /// </summary>
        /// <param name="owner">Ein Control, welches das Parent der SheetControl sein soll</param>
        /// <param name="migrationTaskDataTable">Die Datatable, welche angezeigt werden soll</param>
        public MigrationTaskSheet( Control owner, MigrationDataSet.MigrationTaskDataTable migrationTaskDataTable, DetailLevel detailLevel, bool showOnlyActive )
            : base( owner )
        {
            // Consts
            this.m_MigrationTaskDataTable = migrationTaskDataTable;

            // Connector instanziieren
            this.InitiateConnector( migrationTaskDataTable, detailLevel, showOnlyActive );

            // Spalten auf adequate Breite bringen
            this.AutoFitAllColumns();

            // Appearance and layout depend on the detail level. Any value other than the two enum
            // members keeps the default appearance.
            if ( detailLevel == DetailLevel.AllDetails )
            {
                // Statik 3D
                this.Appearance = SheetAppearance.Normal3D;

                // Caption width for the card view in the detailed layout.
                this.m_CardsCalculatedCaptionWidth = 120;
            }
            else if ( detailLevel == DetailLevel.OnlySummary )
            {
                // Schattierung 3D
                this.Appearance = SheetAppearance.Shaded3D;

                // Treffende Spalte als Füll-up Spalte
                this.FillUpColumnIndex = 2;
            }

            // keine Sequenz ausgewählt
            this.SetCurrentMigrationSequence( null );
        }

        /// <summary>
        /// Instanziert eine neue MigrationTaskSheet
        /// </summary>
        /// <param name="owner">Ein Control, welches das Parent der SheetControl sein soll</param>
        /// <param name="migrationSequenceRow">Die Zeile der MigrationSequenceTable</param>
        public MigrationTaskSheet( Control owner, MigrationDataSet.MigrationSequenceRow migrationSequenceRow, DetailLevel detailLevel, bool showOnlyActive )
            : this( owner, migrationSequenceRow.MigrationSequenceDataTableOfThisRow.MigrationDataSetOfThisTable.MigrationTask, detailLevel, showOnlyActive )
        {
            // auf reguläre Sequence filtern
            this.SetCurrentMigrationSequence( migrationSequenceRow );
        }

        /// <summary>
        /// Initiiert den Connector für diese MigrationTaskSheet
        /// </summary>
        /// <param name="migrationTaskDataTable">Die Datatable, welche angezeigt werden soll</param>
        public void InitiateConnector( MigrationDataSet.MigrationTaskDataTable migrationTaskDataTable, DetailLevel detailLevel, bool showOnlyActive )
        {
            // neuer Connector
            MigrationTaskConnector con = new MigrationTaskConnector( migrationTaskDataTable );
            // A new connector replaces the previous one on each call. All presets must be added
            // before SetConnector runs.
            this.m_DataTableConnector = con;

            // Spaltendefinitionen
            ColumnId columnId = null;
            ColumnDefinition colDef = null;
            
            // Aufgaben-Name
            columnId = new ColumnId( migrationTaskDataTable.NameOfTaskColumn );
            // Presets are added in display order, and PresetColumnsFirst keeps them in front. The
            // task name is always column 0.
            colDef = con.PresetDefinitions.Add( columnId );
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "Aufgabennamen";

            // TobitFolderName
            if ( detailLevel == DetailLevel.AllDetails )
            {
                // The folder-name columns use the add-on enum values as their IDs, because they do
                // not come from the DataTable.
                columnId = new ColumnId( (int)MigrationTaskColAddOn.TobitFolderName );
                colDef = con.PresetDefinitions.Add( columnId );
                colDef.Hidden = false;
                colDef.StartVisible = true;
            }

            // TobitFolderFullPath
            columnId = new ColumnId( (int)MigrationTaskColAddOn.TobitFolderFullPath );
            // The full source path is shown at both levels. In the summary layout it is column 1.
            colDef = con.PresetDefinitions.Add( columnId );
            colDef.Hidden = false;
            colDef.StartVisible = true;

            // ExchangeFolderName
            if ( detailLevel == DetailLevel.AllDetails )
            {
                columnId = new ColumnId( (int)MigrationTaskColAddOn.ExchangeFolderName );
                colDef = con.PresetDefinitions.Add( columnId );
                colDef.Hidden = false;
                colDef.StartVisible = true;
            }

            // ExchangeFolderFullPath
            columnId = new ColumnId( (int)MigrationTaskColAddOn.ExchangeFolderFullPath );
            // In the summary layout this is column 2, the column that FillUpColumnIndex stretches.
            // Adding or removing an earlier summary column shifts this index.
            colDef = con.PresetDefinitions.Add( columnId );
            colDef.Hidden = false;
            colDef.StartVisible = true;

            // CreateDate
            if ( detailLevel == DetailLevel.AllDetails )
            {
                columnId = new ColumnId( migrationTaskDataTable.CreateDateColumn );
                colDef = con.PresetDefinitions.Add( columnId );
                colDef.Hidden = false;
                colDef.StartVisible = true;
                colDef.Name = "erzeugt am";
            }

            // ChangeDate
            if ( detailLevel == DetailLevel.AllDetails )
            {
                columnId = new ColumnId( migrationTaskDataTable.ChangeDateColumn );
                colDef = con.PresetDefinitions.Add( columnId );
                colDef.Hidden = false;
                colDef.StartVisible = true;
                colDef.Name = "geändert am";
            }

            // Description
            if ( detailLevel == DetailLevel.AllDetails )
            {
                columnId = new ColumnId( migrationTaskDataTable.DescriptionColumn );
                colDef = con.PresetDefinitions.Add( columnId );
                colDef.Hidden = false;
                colDef.StartVisible = true;
                colDef.Name = "Beschreibung";
            }

            // DeleteTargetFolderBeforeMigration
            if ( detailLevel == DetailLevel.OnlySummary )
            {
                // This column is shown only in the summary layout. The true caption warns that old
                // elements will be deleted, and false shows an empty cell.
                columnId = new ColumnId( (int)MigrationTaskColAddOn.DeleteTargetFolderBeforeColumn );
                colDef = con.PresetDefinitions.Add( columnId );
                colDef.Hidden = false;
                colDef.StartVisible = true;
                colDef.Name = "Elemente löschen";
                colDef.SetTypeTemplate( new BooleanTypeTemplate( "Alte Elemente werden GELÖSCHT", "" ) );
            }

            // Active
            ColumnId colId_Active = new ColumnId( migrationTaskDataTable.ActiveColumn );
            colDef = con.PresetDefinitions.Add( colId_Active );
            colDef.Hidden = false;
            colDef.StartVisible = true;
            colDef.Name = "Aktiv?";
            colDef.SetTypeTemplate( new BooleanTypeTemplate( "Aktiv", "Inaktiv" ) );


            // versteckte Spalten, die an jede Tabelle angehangen werden

            // ID
            columnId = new ColumnId( migrationTaskDataTable.IDColumn );
            // Hidden technical columns follow, and they are appended at both detail levels.
            // Filters can only address columns that the connector knows.
            colDef = con.PresetDefinitions.Add( columnId );
            colDef.Hidden = true;
            colDef.StartVisible = false;
            colDef.Name = "ID";

            // FK MigrationSequenceID
            columnId = new ColumnId( migrationTaskDataTable.MigrationSequenceIDColumn );
            // The sequence foreign key must be present, because SetCurrentMigrationSequence
            // filters on it.
            colDef = con.PresetDefinitions.Add( columnId );
            colDef.Hidden = true;
            colDef.StartVisible = false;
            colDef.Name = "MigrationSequenceID";

            // Deleted
            ColumnId colId_deleted = new ColumnId( migrationTaskDataTable.DeletedColumn );
            colDef = con.PresetDefinitions.Add( colId_deleted );
            colDef.Hidden = true;
            colDef.StartVisible = false;
            colDef.Name = "Deleted";

            con.PresetColumnsFirst = true;
            // Table columns without a preset are not shown, so any new field needs its own preset
            // here.
            con.OnlyPresetColumns = true;

            // Filters are set after SetConnector, so they apply to the sheet that is already
            // connected.
            this.SetConnector( con );

            // == Filter ==
            // Gelöschte Zeilen vom Anzeigen ausschließen
            this.FilterSequence.Clear();
            // Marked permanent so that deleted tasks stay excluded.
            Filter fil_Deleted = this.FilterSequence.Add( colId_deleted, QueryTypes.Equal, false );
            fil_Deleted.Permanent = true;

            // Nur aktive Zeilen anzeigen
            if ( showOnlyActive )
            {
                // Added only when showOnlyActive is set. Otherwise inactive tasks are listed and
                // labelled as inactive.
                Filter fil_Active = this.FilterSequence.Add( colId_Active, QueryTypes.Equal, true );
                fil_Active.Permanent = true;
            }
        }

        /// <summary>
        /// Die derzeitig ausgewählte MigrationTaskRow. 
        /// Gibt null zurück, wenn keine/mehrere Tasks ausgewählt ist/sind.
        /// </summary>
        public MigrationDataSet.MigrationTaskRow SelectedMigrationTaskRow
        {
            get
            {
                if ( this.Selection != null && this.Selection.Current != null && this.Selection.Current.Reference != null )
                {
                    // "as" yields null for records that wrap something other than a task row, so
                    // the getter returns null.
                    MigrationDataSet.MigrationTaskRow migrationTaskRow = this.Selection.Current.Reference as MigrationDataSet.MigrationTaskRow;
                    if ( migrationTaskRow != null )
                        return migrationTaskRow;
                }

                return null;
            }
            set
            {
                // Selektion löschen
                this.Selection.Clear();

                // passenden Task-Record ermitteln
                SheetRecord sheetRecord = null;
                // The loop scans every record without breaking, so if the same row is referenced
                // twice the last match wins.
                MigrationDataSet.MigrationTaskRow mtRow;
                foreach ( SheetRecord rec in this.Records )
                {
                    mtRow = rec.Reference as MigrationDataSet.MigrationTaskRow;
                    if ( mtRow == value )
                        sheetRecord = rec;
                }

                // Record auswählen
                this.Selection.Add( sheetRecord );
            }
        }

        /// <summary>
        /// Stellt die Ansicht auf eine bestimmte Migrationssequenz ein. Bei null werden keine Aufgaben angezeigt.
        /// </summary>
        /// <param name="migrationSequence">Migrationssequenz (oder null, wenn keine anzuzeigen sind)</param>
        public void SetCurrentMigrationSequence( MigrationDataSet.MigrationSequenceRow migrationSequence )
        {
            // evtl. Selektion löschen
            this.Selection.Clear();

            // Filter löschen
            this.m_CurrentMigrationSequence = migrationSequence;
            // Existing filter entries are removed before the sequence filter is added again, so at
            // most one sequence condition is built here.
            this.FilterSequence.Clear();

            // filtern?
            if ( migrationSequence == null )
            {
                // auf invalide ID setzen
                this.FilterSequence.Add( new ColumnId( m_MigrationTaskDataTable.MigrationSequenceIDColumn ), QueryTypes.Equal, -1 );
            }
            else
            {
                // nach aktuelle MigrationsSequenceID-Filtern
                this.FilterSequence.Add( new ColumnId( m_MigrationTaskDataTable.MigrationSequenceIDColumn ), QueryTypes.Equal, migrationSequence.ID );
            }
        }

        /// <summary>
        /// Gibt an, in welcher Detailstufe die MigrationTaskSheet angezeigt werden soll
        /// </summary>
        public enum DetailLevel
        {
            /// <summary>
            /// Nur Zusammenfassung (z.B. Startseite)
            /// </summary>
            OnlySummary = 0,
            /// <summary>
            /// Alle Details (z.B. MigrationSequenceEditor)
            /// </summary>
            AllDetails = 1,
            /// <summary>
            /// Die Aufgaben der gewählten Sammlung im Hauptfenster
            /// </summary>
            CurrentSequenceDetails = AllDetails,
        }

        /// <summary>
        /// Werte der Zusatzspalten (ungleich die aus der MigrationTaskRow stammenden)
        /// </summary>
        public enum MigrationTaskColAddOn
        {
            /// <summary>
            /// TobitFolderName
            /// </summary>
            TobitFolderName = 0,
            /// <summary>
            /// TobitFolderFullPath
            /// </summary>
            TobitFolderFullPath = 1,
            /// <summary>
            /// ExchangeFolderName
            /// </summary>
            ExchangeFolderName = 2,
            /// <summary>
            /// ExchangeFolderFullPath
            /// </summary>
            ExchangeFolderFullPath = 3,
            /// <summary>
            /// DeleteTargetFolderBeforeMigration
            /// </summary>
            DeleteTargetFolderBeforeColumn = 4
        }
    }
}
