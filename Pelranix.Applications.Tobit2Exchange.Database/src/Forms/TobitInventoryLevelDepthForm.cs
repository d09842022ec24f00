using System.Windows.Forms;
using Pelranix.Components.Sheet;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms
{
    /// <summary>
    /// Externe Schnittstelle für das Anzeigen des Ebenendialogs
    /// </summary>
    public class TobitInventoryLevelDepthForm
    {
        /// <summary>
        /// Wraps the internal dialog so callers only see ShowDialog and the chosen depth; one
        /// instance is created per wrapper and reused for every ShowDialog call.
        /// </summary>
        private TobitInventoryLevelDepthFormInternal m_TobitInventoryLevelDepthFormInternal;

        /// <summary>
        /// Creates a new instance of <c>TobitInventoryLevelDepthForm</c>
        /// </summary>
        public TobitInventoryLevelDepthForm()
        {
            m_TobitInventoryLevelDepthFormInternal = new TobitInventoryLevelDepthFormInternal();
        }

        /// <summary>
        /// Shows the form modal at the given owner window
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            return m_TobitInventoryLevelDepthFormInternal.ShowDialog(owner);
        }

        /// <summary>
        /// The selected depth 
        /// </summary>
        /// <value>Depth starting at root folder with default 1</value>
        public int SelectedFolderLevelDepth
        {
            get
            {
                // Read after ShowDialog returns; the value comes straight from the internal form
                // without checking the DialogResult.
                return m_TobitInventoryLevelDepthFormInternal.SelectedFolderLevelDepth;
            }
        }


    }
}
