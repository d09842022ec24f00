/*
 * Hides a FormInternal folder-selection dialog behind a constructor, ShowDialog and a read-only
 * SelectedFolder. The constructor hands the groupware type, the preselected folder and the
 * migration data set to the internal form. After ShowDialog returns, SelectedFolder reads the
 * choice back from that same instance.
 */
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.Database.Forms.SelectGroupwareFolder;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms
{
    public class SelectGroupwareFolderForm
    {
        #region Felder (3)

        /// <summary>
        /// Die eigentliche Grafik der Maske
        /// </summary>
        private FormInternal m_SelectTobitFolderFormInternal;

        #endregion Felder




        #region Konstruktoren (3)

        public SelectGroupwareFolderForm(GroupwareType groupwareType, IGroupwareFolder selectedFolder, MigrationDataSet migrationDataSet)
        {
            m_SelectTobitFolderFormInternal = new FormInternal(groupwareType, selectedFolder,migrationDataSet);            
        }

        #endregion Konstruktoren




        #region Öffentliche Methoden (3)

        /// <summary>
        /// Zeigt den Dialog mit Rückgabewert an
        /// </summary>
        /// <param name="owner">Besitzer des Fensters</param>
        /// <returns>Ergebnis der Dialogs</returns>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            return m_SelectTobitFolderFormInternal.ShowDialog(owner);
        }

        #endregion Öffentliche Methoden

        #region Eigenschaften (3)

        /// <summary>
        /// Returns whatever the internal form currently holds, without looking at the dialog
        /// result, so callers check the return of ShowDialog themselves.
        /// </summary>
        public IGroupwareFolder SelectedFolder
        {
            get
            {
                return m_SelectTobitFolderFormInternal.SelectedFolder;
            }
        }

        #endregion Eigenschaften
    }
}
