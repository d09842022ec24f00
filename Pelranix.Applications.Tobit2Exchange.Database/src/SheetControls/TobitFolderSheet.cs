using static Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet;
using Pelranix.Components.Sheet;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.Database.SheetControls
{
    public class TobitFolderSheet : SheetControlEx
    {
        #region member
        /// <summary>
        /// Enthält die Verbindungsklasse zwischen DataTable TobitFolderDataTable und Data-Layer von SheetControl.
        /// </summary>
        private DataTableConnector m_DataTableConnector;
        /// <summary>
        /// Eine DataTabke, die alle vorhandenen Tobit-Folders enthält.
        /// </summary>
        private TobitFolderDataTable m_TobitFolderDataTable;

        #endregion // member
        #region properties
        /// <summary>
        /// Konkrete Implementierung der DataTableConnector-Eigenschaft der abstrakten Klasse SheetControlEx.
        /// </summary>
        public override DataTableConnector DataTableConnector { get { return m_DataTableConnector; } }
        /// <summary>
        /// Liefert bzw. setzt den jeweils in diesem SheetControl selektierten Tobit-Folder. Liefert <value>null</value>
        /// wenn kein diese SheetControls selektierter Tobit-Folder vorhanden ist.
        /// </summary>
        public TobitFolderRow SelectedTobitFolder
        {
            // Returns null when nothing is selected or the current record does not wrap a
            // TobitFolderRow.
            get
            {
                if (Selection != null && Selection.Current != null && Selection.Current.Reference != null)
                {
                    TobitFolderRow tobitFolder = Selection.Current.Reference as TobitFolderRow;
                    if (tobitFolder != null)
                    {
                        return tobitFolder;
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }
            // If no record references the value, or the value is null and no record has a
            // null-typed reference, null is passed to Selection.Add. When several records match,
            // the last one wins.
            set
            {
                Selection.Clear();
                SheetRecord jRecord = null;
                foreach (SheetRecord record in Records)
                {
                    TobitFolderRow folder = record.Reference as TobitFolderRow;
                    if (folder == value)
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
        /// The connector must be set before AutoFitAllColumns, since the base constructor fits
        /// columns before any data is attached.
        /// </summary>
        public TobitFolderSheet(Control owner, TobitFolderDataTable tobitFolderDataTable) : base(owner)
        {
            m_TobitFolderDataTable = tobitFolderDataTable;
            m_DataTableConnector = new DataTableConnector(tobitFolderDataTable);
            SetConnector(m_DataTableConnector);
            AutoFitAllColumns();
        }      
        #endregion // constructor
    }
}
