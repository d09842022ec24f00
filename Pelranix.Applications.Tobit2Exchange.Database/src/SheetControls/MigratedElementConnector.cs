using System;
using System.Windows.Forms;
using System.Data;

using Pelranix.Components.Sheet;
using Pelranix.Components.Tobit;
using Pelranix.Applications.Tobit2Exchange.Database.SheetControls;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    /// <summary>
    /// Der DataTableConnector<c>MigratedElementConnector</c> für den <c>MigratedElementSheet.MigratedElementConnector</c>
    /// </summary>
    /// <remarks>
    /// Im <c>MigratedElementConnector</c> sind zusätzlich zu den aus <c>DataTableConnector</c> diverse Stringzuodnungen eingebaut
    /// Zusätzlich zu den aus <c>DataTableConnector</c> eingebauten wird noch in GetColumnIds() das TypeTemplate angegeben, in dem das Signals für die Icons eingestellt sind<para/>
    /// Es wird auch bereits in GetColumnIds() das State-Icon mit Beschreibung für den Tooltip erstellt.
    /// </remarks>
    public class MigratedElementConnector : DataTableConnector
    {
        /// <summary>
        /// Typed table kept for the Subject and ElementType column comparisons in GetData.
        /// </summary>
        private MigrationDataSet.MigratedElementDataTable m_MigratedElementDataTable;
        public MigratedElementConnector(MigrationDataSet.MigratedElementDataTable migratedElementDataTable) : base (migratedElementDataTable)
        {
            m_MigratedElementDataTable = migratedElementDataTable;
        }

        /// <summary>
        /// Erzeugt die zusätzlichen Zellenkompletttypen für dei MigratedElementTable. 
        /// </summary>
        /// <returns>Enthält die Columns des DataTableConnector und zusätzlich das ColumnSignalTypeTemplate</returns>
        protected override ColumnIdCollection GetColumnIds()
        {
            // Spalten in DataTableConnector, die dann noch, die auch bereits in connector vorhanden sind //
            ColumnIdCollection columnIds = base.GetColumnIds();

            // The first argument is the numeric ID that MigratedElementSheet uses for its preset
            // columns; the enum value is what GetData switches on.
            columnIds.Add(new ColumnId(6, "MigrationStateIcon", MigratedElementSheet.MigrationElementColAddOn.MigrationStateIcon));
            columnIds.Add(new ColumnId(7, "MigrationStateText", MigratedElementSheet.MigrationElementColAddOn.MigrationStateText));

            columnIds.Add(new ColumnId(0, "Tobit Ordner Name", MigratedElementSheet.MigrationElementColAddOn.TobitFolderName));
            // ID 1 is the sheet's grouping column, so grouping is by Tobit folder path.
            columnIds.Add(new ColumnId(1, "Tobit Ordner Pfad", MigratedElementSheet.MigrationElementColAddOn.TobitFolderPath));
            columnIds.Add(new ColumnId(4, "Exchange Ordner Name", MigratedElementSheet.MigrationElementColAddOn.ExchangeFolderName));
            columnIds.Add(new ColumnId(5, "Exchange Ordner Pfad", MigratedElementSheet.MigrationElementColAddOn.ExchangeFolderPath));

            columnIds.Add(new ColumnId(2, "Aufgabenname", MigratedElementSheet.MigrationElementColAddOn.MigrationExecutionName));
            columnIds.Add(new ColumnId(3, "Aufgaben Start", MigratedElementSheet.MigrationElementColAddOn.MigrationExecutionTime));
            return columnIds; 

            
        }

        /// <summary>
        /// Zuordnung der Ojekttypen und und Stringform
        /// </summary>
        /// <param name="column">Spalte, welche ausgelesen werden soll</param>
        /// <param name="record">Datenzeile zu welcher die Spalte ausgelesen werden soll</param>
        /// <returns>gibt den sichtbaren Zelleninhalt als Objekttyp</returns>
        /// <remarks>
        /// Der Zelleninhalt ist von seinem objekttyp auf seine Stringform umgesetzt. <para/>
        /// Es können verschieden gewünschte Auflösungen über <c>MigrationElementColAddOn</c> angefordert werden: 
        /// <list type="number">
        ///     <item>
        ///         <description>TobitFolderName: Anzeigename des Ordners</description>
        ///     </item>
        ///     <item>
        ///         <description>TobitFolderPath: FullTobitFolderPath des Ordners</description>
        ///     </item>
        ///     <item>
        ///         <description>ExchangeFolderName: Anzeigename des Ordners</description>
        ///     </item>
        ///     <item>
        ///         <description>ExchangeFolderPath: FullFolderPath des Ordners</description>
        ///     </item>
        ///     <item>
        ///         <description>MigrationStateIcon: Der Iconname des Status</description>
        ///     </item>
        ///     <item>
        ///         <description>MigrationStateText: Der Statustext des Status</description>
        ///     </item>
        /// </list>
        /// Zusätzlich wird der Fall ElementType mit Name abgedeckt, welcher den Name auf string abbildet (Lesbarkeit)
        /// </remarks>
        public override object GetData(ColumnId column, object record)
        {
            MigrationDataSet.MigratedElementRow row = record as MigrationDataSet.MigratedElementRow;
            if (row == null)
            {
                // During an update a non-element record yields an empty cell; outside an update it
                // is treated as an error.
                if (InUpdate)
                {
                    return null;
                }
                else
                {
                    throw new Exception();
                }
            }
            // Only column IDs carrying an Int part are add-on columns; the others are table
            // columns.
            if ((column.IdentificationParts & IdentificationParts.Integer) == IdentificationParts.Integer)
            {
                switch ((MigratedElementSheet.MigrationElementColAddOn)column.Int)
                {
                    case MigratedElementSheet.MigrationElementColAddOn.TobitFolderName:
                        if (!row.IsTobitFolderIDNull())
                        {
                            // Follows the foreign-key relation, so the ID must be checked for null
                            // first; "n.a." otherwise.
                            return row.TobitFolderRow.DisplayName;
                        }
                        else
                        {
                            return "n.a.";
                        }
                    case MigratedElementSheet.MigrationElementColAddOn.TobitFolderPath:
                        if (!row.IsTobitFolderIDNull())
                        {
                            return row.TobitFolderRow.TobitPath;
                        }
                        else
                        {
                            return "n.a.";
                        }
                    case MigratedElementSheet.MigrationElementColAddOn.MigrationExecutionName:
                        if (!row.IsMigrationExecutionIDNull())
                        {
                            return row.MigrationExecutionRow.NameOfExecution;
                        }
                        else
                        {
                            return "n.a.";
                        }
                    case MigratedElementSheet.MigrationElementColAddOn.MigrationExecutionTime:
                        if (!row.IsMigrationExecutionIDNull())
                        {
                            DateTime dtCreateDate = row.MigrationExecutionRow.CreateDate;
                            // Formatted with the current culture.
                            return dtCreateDate.ToString();
                        }
                        else
                        {
                            return "n.a.";
                        }
                    case MigratedElementSheet.MigrationElementColAddOn.ExchangeFolderName:
                        if (!row.IsExchangeFolderIDNull())
                        {
                            return row.ExchangeFolderRow.DisplayName;
                        }
                        else
                        {
                            return "n.a.";
                        }
                    case MigratedElementSheet.MigrationElementColAddOn.ExchangeFolderPath:
                        if (!row.IsExchangeFolderIDNull())
                        {
                            return row.ExchangeFolderRow.FullFolderPath;
                        }
                        else
                        {
                            return "n.a.";
                        }
                    case MigratedElementSheet.MigrationElementColAddOn.MigrationStateIcon:
                        if (!row.IsInternalMigrationSuccessStateNull())
                        {
                            return row.InternalMigrationSuccessState;
                        }
                        else
                        {
                            // -1 selects the "Status unbekannt" icon in the sheet's image
                            // relations.
                            return -1; // unbekannt
                        }
                    case MigratedElementSheet.MigrationElementColAddOn.MigrationStateText:
                        if (!row.IsInternalMigrationSuccessStateNull())
                        {
                            MigrationSuccessStateEnum state = row.MigrationSuccessState;
                            switch (state)
                            {
                                case MigrationSuccessStateEnum.UNKNOWN:
                                    return "Status unbekannt";
                                case MigrationSuccessStateEnum.SUCCESS:
                                    return "erfolgreich";
                                case MigrationSuccessStateEnum.SKIPPED :
                                    return "übersprungen, weil keine Lizenz vorhanden";
                                default:
                                    // States without a German text show the enum name.
                                    return state.ToString();
                            }
                            
                        }
                        else
                        {
                            return "n.a.";
                        }
                    default:
                        // Unknown add-on IDs produce an empty cell.
                        return null;
                }
            }
            else if (column.Reference == m_MigratedElementDataTable.SubjectColumn)        // Subject muss ausgewertet werden, statt in der Table zu stehen
            {// Subject "" ==>> "Unbenannt"
                string tmpSubject = row.Subject;
                // Only an empty string is replaced; the sheet shows "Unbenannt" instead.
                if (tmpSubject == string.Empty)
                {
                    tmpSubject = "Unbenannt";
                }
                return tmpSubject;
            }
            else if (column.Reference == m_MigratedElementDataTable.InternalElementTypeColumn)        // ElementType-Enum-Wert soll zu Namen umgewandelt werden
            {// ElementTypeTobit type ==>> "type.name" 
                DvItemTypes type = row.ElementTypeTobit;
                return type.ToString(); 
            }
            // All other columns show the raw table value.
            return row[column.Reference as DataColumn];
        }
    }
}
