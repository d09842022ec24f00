/*
 * Handles the main form's tree-view context menu, the hosted-mailbox login settings and several
 * ribbon buttons. It also defines a small dialog that collects options for creating a program
 * shortcut. When the context menu opens, the node under the mouse decides which of three context
 * fields holds the selected sequence, task or server row, and which menu items are enabled. Each
 * menu click acts on that field and then clears all three. The login part loads stored settings
 * into the text boxes and cached fields, keeps the test button enabled only while both boxes hold
 * non-blank text, and saves only after a hosted logon succeeds. The shortcut dialog exposes its
 * control states as read-only properties and refuses to close while the delay box does not parse
 * as an integer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using Pelranix.Applications.Tobit2Exchange.Database.Controls;
using Pelranix.Applications.Tobit2Exchange.Database.Forms;
using Pelranix.Components.Tools;
using Pelranix.Diagnostics;

namespace Pelranix.Applications.Tobit2Exchange {
    public partial class Form_Main : Office2007RibbonForm {

        /// <summary>
        /// Runs as the tree's context menu opens. It finds the node under the cursor, stores that
        /// node's row in at most one of the three context fields, sets the headline text and
        /// enables only the items that fit that row type.
        /// </summary>
        private void m_ContextTreeView_PopupOpen(object sender, PopupOpenEventArgs e) {

            // Control.MousePosition is in screen coordinates, so it is converted to the tree's
            // client coordinates before hit-testing. A click on empty space gives a null node and
            // thus a null tag.
            var _node = m_TvMigrationDefinitions.GetNodeAt(m_TvMigrationDefinitions.PointToClient(Control.MousePosition));
            var _tag = _node != null ? _node.Tag : null;
            m_ContextTreeViewHeadline.Text = "";
            
            bool _isMigrationTask = false;
            bool _isMigrationSequence = false;
            bool _isMigrationServer = false;

            // Clearing first means a field set by an earlier popup cannot survive when the new tag
            // is of another type or is null.
            SetContextSelectedObjectsToNull();

            // Each branch assigns the cast result to its field and tests it in one step. With no
            // match, all three fields stay null and every item below is disabled.
            if ((m_ContextSelectedMigrationSequence = (_tag as Database.MigrationDataSet.MigrationSequenceRow)) != null) {
                _isMigrationSequence = true;
                m_ContextTreeViewHeadline.Text = "  Sammlung: " + m_ContextSelectedMigrationSequence.NameOfSequence + "  ";
            } else if ((m_ContextSelectedMigrationTask = (_tag as Database.MigrationDataSet.MigrationTaskRow)) != null) {
                _isMigrationTask = true;
                m_ContextTreeViewHeadline.Text = "  Aufgabe: " + m_ContextSelectedMigrationTask.NameOfTask + "  ";
                // The toggle item's caption names the action a click would perform, which is the
                // opposite of the current Active flag.
                if (m_ContextSelectedMigrationTask.Active) {
                    m_ContextTaskActive.Text = "Aufgabe deaktivieren";
                } else {
                    m_ContextTaskActive.Text = "Aufgabe aktivieren"; ;
                }
            } else if ((m_ContextSelectedTobitServer = (_tag as Database.MigrationDataSet.TobitServerRow)) != null) {
                _isMigrationServer = true;
                m_ContextTreeViewHeadline.Text = "  Tobitserver: " + m_ContextSelectedTobitServer.Servername + "  ";
            }


            // New sequence needs a server row and new task needs a sequence row. Edit, delete and
            // start act on a sequence, while the remaining task items act on a task.
            this.m_ContextSequenceDelete.Enabled = _isMigrationSequence;
            this.m_ContextSequenceEdit.Enabled = _isMigrationSequence;
            this.m_ContextSequenceNew.Enabled = _isMigrationServer;
            this.m_ContextStartMigration.Enabled = _isMigrationSequence;
            this.m_ContextTaskActive.Enabled = _isMigrationTask;
            this.m_ContextTaskDelete.Enabled = _isMigrationTask;
            this.m_ContextTaskNew.Enabled = _isMigrationSequence;
            this.m_ContextTaskOptions.Enabled = _isMigrationTask;
            this.m_ContextTaskWizard.Enabled = _isMigrationTask;

        }

        

        /// <summary>
        /// Every context click handler ends with this call, so these fields only hold a row between
        /// a popup opening and the next item click.
        /// </summary>
        private void SetContextSelectedObjectsToNull() {
            m_ContextSelectedMigrationTask = null;
            m_ContextSelectedTobitServer = null;
            m_ContextSelectedMigrationSequence = null;
        }

        /// <summary>
        /// Nothing is stored unless the hosted logon succeeds. The logon and the inbox lookup run
        /// first, and any exception from them or from saving jumps to the catch, which shows the
        /// full exception text instead.
        /// </summary>
        private void TestAndSaveEx2013Login() {
            try {
                var session = new Redemption.RDOSessionClass();
                // The username text is passed as both the first and the second argument.
                session.LogonHostedExchangeMailbox(m_TbUsername.Text, m_TbUsername.Text, m_TbPassword.Text);
                var inbox = session.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderInbox);
                 
                // The settings object gets the encrypted password, while the cached field keeps
                // the plain text that the auto-assign button later copies into a sequence.
                Properties.Settings.Default.Ex2013Username = m_TbUsername.Text;
                Properties.Settings.Default.Ex2013Password = EncryptString(m_TbPassword.Text);
                Properties.Settings.Default.IsEx2013 = m_CbIsEx2013.Checked;

                m_IsEx2013 = m_CbIsEx2013.Checked;
                m_Ex2013Username = m_TbUsername.Text;
                m_Ex2013Password = m_TbPassword.Text;

                // Save persists all three settings at once; until then the assignments live only
                // in memory.
                Properties.Settings.Default.Save();
                ErrorMessageBox.Show("Exchange 2013 / Office 365 login", "Test and save successful.");
            } catch (Exception ex) {
                ErrorMessageBox.Show("Exchange 2013 / Office 365 login", string.Format("Exception while login to hosted exchange:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Copies the stored settings into the controls and then from the controls into the cached
        /// fields, so the fields match exactly what the controls show.
        /// </summary>
        private void LoadEx2013LoginSettings() {
            

            m_CbIsEx2013.Checked = Properties.Settings.Default.IsEx2013;
            m_TbUsername.Text = Properties.Settings.Default.Ex2013Username;

            // An empty stored password is not passed to DecryptString, and the password box then
            // keeps whatever text it already had.
            if (Properties.Settings.Default.Ex2013Password != string.Empty) {
                m_TbPassword.Text = DecryptString(Properties.Settings.Default.Ex2013Password);
            }

            m_IsEx2013 = m_CbIsEx2013.Checked;
            m_Ex2013Username = m_TbUsername.Text;
            m_Ex2013Password = m_TbPassword.Text;
        }

        /// <summary>
        /// Enables or disables both labels and both boxes together with the checkbox, then rechecks
        /// the button state. That check looks only at the two boxes, not at the checkbox.
        /// </summary>
        private void m_CbIsEx2013_CheckedChanged(object sender, CheckBoxChangeEventArgs e) {
            m_LbUsername.Enabled = m_CbIsEx2013.Checked;
            m_TbUsername.Enabled = m_CbIsEx2013.Checked;
            m_LbPassword.Enabled = m_CbIsEx2013.Checked;
            m_TbPassword.Enabled = m_CbIsEx2013.Checked;
            
            CheckAndSetEx2013BtnState ();
        }

        private void m_BtnTestAndSave_Click(object sender, EventArgs e) {
            TestAndSaveEx2013Login();
        }

        private void m_TbPassword_TextChanged(object sender, EventArgs e) {
            CheckAndSetEx2013BtnState();
        }

        private void m_TbUsername_InputTextChanged(object sender) {
            CheckAndSetEx2013BtnState();
        }

        /// <summary>
        /// Whitespace-only input counts as empty. For example, username "  " with any password
        /// leaves the button disabled.
        /// </summary>
        private void CheckAndSetEx2013BtnState() {
            if (m_TbUsername.Text.Trim() != string.Empty && m_TbPassword.Text.Trim() != string.Empty) {
                m_BtnTestAndSave.Enabled = true;
            } else {
                m_BtnTestAndSave.Enabled = false;
            }
        }

        /// <summary>
        /// The context handlers below share one pattern: they act only when the popup stored a
        /// matching row, then clear all context fields whether or not anything ran.
        /// </summary>
        private void m_ContextSequenceEdit_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationSequence != null) {
                ShowMigrationSequenceEdit(
                    m_ContextSelectedMigrationSequence);

            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextStartMigration_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationSequence != null) {
                StartMigration(
                    m_ContextSelectedMigrationSequence);

            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextSequenceNew_Click(object sender, EventArgs e) {
            if (m_ContextSelectedTobitServer != null) {
                CreateMigrationSequence(m_ContextSelectedTobitServer);
            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextSequenceDelete_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationSequence != null) {
                Delete(m_ContextSelectedMigrationSequence);

            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextTaskNew_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationSequence != null) {
                // The new task row is created for the selected sequence and saved before the
                // wizard starts on it.
                Database.MigrationDataSet.MigrationTaskRow _newTask = m_Application.MigrationDatabase.MigrationDataSet.MigrationTask.CreateNewMigrationTaskRow(
                    m_ContextSelectedMigrationSequence);
                _newTask.Save();

                StartWizard(_newTask);

            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextTaskWizard_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationTask != null) {
                StartWizard(m_ContextSelectedMigrationTask);
            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextTaskOptionsSource_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationTask != null) {
                ShowMigrationTaskSource(m_ContextSelectedMigrationTask);
            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextTaskOptionsTarget_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationTask != null) {
                ShowMigrationTaskTarget(m_ContextSelectedMigrationTask);

            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextTaskOptionsSfa_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationTask != null) {
                ShowMigrationTaskStandardFolderAssignmentOptions(m_ContextSelectedMigrationTask);

            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextTaskOptionsOptions_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationTask != null) {
                ShowMigrationTaskOptions(m_ContextSelectedMigrationTask);

            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextTaskOptionsCommon_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationTask != null) {
                ShowMigrationTaskCommonSettings(m_ContextSelectedMigrationTask);

            }
            SetContextSelectedObjectsToNull();
        }

        private void m_ContextTaskDelete_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationTask != null) {
                Delete(m_ContextSelectedMigrationTask);
            }
            SetContextSelectedObjectsToNull();
        }

        /// <summary>
        /// Flips Active, saves the row and refreshes the view through SetUI. With no task selected,
        /// nothing changes.
        /// </summary>
        private void m_ContextTaskActive_Click(object sender, EventArgs e) {
            if (m_ContextSelectedMigrationTask != null) {
                m_ContextSelectedMigrationTask.Active = !m_ContextSelectedMigrationTask.Active;
                m_ContextSelectedMigrationTask.Save();
                SetUI();
            }
            SetContextSelectedObjectsToNull();
        }

        #region Event Handler for Buttons
        /// <summary>
        /// Unlike the context handlers, these buttons use the m_Selected fields rather than the
        /// m_ContextSelected ones.
        /// </summary>
        private void m_BtnSequenceDelete_Click(object sender, EventArgs e) {
            Delete(m_SelectedMigrationSequence);
        }

        private void m_BtnMigrationTaskDelete_Click(object sender, EventArgs e) {
            Delete(m_SelectedMigrationTask);
        }

        private void m_BtnAutoAssignUsers_Click(
            object sender, EventArgs e) {
            // Without a selected sequence, this shows the selection hint and returns before
            // anything on a sequence is changed.
            if (m_SelectedMigrationSequence == null) {
                ShowTaskBoxSelectMigrationSequence();
                return;
            }

            // Copies the cached login into the sequence before the wizard opens, so the wizard
            // sees the current checkbox state. When the flag is off, only IsEx2013 is cleared, and
            // the sequence's stored username and password stay as they were.
            if (m_IsEx2013) {
                m_SelectedMigrationSequence.IsEx2013 = true;
                m_SelectedMigrationSequence.Ex2013Username = m_Ex2013Username;
                m_SelectedMigrationSequence.Ex2013Password = m_Ex2013Password;
            } else {
                m_SelectedMigrationSequence.IsEx2013 = false;
            }

            var _af = new AutoAssignmentWizardForm(m_SelectedMigrationSequence);
            // The view is refreshed only when the wizard ends with OK.
            if (_af.ShowDialog(this) == DialogResult.OK) {
                SetUI();
            }
        }

        private void m_BtnShowLicenseState_Click(object sender, EventArgs e) {
            ShowLicenseStateDialog();
        }

        private void m_BtnMigrationSequenceEditOptions_Click(object sender, EventArgs e) {
            ShowMigrationSequenceOptions();
        }


        private void m_BtnMigrationSequenceEditSfa_Click(object sender, EventArgs e) {
            ShowMigrationSequenceStandardFolderAssignmentOptions();
        }

        private void m_BtnMigrationSequenceEditCommon_Click(object sender, EventArgs e) {
            ShowMigrationSequenceEdit(m_SelectedMigrationSequence);
        }

        private void MigrationTaskDetails_BtnEditSfaCollectionClicked(object sender, EventArgs e) {
            ShowMigrationTaskStandardFolderAssignmentOptions();
        }

        private void MigrationSequenceDetails_BtnEditSfaCollectionClicked(object sender, EventArgs e) {
            this.ShowMigrationSequenceStandardFolderAssignmentOptions();
        }

        private void MigrationSequenceDetails_BtnEditOptionsClicked(object sender, EventArgs e) {
            ShowMigrationSequenceOptions();
        }

        private void m_BtnMigratedFoldersShowSheetMigratedElements_CheckedChanged(
            object sender, EventArgs e) {
            SetSheetMigratedElementsOnOff();
        }

        private void m_BtnMigratedFoldersSelectAllMigrationExecutions_Click(
            object sender, EventArgs e) {
            // Selects all execution rows first and then reapplies the sheet filter, so the filter
            // reflects the new selection.
            m_MigrationExecutionSelectControl.SelectAllMigratedExecutionRows();
            SetSheetMigratedElementsFilter();
        }




        private void buttonItem23_Click(object sender, EventArgs e) {
            ShowGeneralApplicationOptions();
        }


        #endregion

        private void m_BtnCancelMigration_Click(object sender, EventArgs e) {
            // Sets a cancel request on the application's shared user-break object, then logs the
            // CancelRequest value read from m_UserbreakMigration.
            m_Application.UserBreak.SetCancelRequest();
            TraceX.WriteLine_old(Level.Info, string.Format("UserBreakMigrationStatus CancelRequest: {0}", this.m_UserbreakMigration.CancelRequest), "Migration");
        }
    }

    /// <summary>
    /// Formular zum Erzeugen der Verknüpfung.
    /// </summary>
    public class Form_Main_CreateLink : Office2007Form {

        /// <summary>
        /// Holds the delay text that CloseAfterMigration_DelayTime parses; the closing handler
        /// keeps the dialog open while this text is not an integer.
        /// </summary>
        private System.Windows.Forms.TextBox m_Tb_DelayTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox m_Check_AutoCloseProgram;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Button m_Btn_Cancel;
        private System.Windows.Forms.Button m_Btn_Ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button m_Btn_SelectSettingsFile;
        private System.Windows.Forms.ImageList m_ImageList;
        private System.Windows.Forms.TextBox m_Tb_SettingsFile;
        private System.Windows.Forms.Button m_Tb_DeleteSettingsfile;
        private System.Windows.Forms.OpenFileDialog m_OpenFileDialog_Settings;
        private System.Windows.Forms.RadioButton m_Radio_Start_Wizard;
        private System.Windows.Forms.RadioButton m_Radio_Start_App;
        private System.Windows.Forms.RadioButton m_Radio_Start_Migration;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These properties read control state directly and keep no copies, so each value is
        /// whatever the control holds at the moment of reading.
        /// </summary>
        public bool CloseAfterMigration {
            get {
                return m_Check_AutoCloseProgram.Checked;
            }
        }

        /// <summary>
        /// Parses on every read. "15" gives 15, while empty or non-numeric text throws, which the
        /// closing check tests for.
        /// </summary>
        public int CloseAfterMigration_DelayTime {
            get {
                return Convert.ToInt32(m_Tb_DelayTime.Text);
            }
        }

        public string SettingsFile {
            get {
                return m_Tb_SettingsFile.Text;
            }
        }

        /// <summary>
        /// The three radio buttons share groupBox2, so at most one is checked. Start_App is the one
        /// checked when the form is built.
        /// </summary>
        public bool Start_Wizard {
            get {
                return m_Radio_Start_Wizard.Checked;
            }
        }

        public bool Start_App {
            get {
                return m_Radio_Start_App.Checked;
            }
        }

        public bool Start_Migration {
            get {
                return m_Radio_Start_Migration.Checked;
            }
        }

        public Form_Main_CreateLink() {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container, which owns the image list, before the base form's own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main_CreateLink));
            groupBox1 = new System.Windows.Forms.GroupBox();
            m_Tb_DelayTime = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            m_Check_AutoCloseProgram = new System.Windows.Forms.CheckBox();
            lbl = new System.Windows.Forms.Label();
            m_Btn_Cancel = new System.Windows.Forms.Button();
            m_Btn_Ok = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            m_Radio_Start_Migration = new System.Windows.Forms.RadioButton();
            m_Radio_Start_App = new System.Windows.Forms.RadioButton();
            m_Radio_Start_Wizard = new System.Windows.Forms.RadioButton();
            groupBox3 = new System.Windows.Forms.GroupBox();
            m_Tb_DeleteSettingsfile = new System.Windows.Forms.Button();
            m_ImageList = new System.Windows.Forms.ImageList(this.components);
            m_Tb_SettingsFile = new System.Windows.Forms.TextBox();
            m_Btn_SelectSettingsFile = new System.Windows.Forms.Button();
            m_OpenFileDialog_Settings = new System.Windows.Forms.OpenFileDialog();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // m_Tb_DelayTime
            // 
            resources.ApplyResources(this.m_Tb_DelayTime, "m_Tb_DelayTime");
            m_Tb_DelayTime.Name = "m_Tb_DelayTime";
            // 
            // label1
            // 
            label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // m_Check_AutoCloseProgram
            // 
            resources.ApplyResources(m_Check_AutoCloseProgram, "m_Check_AutoCloseProgram");
            m_Check_AutoCloseProgram.Name = "m_Check_AutoCloseProgram";
            // 
            // lbl
            // 
            lbl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(lbl, "lbl");
            lbl.Name = "lbl";
            // 
            // m_Btn_Cancel
            // 
            m_Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(m_Btn_Cancel, "m_Btn_Cancel");
            m_Btn_Cancel.Name = "m_Btn_Cancel";
            // 
            // m_Btn_Ok
            // 
            m_Btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(m_Btn_Ok, "m_Btn_Ok");
            m_Btn_Ok.Name = "m_Btn_Ok";
            m_Btn_Ok.Click += new System.EventHandler(this.m_Btn_Ok_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lbl);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(m_Tb_DelayTime);
            groupBox1.Controls.Add(m_Check_AutoCloseProgram);
            groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(m_Radio_Start_Migration);
            groupBox2.Controls.Add(m_Radio_Start_App);
            groupBox2.Controls.Add(m_Radio_Start_Wizard);
            groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // m_Radio_Start_Migration
            // 
            resources.ApplyResources(m_Radio_Start_Migration, "m_Radio_Start_Migration");
            m_Radio_Start_Migration.Name = "m_Radio_Start_Migration";
            // 
            // m_Radio_Start_App
            // 
            m_Radio_Start_App.Checked = true;
            resources.ApplyResources(m_Radio_Start_App, "m_Radio_Start_App");
            m_Radio_Start_App.Name = "m_Radio_Start_App";
            m_Radio_Start_App.TabStop = true;
            // 
            // m_Radio_Start_Wizard
            // 
            resources.ApplyResources(m_Radio_Start_Wizard, "m_Radio_Start_Wizard");
            m_Radio_Start_Wizard.Name = "m_Radio_Start_Wizard";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(m_Tb_DeleteSettingsfile);
            groupBox3.Controls.Add(m_Tb_SettingsFile);
            groupBox3.Controls.Add(m_Btn_SelectSettingsFile);
            groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // m_Tb_DeleteSettingsfile
            // 
            resources.ApplyResources(m_Tb_DeleteSettingsfile, "m_Tb_DeleteSettingsfile");
            m_Tb_DeleteSettingsfile.ImageList = m_ImageList;
            m_Tb_DeleteSettingsfile.Name = "m_Tb_DeleteSettingsfile";
            m_Tb_DeleteSettingsfile.Click += new System.EventHandler(this.m_Tb_DeleteSettingsfile_Click);
            // 
            // m_ImageList
            // 
            m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
            m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            m_ImageList.Images.SetKeyName(0, "");
            m_ImageList.Images.SetKeyName(1, "");
            // 
            // m_Tb_SettingsFile
            // 
            resources.ApplyResources(m_Tb_SettingsFile, "m_Tb_SettingsFile");
            m_Tb_SettingsFile.Name = "m_Tb_SettingsFile";
            // 
            // m_Btn_SelectSettingsFile
            // 
            resources.ApplyResources(m_Btn_SelectSettingsFile, "m_Btn_SelectSettingsFile");
            m_Btn_SelectSettingsFile.ImageList = m_ImageList;
            m_Btn_SelectSettingsFile.Name = "m_Btn_SelectSettingsFile";
            m_Btn_SelectSettingsFile.Click += new System.EventHandler(this.m_Btn_SelectSettingsFile_Click);
            // 
            // m_OpenFileDialog_Settings
            // 
            m_OpenFileDialog_Settings.DefaultExt = "t2ex";
            resources.ApplyResources(m_OpenFileDialog_Settings, "m_OpenFileDialog_Settings");
            this.AcceptButton = this.m_Btn_Ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_Btn_Cancel;
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(m_Btn_Ok);
            Controls.Add(m_Btn_Cancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            Name = "Form_Main_CreateLink";
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_CreateLink_Closing);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Überprüft die Eingaben.
        /// </summary>
        private void MainForm_CreateLink_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // The parse only tests the text and its value is discarded. A failure cancels the
            // close and clears DialogResult, so the dialog stays open, including when the Cancel
            // button closes it.
            try {
                Convert.ToInt32(m_Tb_DelayTime.Text);

            } catch (Components.Tools.UserBreak.UserBreakException ubEx) {
                // A user-break exception is passed on instead of being treated as bad input.
                throw ubEx;
            } catch (Exception ex) {
                e.Cancel = true;
                this.DialogResult = DialogResult.None;
                ErrorMessageBox.Show(this, "Konvertierungsfehler", "Die Verzögerungzeit muss eine ganze Zahl sein.", ex);
            }
        }

        /// <summary>
        /// Öffnet den Dialog zum Auswählen einer bereits erstellten
        /// *.t2ex Datei.
        /// </summary>
        private void m_Btn_SelectSettingsFile_Click(object sender, EventArgs e) {
            // The chosen path replaces the box text only on OK; cancelling the file dialog keeps
            // the old path.
            if (m_OpenFileDialog_Settings.ShowDialog(this) == DialogResult.OK) {
                this.m_Tb_SettingsFile.Text = m_OpenFileDialog_Settings.FileName;
            }
        }

        private void m_Tb_DeleteSettingsfile_Click(object sender, EventArgs e) {
            // With the box empty, the OK check rejects the start-migration choice, since
            // File.Exists returns false for an empty path.
            m_Tb_SettingsFile.Text = string.Empty;
        }

        private void m_Btn_Ok_Click(object sender, EventArgs e) {
            // Only the start-migration choice needs an existing settings file. Setting
            // DialogResult to None keeps the dialog open after the message.
            if (m_Radio_Start_Migration.Checked && !System.IO.File.Exists(this.SettingsFile)) {
                ErrorMessageBox.Show(this, "Einstellungsdatei existiert nicht.", "Wenn die Migration direkt gestartet werden soll, muss eine Einstellungsdatei angegeben sein bzw. existieren.");
                this.DialogResult = DialogResult.None;
                return;
            }
            // Close raises Closing, so the delay-time check still runs and can cancel this OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
