using System;
using System.Windows.Forms;

using Pelranix.Components.Sheet;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    /// <summary>
    /// Eine Ableitung von <c>SheetControlEx</c> zum Anzeigen der Migration von Tobit.genius Elementen nach Exchange.
    /// </summary>
    /// <remarks>
    /// Das MigratedElementSheet zeigt alle Elemente die entweder fehlerhaft von Tobit.genius nach Exchange migriert wurden, oder den Migrationsstatus unbekannt zeigen
    /// </remarks>
    public class MigratedElementSheet : SheetControlEx, Pelranix.GlobalInterfaces.IProgressEventsT2Ex
    {
        /// <summary>
        /// Der <c>ISheetConnector</c> zur Anbindung der Daten.
        /// </summary>
        /// <remarks>
        /// Status der Migration nach Exchange, Subject der elemente und Elementtyp wird im Connector aufbereitet
        /// </remarks>
        private MigratedElementConnector m_DataTableConnector;
        /// <summary>
        /// Der Dateifilter für den FilterSequence für den Tobit.genius Empfängerordner, weil <c>OrCombinedFilter</c> überschreitbar ist
        /// </summary>
        private BaseCombinedFilter m_FilterTobitFolder;
        /// <summary>
        /// Der Dateifilter für den FilterSequence für die Migrationsausführung, weil <c>OrCombinedFilter</c> überschreibbar ist
        /// </summary>
        private BaseCombinedFilter m_FilterMigrationExecution;
        /// <summary>
        /// Der Dateifilter für den FilterSequence die Migrationserfolg, weil <c>OrCombinedFilter</c> überschreibbar ist
        /// </summary>
        private BaseCombinedFilter m_FilterSuccess;

        public event EventHandler<Pelranix.GlobalInterfaces.ProgressStartEventArgs> ProgressStart;
        /// <summary>
        /// Spalte des Empfängerordners in der Tabelle
        /// </summary>
        private SheetColumn m_ColumnTobitFolder;
        /// <summary>
        /// Spalte der Migrationsausführung in der Tabelle
        /// </summary>
        private SheetColumn m_ColumnMigrationExecution;
        /// <summary>
        /// Spalte des Migrationserfolges in der Tabelle
        /// </summary>
        private SheetColumn m_ColumnSuccess;

        /// <summary>
        /// Enthält alle migrierten DatenElemente von Tobit.genius nach Exchange
        /// </summary>
        /// <remarks>
        /// zeigt alle Elemente die entweder fehlerhaft von Tobit.genius nach Exchange migriert wurden, oder den Migrationsstatus unbekannt zeigen
        /// </remarks>
        private MigrationDataSet.MigratedElementDataTable m_MigrationElementDataTable;
        #region Progress IProgessEvent

        /// <summary>
        /// The <c>event</c>, which is occured when a progress is started e.g. while loading
        /// </summary>
        /// <remarks>
        /// The event indicates that a progress started and user interaction is not neccessary but can be provided. <para/>
        /// The event is e.g. used by <c>T2xDbApp</c> to show a loading dialog
        /// </remarks>
        public event EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs> ProgressOccured;
        /// <summary>
        /// The <c>event</c> which occured when the progress is finished
        /// </summary>
        public event EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs> ProgressFinished;

        /// <summary>
        /// Provides progress indicating status messages
        /// </summary>
        public void OnProgressStart(Pelranix.GlobalInterfaces.ProgressStartEventArgs progressStartEventArgs)
        {
            if (ProgressStart != null)
                ProgressStart(this, progressStartEventArgs);
        }
        /// <summary>
        /// Provides progress indicating status messages
        /// </summary>
        public void OnProgressStart(string message)
        {
            if (ProgressStart != null)
                ProgressStart(this, new Pelranix.GlobalInterfaces.ProgressStartEventArgs(message));
        }
        /// <summary>
        /// Provides progress indicating status messages
        /// </summary>
        public void OnProgressStart(string message, string messageTitle)
        {
            if (ProgressStart != null)
                ProgressStart(this, new Pelranix.GlobalInterfaces.ProgressStartEventArgs(message, messageTitle));
        }

        /// <summary>
        /// Provides progress indicating status messages
        /// </summary>
        public void OnProgressOccured(Pelranix.GlobalInterfaces.ProgressOccuredEventArgs progressOccuredEventArgs)
        {
            if (ProgressOccured != null)
                ProgressOccured(this, progressOccuredEventArgs);
        }

        /// <summary>
        /// Provides progress indicating status messages
        /// </summary>
        public void OnProgressOccured(string message)
        {
            if (ProgressOccured != null)
                ProgressOccured(this, new Pelranix.GlobalInterfaces.ProgressOccuredEventArgs(message));
        }

        /// <summary>
        /// Provides progress indicating status messages
        /// </summary>
        public void OnProgressFinished(Pelranix.GlobalInterfaces.ProgressFinishedEventArgs progressFinishedEventArgs)
        {
            if (ProgressFinished != null)
                ProgressFinished(this, progressFinishedEventArgs);
        }


        /// <summary>
        /// Provides progress indicating status messages
        /// </summary>
        public void OnProgressFinished(string message)
        {
            if (ProgressFinished != null)
                ProgressFinished(this, new Pelranix.GlobalInterfaces.ProgressFinishedEventArgs(message));
        }

        #endregion
        /// <summary>
        /// Bietet die eingestellten Spalten im Tobit.genius Migrationsdatenbearbeiter an 
        /// </summary>
        public override DataTableConnector DataTableConnector
        {
            get
            {
                return m_DataTableConnector;
            }
        }
        private System.Windows.Forms.ImageList m_ImageList;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Erzeuge die Liste und initialisiere den verwendeten Connector
        /// </summary>
        /// <param name="owner">Das Formular auf dem die Liste angezeigt wird</param>
        /// <param name="migrationElementDataTable">Enthält alle migrierten Elemente und ist die Datenquelle</param>
        /// <param name="detailLevel">detailLevel Zeigt an welche Details gezeigt werden sollen: <c>DetailLevel.OnlySummary</c> zeigt nur das Minimum, <c>DetailLevel.AllDetails</c> zeigt stadessen mehr Anzeigedetails an.</param>
        /// <remarks>
        /// Die Liste wird in den Modus Kartnr<c>SheetControlAppearance.Cards</c> gesetzt wenn <para/>
        /// <c>MigratedElementSheet.DetailLevel.AllDetails == detailLevel</c><para/>
        /// Und in den ListenModus <c>SheetControlAppearance.SideBySide</c> wenn <para/>
        /// <c>MigratedElementSheet.DetailLevel.OnlySummary == detailLevel</c>
        /// </remarks>
        public MigratedElementSheet(System.Windows.Forms.Control owner, MigrationDataSet.MigratedElementDataTable migrationElementDataTable, DetailLevel detailLevel) : base(owner)
        {
            InitializeComponent();

            this.m_MigrationElementDataTable = migrationElementDataTable;

            InitiateConnector(migrationElementDataTable, detailLevel);

            if (detailLevel == DetailLevel.AllDetails)
            {
                Appearance = SheetAppearance.Cards;
                // Caption width for the card layout, only set in the AllDetails mode.
                m_CardsCalculatedCaptionWidth = 120;
            }
            else if (detailLevel == DetailLevel.OnlySummary)
            {
                Appearance = SheetAppearance.SideBySide;
            }

            // All three filters are OR lists so several folders, tasks or states can be combined;
            // they stay separate objects so each can be cleared and refilled alone.
            m_FilterTobitFolder = new OrCombinedFilter();
            m_FilterMigrationExecution = new OrCombinedFilter();
            m_FilterSuccess = new OrCombinedFilter();
            // TobitFolder Filter
            AndCombinedFilter tmpAndCombinedFilter = new AndCombinedFilter();
            // The three OR lists are joined by AND, so a record must match folder, task and
            // success filter at once; an empty OR list is left to the sheet's filter semantics.
            tmpAndCombinedFilter.SubFilters.Add(m_FilterMigrationExecution);
            tmpAndCombinedFilter.SubFilters.Add(m_FilterTobitFolder);
            tmpAndCombinedFilter.SubFilters.Add(m_FilterSuccess);
            // Only this single AND filter is placed in FilterSequence; later filter changes edit
            // its sub-lists instead of replacing the sequence.
            this.FilterSequence.Add(tmpAndCombinedFilter);

            // Starts with a folder ID of -1, so the list shows no records until SetFilter is
            // called.
            SetNoRecordsFilter();
        }

        /// <summary>
        /// Was migrated structure <c>DetailLevel</c>gives the available detail level
        /// </summary>
        /// <remarks>
        /// <c>DetailLevel.OnlySummary</c> gives few in formation with than with <c>DetailLevel.AllDetails</c>
        /// </remarks>
        public enum DetailLevel
        {
            /// <summary>
            /// Anzeige von weniger anzeigeinteressanten Informationen
            /// </summary>
            OnlySummary, 
            /// <summary>
            /// Alle anzeigeinteressanten Informationen darstellen
            /// </summary>
            AllDetails,
            /// <summary>
            /// Name im Hauptfenster für AllDetails
            /// </summary>
            Details = AllDetails
        }
        /// <summary>
        /// Gibt Int Zuornungen für die Komplexspalten von <c>OnlineMigrationDataTable</c>
        /// </summary>
        /// <remarks>
        /// Der Name der Spaltenvariable ist der eigentliche zuordnungsstring : z.B. MigrationExecutionTime . Es gilt zu beachten, dass der Name der Spalte den Spaltennamen wiedergibt. in diesem Fall MigrationExecutionTime ein Aufgabenstart.<para/> 
        /// Es handelt sich bei MigrationExecutionTime um den startzeitpunkt der zu deser Aufgabe gehört
        /// </remarks>
        public enum MigrationElementColAddOn
        {
            TobitFolderName,
            TobitFolderPath,
            MigrationExecutionName,
            MigrationExecutionTime,
            ExchangeFolderName,
            ExchangeFolderPath,
            MigrationStateIcon,
            MigrationStateText
        }

        /// <summary>
        /// Initialisiert den Connector <c>MigratedElementConnector</c> und ersetzt somit den Standardconnector
        /// </summary>
        /// <param name="migrationElementDataTable">Enthält alle migrierten Elemente und ist die Datenquelle</param>
        /// <param name="detailLevel">Zeigt an welche Details gezeigt werden sollen: <c>DetailLevel.OnlySummary</c> zeigt nur das Minimum, <c>DetailLevel.AllDetails</c> zeigt stadessen mehr Anzeigedetails an.</param>
        /// <remarks>Die gezeigten ColummnIDs sind aktuell: ID, MigrationSuccessState, TobitFolder, Exchangefolder, Subject und ElementType (name der Spalte an der Quelle).<para/> Die zusätzlich in Connector vorhandenen Spaltendarstellungen Prefix MigrationElementColAddOn sind : 
        /// <list type="number">
        ///     <item>
        ///         <description>TobitFolderName</description>
        ///     </item>
        ///     <item>
        ///         <description>TobitFolderPath</description>
        ///     </item>
        ///     <item>
        ///         <description>MigrationExecutionName</description>
        ///     </item>
        ///     <item>
        ///         <description>MigrationExecutionTime</description>
        ///     </item>
        ///     <item>
        ///         <description>ExchangeFolderName</description>
        ///     </item>
        ///     <item>
        ///         <description>ExchangeFolderPath</description>
        ///     </item>
        ///     <item>
        ///         <description>MigrationStateIcon</description>
        ///     </item>
        ///     <item>
        ///         <description>MigrationStateText</description>
        ///     </item>
        /// </list>
        /// </remarks>
        public void InitiateConnector(MigrationDataSet.MigratedElementDataTable migrationElementDataTable, DetailLevel detailLevel)
        {

            // The connector is kept in m_DataTableConnector so EndUpdate can hand it back to the
            // sheet after BeginUpdate reset it.
            MigratedElementConnector tmpMigratedElementConnector = new MigratedElementConnector(migrationElementDataTable);
            m_DataTableConnector = tmpMigratedElementConnector;

            ColumnId tmpColumnId;
            ColumnDefinition tmpColumnDefinition;

            /// icon
            tmpColumnId = new ColumnId(6);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);
            ImageListRelations tmpImageListRelations = new ImageListRelations();
            // Each relation maps a status value (first argument) to an image index in m_ImageList
            // (second argument) with tooltip text; 7, 5 and 6 all share image 1.
            tmpImageListRelations.Add(7, 1, "Ordnerfehler (kompletter Ordner)");
            tmpImageListRelations.Add(5, 1, "Ordnerfehler (einige Elemente komplett)");
            tmpImageListRelations.Add(6, 1, "Ordnerfehler (einige Elemente teilweise)");

            tmpImageListRelations.Add(2, 2, "Elementfehler");

            tmpImageListRelations.Add(4, 5, "Lizenz fehlt");

            tmpImageListRelations.Add(3, 3, "teilweiser Elementfehler");
            // -1 is the value GetData returns for the icon when the success state is null, so it
            // must stay mapped here.
            tmpImageListRelations.Add(-1, 3, "Status unbekannt");

            tmpImageListRelations.Add(0, 0, "Erfolgreich");

            ImageListTypeTemplate tmpImageListTypeTemplate = new ImageListTypeTemplate(m_ImageList, tmpImageListRelations);
            tmpColumnDefinition.SetTypeTemplate(tmpImageListTypeTemplate);


            tmpColumnDefinition.DefaultWidth = 23;
            tmpColumnDefinition.Name = "#";
            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;

            // migration status
            tmpColumnId = new ColumnId(7);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);

            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;
            tmpColumnDefinition.Name = "Status";
            tmpColumnDefinition.DefaultWidth = 60;

            // subject
            tmpColumnId = new ColumnId(migrationElementDataTable.SubjectColumn);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);

            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;
            tmpColumnDefinition.Name = "Betreff";
            tmpColumnDefinition.DefaultWidth = 150;

            // element type
            tmpColumnId = new ColumnId(migrationElementDataTable.InternalElementTypeColumn);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);

            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;
            tmpColumnDefinition.Name = "Typ";
            tmpColumnDefinition.DefaultWidth = 70;

            /// tefolder
            tmpColumnId = new ColumnId(5);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);
            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true; 
            tmpColumnDefinition.DefaultWidth = 150;
            // Exchange folder path (add-on 1 is TobitFolderPath per the connector mapping) is used
            // below as the grouping column.
            ColumnId tmpExchangeColumnID = new ColumnId(1); // GruppierungsID

            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpExchangeColumnID);
            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;

            // creationtime
            tmpColumnId = new ColumnId(migrationElementDataTable.CreateDateColumn);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);
            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;
            tmpColumnDefinition.Name = "erzeugt am";

            /// internalerrortext
            tmpColumnId = new ColumnId(migrationElementDataTable.InternalErrorTextColumn);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);
            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;
            tmpColumnDefinition.Name = "Fehlertext";
            tmpColumnDefinition.DefaultWidth = 150;


            /// migrationexecutionname
            tmpColumnId = new ColumnId(4);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);

            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;

            /// tobitfoldername
            tmpColumnId = new ColumnId(0);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);

            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;

            /// exchangefoldername
            tmpColumnId = new ColumnId(2);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);

            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;

            /// migrationexecutiontime
            tmpColumnId = new ColumnId(3);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);

            tmpColumnDefinition.Hidden = false;
            tmpColumnDefinition.StartVisible = true;

            /// id
            tmpColumnId = new ColumnId(migrationElementDataTable.IDColumn);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);
            tmpColumnDefinition.Hidden= true;
            tmpColumnDefinition.StartVisible = false;
            tmpColumnDefinition.Name = "ID";

            /// Satusnumber
            ColumnId tmpStatusIrgendirwas = new ColumnId(migrationElementDataTable.InternalMigrationSuccessStateColumn);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpStatusIrgendirwas);
            tmpColumnDefinition.Hidden = true;
            tmpColumnDefinition.StartVisible = false;
            tmpColumnDefinition.Name = "StatusNumber";
            tmpColumnDefinition.DefaultWidth = 60;

            /// MigrationExecutionID
            ColumnId tmpDasIrgendirwas = new ColumnId(migrationElementDataTable.MigrationExecutionIDColumn);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpDasIrgendirwas);
            tmpColumnDefinition.Hidden = true;
            tmpColumnDefinition.StartVisible = false;
            tmpColumnDefinition.Name = "MigrationExecutionID";

            /// TobitFolderID
            ColumnId tmpDieIrgendirwas = new ColumnId(migrationElementDataTable.TobitFolderIDColumn);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpDieIrgendirwas);
            tmpColumnDefinition.Hidden = true;
            tmpColumnDefinition.StartVisible = false;
            tmpColumnDefinition.Name = "TobitFolderID";

            /// ExchangeFolderID
            tmpColumnId = new ColumnId(migrationElementDataTable.ExchangeFolderIDColumn);
            tmpColumnDefinition = tmpMigratedElementConnector.PresetDefinitions.Add(tmpColumnId);
            tmpColumnDefinition.Hidden = true;
            tmpColumnDefinition.StartVisible = false;
            tmpColumnDefinition.Name = "ExchangeFolderID";

            // Columns is only filled after SetConnector, so the column lookups below must come
            // after this call.
            SetConnector(tmpMigratedElementConnector);

            // These three hidden columns hold raw IDs and state numbers, which the filters compare
            // against.
            m_ColumnTobitFolder = this.Columns[tmpDieIrgendirwas];
            m_ColumnMigrationExecution = Columns[tmpDasIrgendirwas];
            m_ColumnSuccess = Columns[tmpStatusIrgendirwas];

            // Replaces any existing grouping with a single ascending grouping by column ID 1.
            GroupSequence.Clear();
            GroupCriteria tmpGroupCriteria = new GroupCriteria(Columns[tmpExchangeColumnID], SortDirection.Lower);

            GroupSequence.Add(tmpGroupCriteria);
        }

        #region Public Sheet Methods
        /// <summary>
        ///  aufzählung der verfügbaren Richtugnen
        /// </summary>
        private enum PreviousNextDirection
        {
            Next,
            Previous
        }
        /// <summary>
        /// Gibt das in die entsprechende Richtung stehende Element der aktuellen selektierten Zeile
        /// </summary>
        /// <param name="direction">Angabe der gewünschten Richtung in der, das Element stehen soll</param>
        /// <returns>Gibt das entsprechende Element von SelectedMigrationElementRow der angegebenen Richtung wieder</returns>
        private MigrationDataSet.MigratedElementRow GetPreviousNextSelectedMigrationElementRow(PreviousNextDirection direction)
        {
            bool NextElementFound = false; 
            MigrationDataSet.MigratedElementRow selectedRow = SelectedMigrationElementRow;
            MigrationDataSet.MigratedElementRow previousElement = null;
            // Walks the visible (filtered and sorted) records, so navigation follows what the user
            // sees.
            foreach (SheetRecord tmpSheetRecord in VisibleRecords)
            {
                if (NextElementFound)
                {
                    // Returns the record right after the selected one; the Next direction reaches
                    // here on the following iteration.
                    return tmpSheetRecord.Reference as MigrationDataSet.MigratedElementRow;
                }
                if (tmpSheetRecord.Reference == selectedRow)          // If zu findende Zeile
                {
                    NextElementFound = true;
                    if (direction == PreviousNextDirection.Previous)
                    {
                        // Null when the selected row is the first visible one.
                        return previousElement;
                    }
                }
                else
                {
                    // Only non-selected rows are remembered, so previousElement is the row just
                    // before the selection.
                    previousElement = (tmpSheetRecord.Reference as MigrationDataSet.MigratedElementRow);
                }
            }
            // Also reached when nothing is selected or the selection is not among the visible
            // records.
            return null;    // Bearbeitung nicht erfolgt, weil kein vorhergehendes/nachfolgendes Element existiert
        }

        /// <summary>
        /// gibt das vorherige Element des aktuell selektierten zurück
        /// </summary>
        public MigrationDataSet.MigratedElementRow GetPreviousSelectedMigrationElementRow()
        {
            return GetPreviousNextSelectedMigrationElementRow(PreviousNextDirection.Previous);
        }
        /// <summary>
        /// gibt das nachfolgendes Element des aktuell selektierten zurück
        /// </summary>
        public MigrationDataSet.MigratedElementRow GetNextSelectedMigrationElementRow()
        {
            return GetPreviousNextSelectedMigrationElementRow(PreviousNextDirection.Next);
        }

        /// <summary>
        /// <value>SelectedMigrationElementRow</value> gibt das zur aktuelle selektierten Zeile zugehörige <c>MigratedElementRow</c> zurück, sowie setzt das auszuwählende zu den bereits im MigrationElementDataTable vorhandenen.
        /// </summary>
        public MigrationDataSet.MigratedElementRow SelectedMigrationElementRow
        {
            get
            {
                // Null when there is no selection or the current record is not a
                // MigratedElementRow.
                if (Selection != null && Selection.Current != null && Selection.Current.Reference != null)
                {
                    MigrationDataSet.MigratedElementRow migratedElementRow = Selection.Current.Reference as MigrationDataSet.MigratedElementRow;
                    if (migratedElementRow != null)
                    {
                        return migratedElementRow;
                    }
                }
                return null;
            }
            set
            {
                Selection.Clear();
                SheetRecord toBeSelectedTableRow = null;
                // Searches all records, not only visible ones; if the row is listed twice the last
                // match wins.
                foreach (SheetRecord tmpRecord in Records)
                {
                    MigrationDataSet.MigratedElementRow tmpMigratedElementRow = tmpRecord.Reference as MigrationDataSet.MigratedElementRow;
                    if (tmpMigratedElementRow == value)
                    {
                        toBeSelectedTableRow = tmpRecord;
                    }
                }
                // If value is not found, null is passed to Selection.Add.
                Selection.Add(toBeSelectedTableRow);
            }
        }
        #endregion

        #region "Empfangen und Senden"

        /// <summary>
        /// Reset dieser row innerhalb des Updates
        /// </summary>
        public override void BeginUpdate()
        {
            // Detaches the connectors while the data changes; GetData returns null for foreign
            // records while InUpdate instead of throwing.
            ResetConnectors();
        }
        /// <summary>
        /// setzt den <c>ISheetConnector</c> auf den eigenen <c>MigratedElementSheet.MigratedElementConnector</c>
        /// </summary>
        public override void EndUpdate()
        {
            SetConnector(m_DataTableConnector);
        }

        /// <summary>
        /// Setzt alle Filter zurück
        /// </summary>
        /// <seealso cref="AddFilter"/>
        public void ClearFilter()
        {
            // Clearing only the sub-lists keeps the AND filter structure built in the constructor
            // intact.
            this.m_FilterTobitFolder.SubFilters.Clear();
            this.m_FilterMigrationExecution.SubFilters.Clear();
            this.m_FilterSuccess.SubFilters.Clear();
        }
        
        /// <summary>
        /// Setzt den speziellen Filter für keine Elemente
        /// </summary>
        /// <seealso cref="ClearFilter"/>
        public void SetNoRecordsFilter()
        {
            m_FilterTobitFolder.SubFilters.Clear();
            // Matches no folder ID of -1, which hides every record; ClearFilter removes it again.
            m_FilterTobitFolder.SubFilters.Add(m_ColumnTobitFolder, QueryTypes.Equal, -1);
        }
        /// <summary>
        /// Fügt einen <c>MigrationDataSet.MigrationExecutionRow</c> der Filterliste hinzu  
        /// </summary>
        /// <param name="migrationExecution">Die anzuzeigende Migrationsausführung</param>
        /// <seealso cref="ClearFilter"/>
        public void AddFilter(MigrationDataSet.MigrationExecutionRow migrationExecution)
        {
            // Selection is cleared because the selected record may be filtered out.
            this.Selection.Clear();
            if (migrationExecution != null)
            {
                m_FilterMigrationExecution.SubFilters.Add(m_ColumnMigrationExecution, QueryTypes.Equal, migrationExecution.ID);
                OnProgressOccured("Aufgabenfilter: " + migrationExecution.NameOfExecution);
            }
        }
        /// <summary>
        /// Fügt einen <c>MigrationDataSet.TobitFolderRow</c> der Filterliste hinzu  
        /// </summary>
        /// <param name="tobitFolder">Der Zielordner von dem aus migriert wird</param>
        /// <param name="showSubFolders">Gibt an, ob Unterordner auch mit angezeigt wreden sollen</param>
        /// <seealso cref="ClearFilter"/>
        public void AddFilter(MigrationDataSet.TobitFolderRow tobitFolder, bool showSubFolders)
        {
            this.Selection.Clear();
            if (tobitFolder != null)
            {
                m_FilterTobitFolder.SubFilters.Add(m_ColumnTobitFolder, QueryTypes.Equal, tobitFolder.ID);
                if (showSubFolders)
                {
                    // Recursive call adds each child and, with showSubFolders true, all its
                    // descendants; the ID check skips a row that lists itself as child.
                    foreach (MigrationDataSet.TobitFolderRow newTobitFolder in tobitFolder.GetTobitFolderRows())
                    {
                        if (newTobitFolder.ID != tobitFolder.ID)
                        {
                            this.AddFilter(newTobitFolder, true);
                            OnProgressOccured("Tobitordnerfilter: " + newTobitFolder.TobitPath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setzt alle bierher verwendeten Filter für den Migrationsverlauf dieses <c>MigratedElementSheet</c> <para/>
        /// Der Filter sollte auf das <c>MigratedElementDataTable</c> referenzieren
        /// </summary>  
        /// <param name="tobitFolderRow">Der Ordner, der migriert wird</param>
        /// <param name="showSubFolders">Gibt an ob die Unterordner mit angezeigt werden sollen</param>
        /// <param name="migrationExecutionRows">Enthält <c>TreeViewMigrationExecution.SelectedMigrationExecutionRows</c></param>
        /// <seealso cref="ClearFilter"/>
        public void SetFilter(MigrationDataSet.TobitFolderRow tobitFolderRow, bool showSubFolders, MigrationDataSet.MigrationExecutionRow[] migrationExecutionRows, bool showOnlyElementsWithErrors)
        {
            OnProgressStart("Der Liste werden die gewünschten Filter hinzugefügt.", "Filter werden gesetzt");
            this.SuspendLayout(); 
            // Events on the task filter list are paused so adding many task IDs does not refilter
            // after each one; only this list is paused.
            m_FilterMigrationExecution.SubFilters.PauseEvents();
            ClearFilter();

            // A root folder adds no folder filter, so all folders are shown.
            if (tobitFolderRow != null && !tobitFolderRow.IsRoot)
            {
                this.AddFilter(tobitFolderRow, showSubFolders);
            }
            if (migrationExecutionRows != null)
            {
                foreach (MigrationDataSet.MigrationExecutionRow newMigrationExecution in migrationExecutionRows)
                {
                    this.AddFilter(newMigrationExecution);
                }
            }
            if (showOnlyElementsWithErrors)
            {
                // Keeps only records whose success state is an error (the states above ItemWarning).
                m_FilterSuccess.SubFilters.Add(m_ColumnSuccess, QueryTypes.IsGreater, (int)Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.MigrationSuccessStateEnum.ItemWarning);
                OnProgressOccured("Fehlerfilter: aktiviert"); 
            }
            m_FilterMigrationExecution.SubFilters.ResumeEvents();
            this.ResumeLayout();
            OnProgressFinished("Alle Filter wurden hinzugefügt"); 
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigratedElementSheet));
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_sbVertical
            // 
            this.m_sbVertical.Location = new System.Drawing.Point(-17, 0);
            this.m_sbVertical.Size = new System.Drawing.Size(17, 0);
            // 
            // m_sbHorizontal
            // 
            this.m_sbHorizontal.Size = new System.Drawing.Size(0, 17);
            // 
            // m_ImageList
            // 
            this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImageList.Images.SetKeyName(0, "CheckMark.png");
            this.m_ImageList.Images.SetKeyName(1, "FolderSecurity.png");
            this.m_ImageList.Images.SetKeyName(2, "DocumentSecurity.png");
            this.m_ImageList.Images.SetKeyName(3, "Hand.png");
            this.m_ImageList.Images.SetKeyName(4, "noaccess.png");
            this.m_ImageList.Images.SetKeyName(5, "BlueFlag.png");
            // 
            // MigratedElementSheet
            // 
            this.Controls.SetChildIndex(this.m_sbHorizontal, 0);
            this.Controls.SetChildIndex(this.m_sbVertical, 0);
            this.ResumeLayout(false);
        }
    }
}
