/*
 * Wraps a MigrationElementFormInternal dialog behind a small public surface. The constructor
 * creates the internal form and subscribes to its previous and next record events. The private
 * handlers raise those events again as this class's own events. ShowDialog and SetMigratedElement
 * pass straight through to the internal form, so callers only deal with this object and see it as
 * the sender.
 */
using System;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms
{
    public class MigrationElementForm
    {
        #region Felder (3)

        /// <summary>
        /// Das Grafikmodul der Maske
        /// </summary>
        MigrationElementFormInternal m_MigrationElementFormInternal;

        #endregion Felder




        #region Ereignisse (3)

        /// <summary>
        /// Wird ausgelöst, wenn der nächste Datensatz angefordert wird
        /// </summary>
        public event EventHandler<EventArgs> NextRecordClicked;

        /// <summary>
        /// Raised when the internal form reports that the previous record was requested;
        /// subscribers get this wrapper as sender.
        /// </summary>
        public event EventHandler<EventArgs> PreviousRecordClicked;

        #endregion Ereignisse

        #region Ereignisauslöser (3)

        protected void OnNextRecordClicked()
        {
            // The null check is needed because an event with no subscribers holds no delegate;
            // each raise builds a new EventArgs.
            if (NextRecordClicked != null) NextRecordClicked(this, new EventArgs());
        }

        protected void OnPreviousRecordClicked()
        {
            if (PreviousRecordClicked != null) PreviousRecordClicked(this, new EventArgs());
        }

        #endregion Ereignisauslöser

        #region Konstruktoren (3)

        /// <summary>
        /// Subscribing right after creation means any record click made while the dialog is shown
        /// is forwarded to this class's subscribers.
        /// </summary>
        public MigrationElementForm()
        {
            m_MigrationElementFormInternal = new MigrationElementFormInternal();
            m_MigrationElementFormInternal.PreviousRecordClicked += new EventHandler<EventArgs>(MigrationElementFormInternal_PreviousRecordClicked);
            m_MigrationElementFormInternal.NextRecordClicked += new EventHandler<EventArgs>(MigrationElementFormInternal_NextRecordClicked);
        }

        #endregion Konstruktoren

        #region Ereignisbehandler (3)

        /// <summary>
        /// The internal form's sender and arguments are dropped and the event is raised again from
        /// this wrapper.
        /// </summary>
        void MigrationElementFormInternal_NextRecordClicked(object sender, EventArgs e)
        {
            OnNextRecordClicked();
        }

        void MigrationElementFormInternal_PreviousRecordClicked(object sender, EventArgs e)
        {
            OnPreviousRecordClicked();
        }

        #endregion Ereignisbehandler

        #region Öffentliche Methoden (3)

        /// <summary>
        /// Zeigt den Dialog mit Rückgabewert an
        /// </summary>
        /// <param name="owner">Besitzer des Fensters</param>
        /// <returns>Ergebnis der Dialogs</returns>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            return m_MigrationElementFormInternal.ShowDialog(owner);
        }

        /// <summary>
        /// The row is handed on unchanged; which of its values appear on screen is decided by the
        /// internal form.
        /// </summary>
        public void SetMigratedElement(MigrationDataSet.MigratedElementRow currentMigratedElementRow)
        {
            m_MigrationElementFormInternal.SetMigratedElement(currentMigratedElementRow);
        }

        #endregion Öffentliche Methoden (3)
    }
}
