/*
 * Connects the main form's ribbon buttons, navigation pane and migrated-elements sheet to the
 * dialogs that edit migration sequences, tasks, options, licences and settings. Most button
 * handlers forward to a parameterless Show method, which passes the currently selected sequence or
 * task to an overload. That overload shows a selection prompt on null, opens a Form_Option around
 * one wizard page, and calls SetUI afterwards. The migrated-elements sheet is created and
 * destroyed on demand. While it exists, its filter is rebuilt from the folder tree, the execution
 * selector and the toggle buttons each time one of them changes. Begin/End update pairs let the
 * migration run batch its changes to the execution selector and the sheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;

using Pelranix.Diagnostics;
using Pelranix.Components;

using Pelranix.Applications.Tobit2Exchange;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.Database.Forms;
using Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit;
using Pelranix.Applications.Tobit2Exchange.Properties;


using Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSetTableAdapters;
using Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSetHelperTableAdapters;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Applications.Tobit2Exchange.Database.SheetControls;
using Pelranix.Applications.Tobit2Exchange.Forms;
using System.Linq;
using License = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.License;

namespace Pelranix.Applications.Tobit2Exchange
{
    public partial class Form_Main : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region Methoden

        # region SelectTasksAndSequences

        /// <summary>
        /// Shared prompt for every sequence-based action that is invoked with no sequence selected;
        /// it only informs, so callers must return afterwards themselves.
        /// </summary>
        private void ShowTaskBoxSelectMigrationSequence()
        {
            TaskBox.Show(this, Properties.FormMain.SequenceNotSelected, Properties.FormMain.SelectSequence, Properties.FormMain.SelectSequencePlease, TaskBoxButtons.OK, TaskBoxIcons.Selection);
        }

        /// <summary>
        /// Task counterpart of the sequence prompt above, used by every task overload when the task
        /// argument is null.
        /// </summary>
        private void ShowTaskBoxSelectMigrationTask()
        {
            TaskBox.Show(this, Properties.FormMain.TaskNotSelected, FormMain.SelectTask, FormMain.SelectTaskPlease, TaskBoxButtons.OK, TaskBoxIcons.Selection);
        }

        #endregion

        # region Edit

        #region MigrationSequenceEdit
       
        private void ShowMigrationSequenceEdit(Database.MigrationDataSet.MigrationSequenceRow sequence)
        {
            // A null row means nothing is selected in the tree, so the user is prompted instead of
            // opening an empty editor.
            if (sequence == null)
            {
                ShowTaskBoxSelectMigrationSequence();
                return;
            }

            EditMigrationSequenceForm editMigrationSequenceForm = new EditMigrationSequenceForm(sequence);
            // The sequence is written back only on OK, so cancelling leaves the database update
            // untouched.
            if (editMigrationSequenceForm.ShowDialog(this) == DialogResult.OK)
            {
                m_Application.MigrationDatabase.UpdateMigrationSequence();
            }
        }

        #endregion

        #region MigrationTask


        /// <summary>
        /// Parameterless entry used by the ribbon button; it takes the current selection, so a
        /// missing selection is handled by the overload's null check.
        /// </summary>
        private void ShowMigrationTaskOptions()
        {
            ShowMigrationTaskOptions(m_SelectedMigrationTask);
        }

        private void ShowMigrationTaskOptions(Database.MigrationDataSet.MigrationTaskRow task)
        {
            if (task == null)
            {
                ShowTaskBoxSelectMigrationTask();
                return;
            }

            // The options page is created with no argument here and gets the task through
            // Form_Option. The sequence variant below instead passes the sequence's own options
            // row.
            Wizard_06Options wizard = new Wizard_06Options();
            Form_Option optionsForm = new Form_Option(task, wizard);
            // The dialog result is not checked here; SetUI refreshes the ribbon whether the user
            // confirmed or cancelled.
            optionsForm.ShowDialog(this);

            SetUI();
        }

        private void ShowMigrationSequenceOptions()
        {
            ShowMigrationSequenceOptions(m_SelectedMigrationSequence);
        }

        private void ShowMigrationSequenceOptions(Database.MigrationDataSet.MigrationSequenceRow sequence)
        {
            if (sequence == null)
            {
                ShowTaskBoxSelectMigrationSequence();
                return;
            }


            // Sequence-level options work directly on the sequence's MigrationOptionsRow, and
            // Form_Option receives null as its task because no single task is being edited.
            Wizard_06Options wizard = new Wizard_06Options(sequence.MigrationOptionsRow);
            Form_Option optionsForm = new Form_Option(null, wizard);
            // Unlike the task overloads, this path persists explicitly, and only when the dialog
            // returns OK.
            if (optionsForm.ShowDialog(this) == DialogResult.OK)
            {
                sequence.MigrationOptionsRow.Save();
            }
            SetUI();
        }

        private void ShowMigrationTaskCommonSettings()
        {
            ShowMigrationTaskCommonSettings(m_SelectedMigrationTask); 
        }

        /// <summary>
        /// Opens only the name/common-settings wizard page for one task, reusing the same
        /// Form_Option host as the other single-page editors.
        /// </summary>
        private void ShowMigrationTaskCommonSettings(Database.MigrationDataSet.MigrationTaskRow task)
        {
            if (task == null)
            {
                ShowTaskBoxSelectMigrationTask();
                return;
            }

            Wizard_02_Name wizard = new Wizard_02_Name();
            Form_Option optionsForm = new Form_Option(task, wizard);
            optionsForm.ShowDialog(this);

            SetUI();
        }

        private void ShowMigrationTaskSource()
        {
            ShowMigrationTaskSource(m_SelectedMigrationTask);
        }

        /// <summary>
        /// Same pattern as the other task editors, showing only the source-selection wizard page.
        /// </summary>
        private void ShowMigrationTaskSource(MigrationDataSet.MigrationTaskRow task)
        {
            if (task == null)
            {
                ShowTaskBoxSelectMigrationTask();
                return;
            }

            Wizard_03_SourceSelect wizard = new Wizard_03_SourceSelect();
            Form_Option optionsForm = new Form_Option(task, wizard);
            optionsForm.ShowDialog(this);

            SetUI();
        }

        private void ShowMigrationTaskTarget()
        {
            ShowMigrationTaskTarget(m_SelectedMigrationTask);
        }

        /// <summary>
        /// Same pattern again, showing only the target-selection wizard page.
        /// </summary>
        private void ShowMigrationTaskTarget(MigrationDataSet.MigrationTaskRow task)
        {
            if (task == null)
            {
                ShowTaskBoxSelectMigrationTask();
                return;
            }

            Wizard_04_TargetSelect wizard = new Wizard_04_TargetSelect();
            Form_Option optionsForm = new Form_Option(task, wizard);
            optionsForm.ShowDialog(this);
            SetUI();
        }

        private void ShowMigrationTaskStandardFolderAssignmentOptions()
        {
            ShowMigrationTaskStandardFolderAssignmentOptions(m_SelectedMigrationTask);
        }

        /// <summary>
        /// Task-level default folder assignment. The page is created empty and reaches the task
        /// through Form_Option.
        /// </summary>
        private void ShowMigrationTaskStandardFolderAssignmentOptions(Database.MigrationDataSet.MigrationTaskRow task)
        {
            if (task == null)
            {
                ShowTaskBoxSelectMigrationTask();
                return;
            }

            Wizard_05_FolderAutoAssign wizard = new Wizard_05_FolderAutoAssign();
            Form_Option optionsForm = new Form_Option(task, wizard);
            optionsForm.ShowDialog(this);
 
            SetUI();
        }

        private void ShowMigrationSequenceStandardFolderAssignmentOptions()
        {
            ShowMigrationSequenceStandardFolderAssignmentOptions(m_SelectedMigrationSequence);
        }

        private void ShowMigrationSequenceStandardFolderAssignmentOptions(Database.MigrationDataSet.MigrationSequenceRow sequence)
        {
            if (sequence == null)
            {
                ShowTaskBoxSelectMigrationSequence();
                return;
            }

            // For a sequence, the assignment page is bound to the sequence's SFACollectionRow, and
            // that row is saved only on OK.
            Wizard_05_FolderAutoAssign wizard = new Wizard_05_FolderAutoAssign(sequence.SFACollectionRow);
            Form_Option optionsForm = new Form_Option(null, wizard);
            if (optionsForm.ShowDialog(this) == DialogResult.OK)
            {
                sequence.SFACollectionRow.Save();
            }
            SetUI();
        }

        #endregion

        # region Lizenzierung

        /// <summary>
        /// Collects end-user data first. If that dialog is confirmed, it builds an unlicensed
        /// request from the current server and machine and hands it to the request dialog.
        /// </summary>
        private void ShowRequestLicense()
        {
            // A fresh EndUser object is edited, so the request does not start from previously
            // entered end-user data.
            EndUser currentEndUser = new EndUser(false);
            Enduser_Form enduserForm = new Enduser_Form(currentEndUser, false, true, Properties.FormMain.EndUserDataEnter, Properties.FormMain.EndUserDataDescription);

            if (enduserForm.ShowDialog(this) == DialogResult.OK)
            {
                // These start empty and stay empty when the server has no licence yet. Otherwise
                // the account and project numbers are carried over from the existing licence into
                // the new request.
                string pelranixClientAccountNumber = string.Empty;
                string pelranixProjectNummber = string.Empty;

                License oldLicense = m_Application.MigrationDatabase.CurrentTobitServer.GetLicense();
                if (oldLicense != null)
                {
                    pelranixClientAccountNumber = oldLicense.PelranixClientAccountNumber;
                    pelranixProjectNummber = oldLicense.PelranixProjectNumber;
                }

                // Eine neue Lizenz wird angefordert
                License newLicense = new License(
                    null, System.Reflection.Assembly.GetEntryAssembly().GetName().Version,
                    LicensingTypeEnum.Unset,
                    LicensingPropertiesEnum.NoLicensingProperty,
                    DateTime.MaxValue, DateTime.Now, DateTime.MinValue,
                    m_Application.MigrationDatabase.CurrentTobitServer.VersionString,
                    m_Application.MigrationDatabase.CurrentTobitServer.SiteID,
                    m_Application.MigrationDatabase.CurrentClientMachine.GetUniqueIdentifiere(),
                    m_Application.MigrationDatabase.CurrentTobitServer.GetIsTobit66OrLess(),
                    new GroupwareUserAccount(),
                    new GroupwareUserAccount(),
                    new GroupwareUserAccount(),
                    new GroupwareUserAccount(),
                    enduserForm.CurrentEndUser,
                    pelranixClientAccountNumber,
                    pelranixProjectNummber
                );



                // The request dialog receives the migration database along with the licence, and
                // its result is not evaluated here.
                Form_RequestLicense requestForm = new Form_RequestLicense(newLicense, m_Application.MigrationDatabase);
                requestForm.ShowDialog(this);
            }
        }

        # endregion

        #region MigrationSequence

        /// <summary>
        /// Creates the sequence row before the editor opens, so the editor always works on a real
        /// row bound to the given server.
        /// </summary>
        private void CreateMigrationSequence(MigrationDataSet.TobitServerRow tobitServer)
        {

            Database.MigrationDataSet.MigrationSequenceRow sequence = m_Application.MigrationDatabase.MigrationDataSet.MigrationSequence.CreateNewMigrationSequence(tobitServer, string.Empty);

            EditMigrationSequenceForm editMigrationSequenceForm = new EditMigrationSequenceForm(sequence);
            if (editMigrationSequenceForm.ShowDialog(this) == DialogResult.OK)
            {
                // On OK the new row is persisted. Any other result removes it again with
                // DeleteComplete, so a cancelled creation leaves no empty sequence behind.
                sequence.Save();
            }
            else
            {
              sequence.DeleteComplete();
            }
        }

        #endregion

        #region Delete

         /// <summary>
         /// Asks for confirmation and then marks the sequence as deleted and saves it, rather than
         /// removing the row. A null sequence returns silently, without the selection prompt the
         /// edit methods show.
         /// </summary>
         private void Delete(MigrationDataSet.MigrationSequenceRow sequence)
         {    
            if(sequence == null)
               return;
            
            // CommandButton 0 is the first button of DeleteSequenceTaskBoxButtons. Any other
            // choice, including closing the box, leaves the sequence unchanged.
            if (TaskBox.ShowCommand(this,
                    Properties.FormMain.DeleteSequenceTitle,
                    Properties.FormMain.DeleteSequenceQuestion,
                    Properties.FormMain.DeleteSequenceText,
                    Properties.FormMain.DeleteSequenceTaskBoxButtons,
                    TaskBoxIcons.Question).CommandButton == 0 )
             {
                 sequence.Deleted = true;                    
                 sequence.Save();
                 SetUI();  
            }     
         }

         /// <summary>
         /// Task counterpart of the sequence delete: it confirms, sets the Deleted flag, saves and
         /// refreshes the UI, and a null task is ignored.
         /// </summary>
         private void Delete(MigrationDataSet.MigrationTaskRow task)
         {

             if (task == null)
                 return;
                 
            if(TaskBox.ShowCommand(this,
                Properties.FormMain.DeleteTaskText, 
                Properties.FormMain.DeleteTaskQuestion,
                Properties.FormMain.DeleteTaskText,
                Properties.FormMain.DeleteTaskTaskBoxButtons,
                    TaskBoxIcons.Question).CommandButton == 0)
            {
                // Setting Deleted and saving keeps the row in the data set, flagged; SetUI then
                // rebuilds the ribbon and views from the new state.
                task.Deleted = true;                    
                task.Save();
                SetUI();  
            }     
         }

        #endregion

        #region start/end Migration

        /// <summary>
        /// Called when a migration run begins; it must be paired with MigrationFinished so the
        /// execution selector leaves update mode again.
        /// </summary>
        public void MigrationStarted()
        {
            m_MigrationExecutionSelectControl.BeginUpdate();
        }

        public void MigrationFinished()
        {
            m_MigrationExecutionSelectControl.EndUpdate();
        }

        /// <summary>
        /// Per-folder counterpart of MigrationStarted; it forwards to the sheet helper, which does
        /// nothing while the sheet is switched off.
        /// </summary>
        public void MigrationOfOneFolderStarted()
        {
            MigratedElementsSheetBeginUpdate();
        }

        public void MigrationOfOneFolderEnded()
        {
            MigratedElementsSheetEndUpdate();
        }


        #endregion

        #region Einstellungen

        /// <summary>
        /// The update-search request raised inside the options dialog is routed back to this form's
        /// CheckForUpdates through SearchNowForUpdatesClick.
        /// </summary>
        private void ShowGeneralApplicationOptions()
        {
            FormGeneralOptions generalOptionsForm = new FormGeneralOptions(m_Application.MigrationDatabase);
            generalOptionsForm.SearchNowForUpdatesClick += SearchNowForUpdatesClick;
            generalOptionsForm.ShowDialog(this);
        }

        private void SearchNowForUpdatesClick(object sender, EventArgs e)
        {
            CheckForUpdates();
        }

        #endregion

        # region Sheet database

        /// <summary>
        /// Follows the show-sheet toggle. When it is checked and no sheet exists, the sheet is
        /// built, hooked up and filtered. When it is unchecked and a sheet exists, the sheet is
        /// torn down. Both other combinations change nothing.
        /// </summary>
        private void SetSheetMigratedElementsOnOff()
        {
            if (m_BtnMigratedFoldersShowSheetMigratedElements.Checked)
            {
                if (m_SheetMigratedElements == null)
                {
                    // The sheet is bound to the whole MigratedElement table at Details level, and
                    // SetSheetMigratedElementsFilter narrows it to the current folder and
                    // executions straight after creation.
                    m_SheetMigratedElements = new MigratedElementSheet(null, m_Application.MigrationDatabase.MigrationDataSet.MigratedElement, MigratedElementSheet.DetailLevel.Details);
                    m_PanelSheetMigratedElements.Controls.Add(m_SheetMigratedElements);

                    m_SheetMigratedElements.DataCall += SheetMigratedElements_DataCall;

                    m_SheetMigratedElements.ProgressStart += SheetMigratedElements_ProgressStart;
                    m_SheetMigratedElements.ProgressOccured += SheetMigratedElements_ProgressOccured;
                    m_SheetMigratedElements.ProgressFinished += SheetMigratedElements_ProgressFinished;


                    SetSheetMigratedElementsFilter();

                    // The placeholder panel is shown exactly while no sheet exists. It is hidden
                    // here and shown again when the sheet is removed.
                    m_PanelMigratedElementsDeactivated.Visible = false;
                }
            }
            else
                if (m_SheetMigratedElements != null)
                {
                    // Handlers are detached before Dispose, so the disposed sheet holds no
                    // references back into this form.
                    m_SheetMigratedElements.DataCall -= SheetMigratedElements_DataCall;

                    m_SheetMigratedElements.ProgressStart -= SheetMigratedElements_ProgressStart;
                    m_SheetMigratedElements.ProgressOccured -= SheetMigratedElements_ProgressOccured;
                    m_SheetMigratedElements.ProgressFinished -= SheetMigratedElements_ProgressFinished;

                    m_PanelSheetMigratedElements.Controls.Remove(m_SheetMigratedElements);
                    // Connectors are reset before disposal, and the field is nulled so that later
                    // null checks in the update and filter helpers see the sheet as off.
                    m_SheetMigratedElements.ResetConnectors();
                    m_SheetMigratedElements.Dispose();
                    m_SheetMigratedElements = null;
                    m_PanelMigratedElementsDeactivated.Visible = true;
                }
        }

        /// <summary>
        /// These three progress handlers are subscribed and unsubscribed together with DataCall but
        /// currently do nothing.
        /// </summary>
        private void SheetMigratedElements_ProgressFinished(object sender, Pelranix.GlobalInterfaces.ProgressFinishedEventArgs e)
        {
        }

        private void SheetMigratedElements_ProgressOccured(object sender, Pelranix.GlobalInterfaces.ProgressOccuredEventArgs e)
        {
        }

        private void SheetMigratedElements_ProgressStart(object sender, Pelranix.GlobalInterfaces.ProgressStartEventArgs e)
        {
        }
        #endregion

        #region Sheet CurrentMigratedElement

        /// <summary>
        /// Forwards the running execution to the details control that shows the element currently
        /// being migrated.
        /// </summary>
        public void SetCurrentMigratedExecution(MigrationDataSet.MigrationExecutionRow migrationExecution)
        {
            m_CurrentMigratedElementDetailsControl.SetMigrationExecution(migrationExecution);
        }

        /// <summary>
        /// Forwards each element as it is migrated to the same details control, alongside
        /// SetCurrentMigratedExecution.
        /// </summary>
        public void SetCurrentMigratedElement(IMigratedElement currentMigratedElement)
        {
            m_CurrentMigratedElementDetailsControl.SetMigratedElement(currentMigratedElement);
        }

        # endregion

        #region Sheets Utiliti

        /// <summary>
        /// The sheet is optional, so Begin/End update are forwarded only while it exists.
        /// </summary>
        public void MigratedElementsSheetBeginUpdate()
        {
            if (m_SheetMigratedElements != null)
            {
                m_SheetMigratedElements.BeginUpdate();
            }
            

        }

        public void MigratedElementsSheetEndUpdate()
        {
            if (m_SheetMigratedElements != null)
            {
                m_SheetMigratedElements.EndUpdate();
            }
        }
        #endregion


        # region NavBar


        /// <summary>
        /// Layout is suspended while visibility and positions change, then recalculated once, so
        /// the ribbon is not redrawn bar by bar.
        /// </summary>
        private void SetRibbonBarState()
        {



            m_RibbonControlMain.SuspendLayout();

            m_RibbonBarMigration.Visible = true;
            // Scenario and task bars appear only in the definitions view, and migrated-folder
            // options only in the elements view. The remaining bars are always visible.
            m_RibbonBarMigrationSzenario.Visible = m_NavPaneBtnMigrationDefinitions.Checked;
            m_RibbonBarMigrationTask.Visible = m_NavPaneBtnMigrationDefinitions.Checked;
            m_RibbonBarTobitServer.Visible = true;
            m_RibbonBarMapi.Visible = true;
            m_RibbonBarLicensing.Visible = true;
            m_RibbonBarMigratedFolderOptions.Visible = m_NavPaneBtnMigrationElements.Checked;

            // The Left values give the bars a fixed left-to-right order: migration, scenario,
            // folder options, task, server, MAPI, licensing. Scenario and folder options get the
            // neighbouring values 1000 and 1001, and their visibility follows the two different
            // nav-pane buttons.
            m_RibbonBarMigration.Left = 3;
            m_RibbonBarMigrationSzenario.Left = 1000;
            m_RibbonBarMigratedFolderOptions.Left = 1001;
            m_RibbonBarMigrationTask.Left = 2000;
            m_RibbonBarTobitServer.Left = 3000;
            m_RibbonBarMapi.Left = 4000;
            m_RibbonBarLicensing.Left = 5000;

            m_RibbonControlMain.RecalcLayout();
            m_RibbonControlMain.ResumeLayout();
        }

        private void NavPaneBtnMigrationElements_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button is unchecked, so work is done only for the
            // button that became checked.
            if (m_NavPaneBtnMigrationElements.Checked)
            {
                SetRibbonBarState();

                // ActivateMigratedElements empties the sheet first. Clearing and restoring the
                // selected node then re-applies that same node, so folder-change handling can set
                // the real filter again.
                ActivateMigratedElements();
                TreeNode selectedNode = m_TvMigratedFolders.SelectedNode;
                m_TvMigratedFolders.SelectedNode = null;
                m_TvMigratedFolders.SelectedNode = selectedNode;
                m_TvMigratedFolders.Select();
            }
        }

        private void NavPaneBtnMigrationDefinitions_CheckedChanged(object sender, EventArgs e)
        {
            if (m_NavPaneBtnMigrationDefinitions.Checked)
            {
                SetRibbonBarState();

                // Same re-selection trick for the definitions tree, so views that depend on the
                // selected sequence or task are refreshed for the node that was already selected.
                TreeNode selectedNode = m_TvMigrationDefinitions.SelectedNode;
                m_TvMigrationDefinitions.SelectedNode = null;
                m_TvMigrationDefinitions.SelectedNode = selectedNode;
                m_TvMigrationDefinitions.Select();
            }
        }


        # endregion

        #region Selection

        /// <summary>
        /// Builds the sheet filter from four inputs: the selected folder, the include-subfolders
        /// toggle, the executions chosen in the selector and the errors-only toggle. The missing
        /// tree or selector is logged as an error, while a missing sheet is only a warning because
        /// the sheet may simply be switched off.
        /// </summary>
        private void SetSheetMigratedElementsFilter()
        {
            if (m_TvMigratedFolders == null)
            {
                TraceX.WriteLine(Level.Error, "FormMain", "m_TvMigratedFolders ist null");
                return;        
            }

            if (m_MigrationExecutionSelectControl == null)
            {
                TraceX.WriteLine(Level.Error, "FormMain", "m_MigrationExecutionSelectControl ist null");
                return;        
            }

            if (m_SheetMigratedElements == null)
            {
                TraceX.WriteLine(Level.Warning, "FormMain", "m_SheetMigratedElements ist null");
                return;        
            }

            // The "as" cast yields null when the tree's selection is not a folder row, and that
            // null is passed on to SetFilter.
            m_SheetMigratedElements.SetFilter(m_TvMigratedFolders.SelectedGroupwareFolder as MigrationDataSet.TobitFolderRow,
                                              m_BtnMigratedFolderShowSubFolders.Checked,
                                              m_MigrationExecutionSelectControl.SelectedMigrationExecutionRows,
                                              m_BtnMigratedFoldersShowOnlyElementsWithErrors.Checked);

            // The selection is cleared after each refilter, so a row from the previous filter
            // cannot stay selected for DataCall or the next/previous navigation.
            m_SheetMigratedElements.SelectedMigrationElementRow = null;

        }

        /// <summary>
        /// A folder change updates both the sheet filter and the task details panel, each from the
        /// same SelectedMigrationExecutionRows.
        /// </summary>
        private void TvMigratedFolders_SelectedTobitFolderChanged(object sender, Pelranix.Applications.Tobit2Exchange.Database.Controls.TreeViewGroupwareFolders.TreeViewGroupwareFolderEventArgs e)
        {
            SetSheetMigratedElementsFilter();
            m_MigrationElementTaskDetails.SetMigrationTaskDetails(m_MigrationExecutionSelectControl.SelectedMigrationExecutionRows);            
        }

        private void m_BtnMigratedFoldersSelectRootTobitFolders_Click(object sender, EventArgs e)
        {
            // Jumps to the current server's root folder and refilters immediately, without relying
            // on the tree raising its folder-changed event.
            m_TvMigratedFolders.SelectedGroupwareFolder = m_Application.MigrationDatabase.MigrationDataSet.TobitServer.CurrentTobitServerRow.RootFolderRow;
            SetSheetMigratedElementsFilter();
        }

        private void m_BtnMigratedElementsShowOnlyElementsWithErrors_Click(object sender, EventArgs e)
        {
            SetSheetMigratedElementsFilter();
        }
        #endregion


        /// <summary>
        /// Opens the detail dialog only while the sheet exists and has a selected row. The dialog's
        /// next/previous events are handled below, so stepping in the dialog moves the sheet's
        /// selection too.
        /// </summary>
        private void SheetMigratedElements_DataCall(object sender, Pelranix.Components.Sheet.SheetRecordEventArgs ea)
        {
            if (m_SheetMigratedElements != null && m_SheetMigratedElements.SelectedMigrationElementRow != null)
            {
                MigrationElementForm MForm = new MigrationElementForm();
                MForm.NextRecordClicked += MigratedElementForm_NextRecordClicked;
                MForm.PreviousRecordClicked += MigratedElementForm_PreviousRecordClicked;
                MForm.SetMigratedElement(m_SheetMigratedElements.SelectedMigrationElementRow);
              MForm.ShowDialog(this);

            }


        }

        private void MigratedElementForm_PreviousRecordClicked(object sender, EventArgs e)
        {
            MigrationElementForm MForm = sender as MigrationElementForm;
            if (MForm != null)
            {
                // GetPreviousSelectedMigrationElementRow returns null at the start of the list. In
                // that case nothing changes, and the dialog keeps showing its current element.
                MigrationDataSet.MigratedElementRow TempRow = m_SheetMigratedElements.GetPreviousSelectedMigrationElementRow();
                if (TempRow != null)
                {
                    m_SheetMigratedElements.SelectedMigrationElementRow = TempRow;
                    // The selection, the visible record in the sheet and the dialog content are
                    // moved together, so they stay on the same row.
                    m_SheetMigratedElements.ShowRecord(m_SheetMigratedElements.Records[TempRow]);
                    MForm.SetMigratedElement(TempRow);
                }
            }
            
        }

        private void MigratedElementForm_NextRecordClicked(object sender, EventArgs e)
        {
            MigrationElementForm MForm = sender as MigrationElementForm;
            if (MForm != null)
            {
                // Mirror of the previous-record handler. A null result at the end of the list
                // leaves the sheet and the dialog unchanged.
                MigrationDataSet.MigratedElementRow TempRow = m_SheetMigratedElements.GetNextSelectedMigrationElementRow();
                if (TempRow != null)
                {
                    m_SheetMigratedElements.SelectedMigrationElementRow = TempRow;
                    m_SheetMigratedElements.ShowRecord(m_SheetMigratedElements.Records[TempRow]);
                    MForm.SetMigratedElement(TempRow);
                }
            }

        }

        #region Sheet Activating/Visibility

        /// <summary>
        /// The window title is the configured title text followed by the resource name of this
        /// view.
        /// </summary>
        private void ActivateMigratedElements()
        {
            this.Text = Properties.Settings.Default.FormMainTitleText + Properties.FormMain.MultiControlMigratedElementsName;
            
            // SetNoRecordsFilter leaves the sheet empty until a folder filter is applied, which
            // the caller's node re-selection can trigger.
            if(m_SheetMigratedElements != null)
              m_SheetMigratedElements.SetNoRecordsFilter();

            m_MigrationElementTaskDetails.SetMigrationTaskDetails(m_MigrationExecutionSelectControl.SelectedMigrationExecutionRows);
            m_MultiControlMigratedElements.Activate();
            SetUI();
        }

        #endregion

        # region Buttons

        #region Migration Buttons
        /// <summary>
        /// Starts the selected sequence; a null selection is passed through to StartMigration
        /// unchanged.
        /// </summary>
        private void m_BtnStartMigration_Click(object sender, EventArgs e)
        {
            StartMigration(m_SelectedMigrationSequence);
        }
        #endregion

        # region Lizenzierung

        private void m_BtnRequestLicense_Click(object sender, EventArgs e)
        {
            ShowRequestLicense();
   
        }

        private void m_BtnInstallLicense_Click(object sender, EventArgs e)
        {
            ShowInstallLicense();
        }

        # endregion

        # region Info

        private void m_BtnShowInfoDlg_Click(object sender, EventArgs e)
        {
            ShowInfoDialog();
        }

        # endregion

        #region Exit Button

        private void m_BtnCloseApplication_Click(object sender, EventArgs e)
        {
            CloseApplication();
        }
        #endregion

        #region Language Buttons

        /// <summary>
        /// Each language button passes a two-letter culture code to SetLanguage.
        /// </summary>
        private void m_BtnSelectLanguageGermany_Click(object sender, EventArgs e)
        {
            SetLanguage("de");
        }

        private void m_BtnSelectLanguageUnitedKingdom_Click(object sender, EventArgs e)
        {
            SetLanguage("en");
        }

        private void m_BtnSelectLanguagePoland_Click(object sender, EventArgs e)
        {
            SetLanguage("pl");
        }

        private void m_BtnSelectLanguageNetherland_Click(object sender, EventArgs e)
        {
            SetLanguage("nl");
        }


        #endregion

        #region Migration Szenario buttons

        private void m_BtnCreateMigrationSequence_Click(object sender, EventArgs e)
        {
            // New sequences are always attached to the server row that is currently active in the
            // data set.
            MigrationDataSet.TobitServerRow tobitServer = m_Application.MigrationDatabase.MigrationDataSet.TobitServer.CurrentTobitServerRow;
            CreateMigrationSequence(tobitServer);
        }

        #endregion

        # region Migration Task  buttons

        private void m_BtnMigrationTaskNew_Click(object sender, EventArgs e)
        {
            // A task belongs to a sequence, so creation is refused without a selected sequence.
            if (m_SelectedMigrationSequence == null)
            {
                ShowTaskBoxSelectMigrationSequence();
                return;
            }

            // The new task row is saved before the wizard starts, so the wizard edits a row that
            // already exists in the database.
            MigrationDataSet.MigrationTaskRow migrationTask = m_Application.MigrationDatabase.MigrationDataSet.MigrationTask.CreateNewMigrationTaskRow(m_SelectedMigrationSequence);
            migrationTask.Save();

            StartWizard(migrationTask);
        }

        private void m_BtnStartTobitFolderInventory_Click(object sender, EventArgs e)
        {
            // The dialog only chooses the folder depth. On OK, the inventory runs synchronously
            // from the current server's root folder, with this form passed along.
            TobitInventoryLevelDepthForm LevelDepthForm = new TobitInventoryLevelDepthForm();
            if (LevelDepthForm.ShowDialog(this) == DialogResult.OK)
            {
                m_Application.MigrationDatabase.MigrationDataSet.TobitServer.CurrentTobitServerRow.RootFolderRow.InventorySubFolders(LevelDepthForm.SelectedFolderLevelDepth, this);
            }
        }

        
        # endregion

        #region Migration Task Edit Overview buttons

        private void m_BtnMigrationTaskEditSource_Click(object sender, EventArgs e)
        {
            ShowMigrationTaskSource();
        }

        /// <summary>
        /// Unlike the single-page editors, this handler does not check for a null task before
        /// calling StartWizard.
        /// </summary>
        private void m_BtnMigrationTaskEditWithWizard_Click(object sender, EventArgs e)
        {
            StartWizard(m_SelectedMigrationTask);
        }

        private void m_BtnMigrationTaskEditTarget_Click(object sender, EventArgs e)
        {
            ShowMigrationTaskTarget();
        }

        private void m_BtnMigrationTaskEditStandardAssignment_Click(object sender, EventArgs e)
        {
            ShowMigrationTaskStandardFolderAssignmentOptions();   
        }

        private void m_BtnMigrationTaskEditOptions_Click(object sender, EventArgs e)
        {
            ShowMigrationTaskOptions();
        }

        private void m_BtnMigrationTaskEditCommon_Click(object sender, EventArgs e)
        {
            ShowMigrationTaskCommonSettings();
        }
        #endregion

        #region Migration Szenario and Task Buttons

        /// <summary>
        /// Writes the toggle's state into the selected task and saves it. The m_IsInSetUI guard
        /// skips this while SetUI is updating the controls, so a refresh does not write back to the
        /// task.
        /// </summary>
        private void m_BtnMigrationTaskIsActive_Click(object sender, EventArgs e)
        {

            MigrationDataSet.MigrationTaskRow task = m_SelectedMigrationTask;

            if (!m_IsInSetUI && task != null)
            {
                task.Active = m_BtnMigrationTaskIsActive.Checked;
                task.Save();
                SetUI();
            }
        }

        #endregion
        # region Show Start Wizard
        private void m_BtnShowStartWizard_Click(object sender, EventArgs e)
        {
            ShowStartWizard();
        }
        #endregion
      
      #region QAT Epxanded " Button
       /// <summary>
       /// Save and reject both act only when the multi-container reports pending changes, so
       /// clicking either with nothing changed does nothing.
       /// </summary>
       private void m_BtnSaveQat_Click(object sender, EventArgs e)
       {
           if (m_MultiContainer.ChangesExist)
           {
               m_MultiContainer.SaveChanges();
           }
       }

       private void m_BtnRejectChanges_Click(object sender, EventArgs e)
       {
           if (m_MultiContainer.ChangesExist)
           {
               m_MultiContainer.RejectChanges();
           }
       }
        #endregion
        #endregion

        #endregion

        #endregion
    }
}
