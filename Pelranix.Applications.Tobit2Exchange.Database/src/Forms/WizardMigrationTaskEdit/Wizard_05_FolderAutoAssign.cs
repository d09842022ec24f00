/*
 * Edits the standard folder assignments of one assignment collection. Each assignment pairs a
 * Tobit archive name with an Exchange folder name and carries a root-only flag. The page is built
 * either for a bare collection or for a migration task, whose collection is taken from the task.
 * Initialize2 creates the sheet in the sheet panel and hooks its events, and SetUI recomputes the
 * button states after each change. New assignments are entered through the text boxes. Deleting a
 * row copies its values back into those boxes, so a row is edited by deleting it and adding it
 * again.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using Pelranix.Components.Sheet;

using Pelranix.Applications.Tobit2Exchange.Database.SheetControls;


namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit {
    public partial class Wizard_05_FolderAutoAssign : WizardControl_NonAbstract {

        // Konstruktoren
        #region Konstruktoren
        public Wizard_05_FolderAutoAssign() {
            this.InitializeComponent();
        }
        /// <summary>
        /// Standalone use for a collection with no wizard form and no task; SetUI then skips the
        /// wizard buttons and decides editing from the missing task.
        /// </summary>
        public Wizard_05_FolderAutoAssign(MigrationDataSet.SFACollectionRow sfaColl)
            : base(null, null) {

            this.m_SfaColl = sfaColl;
            this.InitializeComponent();
            this.Initialize2();
            this.SetUI();
        } // Konstruktor
        public Wizard_05_FolderAutoAssign(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
            : base(wizardForm, migrationTask) {

            this.InitializeComponent();
            // Initialize2 needs m_SfaColl; without a task the sheet waits for LoadMembers.
            if (migrationTask != null) this.m_SfaColl = migrationTask.SFACollectionRow;
            if (this.m_SfaColl != null) this.Initialize2();
        } // Konstruktor
        #endregion

        // LoadMembers
        public override void LoadMembers(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask) {
            base.LoadMembers(wizardForm, migrationTask);
            // A null task leaves m_SfaColl as it was, so the sheet and the link button keep
            // showing the previously loaded collection.
            if (migrationTask != null) this.m_SfaColl = migrationTask.SFACollectionRow;
            // Builds the sheet once; later loads only show the collection of the loaded task.
            if (this.m_Sheet == null) this.Initialize2();
            else this.m_Sheet.SetCurrentSfaCollection(this.m_SfaColl);
            // The link button shows whether the loaded collection belongs to a migration sequence.
            this.RefreshLinkButtonState();
        }

        // Initialize2
        #region Initialize2
        private void Initialize2() {
            // The sheet receives the dataset's whole StandardFolderAssignment table and is then
            // narrowed to this collection; nothing is selected at start, which keeps the delete
            // button disabled in SetUI.
            this.m_Sheet = new StandardFolderAssignmentSheet(this.m_PanelSheet, this.m_SfaColl.SFACollectionDataTableOfThisRow.MigrationDataSetOfThisTable.StandardFolderAssignment);
            this.m_Sheet.SetCurrentSfaCollection(this.m_SfaColl);
            this.m_Sheet.SelectedSfaRow = null;

            // A data call on the sheet deletes the selected row, just like the delete button,
            // while a click only refreshes the button states.
            this.m_Sheet.DataCall += new SheetRecordEventHandler(this.Sheet_DataCall);
            this.m_Sheet.Click += new EventHandler(this.Sheet_Click);
        } // Initialize2
        #endregion

        // RefreshLinkButtonState
        #region RefreshLinkButtonState
        private void RefreshLinkButtonState() {
            this.m_BtnSfaLinkedToSequence.Checked = this.m_SfaColl.OwnerIsMigrationSequence;
        } // RefreshLinkButtonState
        #endregion

        // Sheet_Click
        #region Sheet_Click
        private void Sheet_Click(object sender, EventArgs e) {
            this.SetUI();
        } // Sheet_Click
        #endregion

        // Sheet_DataCall
        #region Sheet_DataCall
        private void Sheet_DataCall(object sender, SheetRecordEventArgs ea) {
            this.DeleteCurrent();
        } // Sheet_DataCall
        #endregion

        // Dispose
        #region Dispose
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)){
                this.components.Dispose();
            }
            base.Dispose(disposing);
        } // dispose
        #endregion

        // HeadLine
        #region HeadLine
        public override string HeadLine {
            get {
                // Markup text shown as the wizard page header.
                return "<b><font size=\"+4\"><font color=\"#2222AA\">T2EX®</font>   Ordner Standard Zuordnung</font></b>";
            }
        } // HeadLine
        #endregion

        // WizardEnter
        #region WizardEnter
        public override void WizardEnter() {

            this.SetUI();
            // Focus goes to the Tobit name box, the first field of a new assignment.
            this.m_TbTobitName.Select();
            this.RefreshLinkButtonState();
        } // WizardEnter
        #endregion

        // WizardExit
        #region WizardExit
        public override bool WizardExit(bool back) {
            // No check runs when leaving the page, in either direction.
            return (true);
        } // WizardExit
        #endregion

        // SetUI
        #region SetUI
        private void SetUI() {

            if (this.m_WizardForm!=null) {
                // Next is always enabled here and Close follows it, so this page never holds the
                // user back.
                this.m_WizardForm.NextBtnEnabled = true;
                this.m_WizardForm.CloseBtnEnabled = this.m_WizardForm.NextBtnEnabled;
                this.m_WizardForm.NextButtonName = "Weiter";
            }

            // Without a task there is no sequence ownership to check, so editing stays open and
            // the link toggle is hidden; with a task, a collection owned by a migration sequence
            // is read-only here, with the group and the default button disabled.
            if (this.m_MigrationTask == null) {
                this.m_BtnSfaLinkedToSequence.Visible = false;
                this.m_GroupManageAssignments.Enabled = true;
                this.m_BtnSetDefaultAssignment.Enabled = true;

            } else {
                this.m_GroupManageAssignments.Enabled = !this.m_SfaColl.OwnerIsMigrationSequence;
                this.m_BtnSetDefaultAssignment.Enabled = !this.m_SfaColl.OwnerIsMigrationSequence;
            }

            // Delete needs a selected sheet row; add and delete both clear the selection, so the
            // button turns off again afterward.
            if (this.m_Sheet.SelectedSfaRow == null) this.m_BtnDelete.Enabled = false;
            else this.m_BtnDelete.Enabled = true;
        } // SetUI
        #endregion

        // m_Tb_TargetExchangeFolder_TextChanged
        #region m_Tb_TargetExchangeFolder_TextChanged
        private void m_Tb_TargetExchangeFolder_TextChanged(object sender, EventArgs e) {
            this.SetUI();
        } // m_Tb_TargetExchangeFolder_TextChanged
        #endregion
        
        // m_Radio_TargetExchange_CheckedChanged
        #region m_Radio_TargetExchange_CheckedChanged
        private void m_Radio_TargetExchange_CheckedChanged(object sender, EventArgs e) {
            this.SetUI();
        } // m_Radio_TargetExchange_CheckedChanged
        #endregion

        // m_BtnAdd_Click
        #region m_BtnAdd_Click
        private void m_BtnAdd_Click(object sender, EventArgs e) {
             // Checks run in order and stop at the first failure: empty Tobit name, empty Exchange
             // name, identical names (exact, case-sensitive comparison), then a Tobit name already
             // in this collection. For example, 'Inbox' for both names fails the third check,
             // while 'Inbox' against 'inbox' passes it.
             if (this.m_TbTobitName.Text == string.Empty){
                 MessageBox.Show(this, "Bitte einen Quell-Archivenamen für Tobit angeben.", "Text fehlt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                 return;
             }
             if (this.m_TbExchangeName.Text == string.Empty){
                 MessageBox.Show(this, "Bitte einen Ziel-Archivnamen für Exchange angeben.", "Text fehlt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                 return;
             }
             if (this.m_TbTobitName.Text == this.m_TbExchangeName.Text) {
                 MessageBox.Show(this, "Tobit- und Exchangenamen müssen unterschiedlich sein.", "Texte gleich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                 return;
             }
             if (this.m_SfaColl.GetStandardFolderAssignment(this.m_TbTobitName.Text) != null) {
                 MessageBox.Show(this, "Der Tobitname darf noch nicht in der Liste existieren.", "Tobit-Text vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                 return;
             } 
                
             // Only the Tobit name must be unique within the collection; the same Exchange name
             // may appear more than once.
             this.m_SfaColl.CreateNewSfa(this.m_TbTobitName.Text, this.m_TbExchangeName.Text, this.m_CbRootOnly.Checked);

             // The entry fields are reset for the next assignment, with root-only checked again as
             // its default.
             this.m_TbExchangeName.Text = string.Empty;
             this.m_TbTobitName.Text = string.Empty;
             this.m_CbRootOnly.Checked = true;
             this.m_Sheet.SelectedSfaRow = null;
             this.SetUI();
        } // m_BtnAdd_Click
        #endregion

        // DeleteCurrent
        #region DeleteCurrent
        private void DeleteCurrent() {
            MigrationDataSet.StandardFolderAssignmentRow sfa = this.m_Sheet.SelectedSfaRow;
            // With no selection nothing happens, and no message is shown.
            if (sfa != null) {
                // Values are copied into the text boxes before the row is deleted, so the user can
                // change them and add the row back; this is how an assignment is edited.
                this.m_TbTobitName.Text = sfa.TobitArchiveName;
                this.m_TbExchangeName.Text = sfa.OutlookFolderName;
                this.m_CbRootOnly.Checked = sfa.RootOnly;

                sfa.DeleteComplete();
                // The deleted row is no longer a valid selection, so it is cleared before SetUI
                // reads it.
                this.m_Sheet.SelectedSfaRow = null;
                this.SetUI();
            }
        } // DeleteCurrent
        #endregion

        // m_BtnEdit_Click
        #region m_BtnEdit_Click
        private void m_BtnEdit_Click(object sender, EventArgs e) {
           // The designer wires the delete button to this handler.
           this.DeleteCurrent();
        } // m_BtnEdit_Click
        #endregion

        // m_BtnSetDefaultAssignment_Click
        #region m_BtnSetDefaultAssignment_Click
        private void m_BtnSetDefaultAssignment_Click(object sender, EventArgs e) {

            // Only a Yes answer replaces the assignments with the default set; No leaves the
            // collection untouched.
            if (MessageBox.Show(this, "Sollen die Ordnerumbenennungen wirklich mit den Default-Werten überschrieben werden?", "Alle überschreiben?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                this.m_SfaColl.CreateDefaultStandardFolderAssignments();
            }
        } // m_BtnSetDefaultAssignment_Click
        #endregion
    }
}
