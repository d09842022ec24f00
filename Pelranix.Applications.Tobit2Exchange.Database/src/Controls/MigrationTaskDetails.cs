/*
 * A WinForms panel that shows one migration task for editing, or lists the names and folders of
 * several execution runs side by side. The constructor fixes a DetailLevel that chooses the layout
 * once. The two SetMigrationTaskDetails overloads fill the controls while m_IsInSetValues
 * suppresses change tracking. Afterwards each edit handler calls SetChangesExist(true), which
 * raises ChangesExistChanged once per flip. SaveChanges copies the control values back to the task
 * row and calls Save, and RejectChanges calls Undo and reloads. Folder picks and the link buttons
 * act on the task row at once, not through SaveChanges.
 */
namespace Pelranix.Applications.Tobit2Exchange.Database.Controls {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using System.Threading;

	using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
	using Pelranix.Applications.Tobit2Exchange.Database.SheetControls;
	
	
	/// <summary>
	/// Editor panel for one migration task. In ShowAll mode it edits the task's options and SFA
	/// collection. With an execution-row array it only lists the runs' names and folders. Edits are
	/// collected in the controls and written to the task only by SaveChanges.
	/// </summary>
	public class MigrationTaskDetails : UserControl, IMultiContainerContentControl {

		#region Fields

		/// <summary>
		/// Null until a task is loaded, and set back to null by the execution-row loader.
		/// SaveChanges (with changes pending), the folder buttons and the link buttons all use it
		/// without a null check, so they need a loaded task.
		/// </summary>
		private MigrationDataSet.MigrationTaskRow m_ActiveMigrationTask;
		/// <summary>
		/// Set only by the execution-row loader, which leaves the last row of the array here, and
		/// cleared by the task loader.
		/// </summary>
		private MigrationDataSet.MigrationExecutionRow m_ActiveMigrationExecution;
		/// <summary>
		/// Built by RefreshSfaColl on the SFA panel and replaced on every task load and every SFA
		/// link toggle.
		/// </summary>
		private StandardFolderAssignmentSheet m_SheetSfa;
		/// <summary>
		/// Fixed at construction. It decides the layout, whether options and the SFA sheet are
		/// loaded, and whether SaveChanges writes options.
		/// </summary>
		private DetailLevel m_DetailLevel;
		/// <summary>
		/// SaveChanges writes nothing while this is false, so an edit that never reached
		/// SetChangesExist is not saved.
		/// </summary>
		private bool m_ChangesExist;
		/// <summary>
		/// True while code fills the controls. SetChangesExist ignores calls during that time,
		/// because the CheckedChanged and TextChanged handlers would otherwise mark a freshly
		/// loaded task as edited.
		/// </summary>
		private bool m_IsInSetValues;

		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.Controls.GroupPanel m_GroupNames;
		private DevComponents.DotNetBar.LabelX m_LblExchangePath;
		private DevComponents.DotNetBar.Controls.TextBoxX m_TbExchangePath;
		private DevComponents.DotNetBar.LabelX m_LblExchangeName;
		private DevComponents.DotNetBar.Controls.TextBoxX m_TbExchangeDisplayName;
		private DevComponents.DotNetBar.LabelX m_LblTobitPath;
		private DevComponents.DotNetBar.Controls.TextBoxX m_TbTobitPath;
		private DevComponents.DotNetBar.LabelX m_LblTobitName;
		private DevComponents.DotNetBar.Controls.TextBoxX m_TbTobitDisplayName;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.TextBoxX m_TbNameOfTask;
		private DevComponents.DotNetBar.Controls.GroupPanel m_GroupStats;
		private DevComponents.DotNetBar.Controls.TextBoxX m_TbItemCount;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.LabelX labelX8;
		private DevComponents.DotNetBar.Controls.TextBoxX m_TbFolderCount;
		private DevComponents.DotNetBar.Controls.GroupPanel m_GroupConvertTypes;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertEmail;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertContact;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertCalendar;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertFax;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertTask;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertLink;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertVoice;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertAudio;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertSms;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertTmail;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertTvProgram;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbConvertVideo;
		private DevComponents.DotNetBar.Controls.GroupPanel m_GroupOptions;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbMigrateTrashFolder;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Contacts_SalutationBeforeTitle;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_MigrateSystemArchives;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_DeleteTargetFolder;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_IncrementalMigration;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_CreateEmptyFolders;
		private DevComponents.DotNetBar.PanelEx panel2;
		private System.Windows.Forms.Panel m_PanelSheetStandardFileAssignment;
		private DevComponents.DotNetBar.Controls.GroupPanel m_GroupSfa;
		private DevComponents.DotNetBar.Controls.TextBoxX m_TbLimitReceipientsAtEmailsCount;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbLimitReceipientsAtEmails;
		private DevComponents.DotNetBar.ButtonX m_BtnSelectOutlookFolder;
		private DevComponents.DotNetBar.ButtonX m_BtnSelectTobitFolder;
		private DevComponents.DotNetBar.ButtonX m_BtnOptions1LinkedToSequence;
		private DevComponents.DotNetBar.ButtonX m_BtnOptions2LinkedToSequence;
		private DevComponents.DotNetBar.ButtonX m_BtnSfaLinkedToSequence;
		private DevComponents.DotNetBar.ButtonX m_BtnEditSfaColl;
		/// <summary>
		/// Supplies the tooltips of the three link buttons and the SFA edit button, with texts and
		/// images from resources.
		/// </summary>
		private DevComponents.DotNetBar.SuperTooltip m_SuperTooltip;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbContactReplacePlusFromPhoneNumbers;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbMigrateSentObjectsFolders;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbUseMailFilter;
		private DevComponents.DotNetBar.LabelX m_LbBis;
		private DevComponents.Editors.DateTimeAdv.DateTimeInput m_DtMailFilterStart;
		private DevComponents.Editors.DateTimeAdv.DateTimeInput m_DtMailFilterEnd;
		private DevComponents.DotNetBar.Controls.CheckBoxX m_CbMigrateAllCalItemsInStandCal;

		#endregion

		#region UserControl Events

		/// <summary>
		/// Backing field for BtnEditSfaCollectionClicked, kept apart from the WinForms event list.
		/// </summary>
		private EventHandler<EventArgs> EvBtnEditSfaCollectionClicked;
		/// <summary>
		/// Add and remove use a compare-exchange loop. If another thread replaced the delegate
		/// between the read and the exchange, the exchange returns that newer delegate and the step
		/// repeats on it. No subscription is lost, and no lock is needed.
		/// </summary>
		public event EventHandler<EventArgs> BtnEditSfaCollectionClicked {
			// Example, first subscriber: oldHandler is null, Combine returns value alone, and the
			// exchange stores it and returns null, which equals oldHandler, so the loop ends after
			// one pass.
			add {
				EventHandler<EventArgs> oldHandler;
				EventHandler<EventArgs> currentHandler = EvBtnEditSfaCollectionClicked;
				do {
					oldHandler = currentHandler;
					EventHandler<EventArgs> newHandler = (EventHandler<EventArgs>)Delegate.Combine(oldHandler, value);
					// The comparison is by reference. Only an unchanged field lets the exchange
					// succeed.
					currentHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref EvBtnEditSfaCollectionClicked, newHandler, oldHandler);
				} while ((object)currentHandler != (object)oldHandler);
			}
			// Removing a handler that was never added gives back the same delegate, so the
			// exchange rewrites the field with itself and ends.
			remove {
				EventHandler<EventArgs> oldHandler;
				EventHandler<EventArgs> currentHandler = EvBtnEditSfaCollectionClicked;
				do {
					oldHandler = currentHandler;
					EventHandler<EventArgs> newHandler = (EventHandler<EventArgs>)Delegate.Remove(oldHandler, value);
					currentHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref EvBtnEditSfaCollectionClicked, newHandler, oldHandler);
				} while ((object)currentHandler != (object)oldHandler);
			}
		}
		#endregion

		/// <summary>
		/// Raises ChangesExistChanged only when the value actually flips, and never while
		/// m_IsInSetValues is set. Repeated edits therefore fire the event once.
		/// </summary>
		private void SetChangesExist(bool changesExist) {
			//wird aufgerufen von: SetMigrationTaskDetails, m_TbNameOfTask_TextChanged, m_Option.._CheckedChanged, LinkUnLink.., m_CbLimitReceipientsAtEmails_CheckedChanged, m_Btn...

			if (!m_IsInSetValues && changesExist != m_ChangesExist) {
				// Assigned before the event is raised so that handlers reading ChangesExist see
				// the new value.
				m_ChangesExist = changesExist;
				this.OnChangesExistChanged();
			}
		}

		#region UserControl Constructor

		/// <summary>
		/// ShowOnlySourceAndTargetFolder hides everything but the name and the two folder paths,
		/// and moves the paths up.
		/// </summary>
		public enum DetailLevel {
			ShowAll,
			ShowOnlySourceAndTargetFolder,
			/// <summary>
			/// Aliases with the same values as the first two members, so the constructor's switch
			/// handles either name the same way.
			/// </summary>
			CurrentTaskDetails = ShowAll,
			CurrentSequenceDetails = ShowOnlySourceAndTargetFolder
		}
		/// <summary>
		/// InitializeComponent must run first, since every later line reads or moves designer-built
		/// controls.
		/// </summary>
		public MigrationTaskDetails(DetailLevel detailLevel) {
			InitializeComponent();
			m_ActiveMigrationTask = null;
			m_DetailLevel = detailLevel;
			m_ChangesExist = false;
			m_IsInSetValues = false;
			// No task is loaded yet, so this call leaves the task checkbox disabled until a task
			// is set.
			this.SetEnableState();
			switch (detailLevel) {
				case DetailLevel.ShowAll:
					m_GroupNames.Visible = true;
					m_GroupConvertTypes.Visible = true;
					m_GroupOptions.Visible = true;
					m_GroupSfa.Visible = true;
					m_GroupStats.Visible = true;
					m_BtnOptions1LinkedToSequence.Visible = true;
					m_BtnOptions2LinkedToSequence.Visible = true;
					m_BtnSfaLinkedToSequence.Visible = true;
					m_BtnEditSfaColl.Visible = true;
					break;
				case DetailLevel.ShowOnlySourceAndTargetFolder:
					m_GroupNames.Visible = true;
					m_GroupConvertTypes.Visible = false;
					m_GroupOptions.Visible = false;
					m_GroupSfa.Visible = false;
					m_GroupStats.Visible = false;
					m_BtnOptions1LinkedToSequence.Visible = false;
					m_BtnOptions2LinkedToSequence.Visible = false;
					m_BtnSfaLinkedToSequence.Visible = false;
					m_BtnEditSfaColl.Visible = false;
					
					// With the pick buttons hidden, folders cannot be changed in this layout, only
					// shown.
					m_BtnSelectOutlookFolder.Visible = false;
					m_BtnSelectTobitFolder.Visible = false;

					m_TbExchangeDisplayName.Visible = false;
					m_TbTobitDisplayName.Visible = false;
					m_LblTobitName.Visible = false;
					m_LblExchangeName.Visible = false;

					//Top-Eigenschaften leider noch anpassen, weil nur eine Textbox sichtbar ist
					m_TbExchangePath.Top = m_TbTobitPath.Top;
					// Must stay after the Exchange path line. That line reads this box's Top
					// before it is overwritten here, so swapping them puts both boxes on the same
					// row.
					m_TbTobitPath.Top = m_TbTobitDisplayName.Top;

					// Same shift for the labels, in the same order: the Exchange label takes the
					// Tobit path label's old slot before that label moves up.
					m_LblExchangePath.Top = m_LblTobitPath.Top;
					m_LblTobitPath.Top = m_LblTobitName.Top;

					m_TbExchangePath.Width = m_TbNameOfTask.Width;			//ohne diese Schönheitskorrektur ist die untere Box minimal breiter
					m_TbTobitPath.Width = m_TbNameOfTask.Width;

					// The layout drops two rows. The control then shrinks to the group plus a
					// 15-pixel margin.
					m_GroupNames.Height -= (50);

					// Example: a names group 150 pixels high shrinks to 100, and the control
					// becomes 115 pixels high.
					this.Height = m_GroupNames.Size.Height + 15;
					break;
				// Both defined values, and so all four names, are handled above, so this branch is
				// not reached by them.
				default:	//sollte nie ausgeführt werden
					break;
			}
		}

		/// <summary>
		/// Six convert checkboxes are always enabled and five always disabled. A disabled box still
		/// receives its stored value in RefreshOptions and is still saved, so it can carry a stored
		/// true.
		/// </summary>
		private void SetEnableState() {
			//neu hinzugefügt, weil WM5 im HLK-Test auffiel. Immer wenn der Controls sichtbar oder unsichtbar ist, sollte hier die EnableEigenschaft jedes Conrols gesetzt werden.
			m_CbConvertCalendar.Enabled = true;
			m_CbConvertContact.Enabled = true;
			m_CbConvertFax.Enabled = true;
			m_CbConvertLink.Enabled = true;
			m_CbConvertEmail.Enabled = true;
			m_CbConvertVoice.Enabled = true;
			m_CbConvertSms.Enabled = false;
			m_CbConvertTmail.Enabled = false;
			m_CbConvertVideo.Enabled = false;
			m_CbConvertAudio.Enabled = false;
			m_CbConvertTvProgram.Enabled = false;
			// The task checkbox stays disabled with no task loaded and with a task whose
			// GetIsTobit66OrLess returns true, and is enabled otherwise.
			if (m_ActiveMigrationTask == null || m_ActiveMigrationTask.GetIsTobit66OrLess()) {		//aber wenn noch gar nix gesetzt wurde zurück auf false, weil bei 6.6 eh nix geht, aber wenn man von normal auf 6.6 umstellt nix passiert.
				m_CbConvertTask.Enabled = false;
			} else {
				m_CbConvertTask.Enabled = true;
			}
		}

		#endregion
		#region SetMigrationTaskDetails

		/// <summary>
		/// Lists several runs in the name and path boxes, for example "1. A, 2. B, ". The trailing
		/// separator is kept. A run without a name or folder is skipped, but its number is still
		/// used: "1. X, 3. Z, ". The flag is reset directly, so no ChangesExistChanged is raised.
		/// With null input the boxes keep their old text.
		/// </summary>
		public void SetMigrationTaskDetails(MigrationDataSet.MigrationExecutionRow[] executionRows) {
			// Reset before the null check, so a null array still clears the flag, and no
			// ChangesExistChanged is raised because SetChangesExist is bypassed.
			m_ChangesExist = false;
			// Guards the name box, the only box filled here that has a TextChanged handler.
			m_IsInSetValues = true;
			if (executionRows != null) {
				//alte Werte löschen
				m_TbTobitDisplayName.Text = "";
				m_TbTobitPath.Text = "";
				m_TbExchangeDisplayName.Text = "";
				m_TbNameOfTask.Text = "";
				m_TbExchangePath.Text = "";

				// Counts every row, skipped ones included, so the numbers in the text match array
				// positions starting at 1.
				int rowCounter = 0;
				foreach (MigrationDataSet.MigrationExecutionRow executionRow in executionRows) {
					rowCounter++;

					// After the loop no task is held, only the last execution row.
					m_ActiveMigrationTask = null;
					m_ActiveMigrationExecution = executionRow;

					if (!m_ActiveMigrationExecution.IsNameOfExecutionNull()) {
						m_TbNameOfTask.Text += rowCounter.ToString() + ". " + m_ActiveMigrationExecution.NameOfExecution + ", ";
					}

					if (!m_ActiveMigrationExecution.IsTobitFolderIDNull()) {
						// The folder row is reached only after its ID was found non-null. Display
						// name and path are appended together, so the two boxes number the same
						// runs.
						m_TbTobitDisplayName.Text += rowCounter.ToString() + ". " + m_ActiveMigrationExecution.TobitFolderRow.DisplayName + ", ";
						m_TbTobitPath.Text += rowCounter.ToString() + ". " + m_ActiveMigrationExecution.TobitFolderRow.TobitPath + ", ";
					}
					if (!m_ActiveMigrationExecution.IsExchangeFolderIDNull()) {
						m_TbExchangeDisplayName.Text += rowCounter.ToString() + ". " + m_ActiveMigrationExecution.ExchangeFolderRow.DisplayName + ", ";
						// The Exchange path comes from FullFolderPath, while the Tobit side uses
						// TobitPath.
						m_TbExchangePath.Text += rowCounter.ToString() + ". " + m_ActiveMigrationExecution.ExchangeFolderRow.FullFolderPath + ", ";
					}
				}
			}
			m_IsInSetValues = false;
		}
		/// <summary>
		/// Needs a loaded task. It writes every stored option into its control, each convert flag
		/// and the date range included. Outside the loader, any value that changes a control fires
		/// its handler and sets the change flag.
		/// </summary>
		private void RefreshOptions() {
			m_CbConvertEmail.Checked = m_ActiveMigrationTask.Options.ConvertMail;
			m_CbConvertContact.Checked = m_ActiveMigrationTask.Options.ConvertContact;
			m_CbConvertAudio.Checked = m_ActiveMigrationTask.Options.ConvertAudio;
			m_CbConvertCalendar.Checked = m_ActiveMigrationTask.Options.ConvertCalendar;
			m_CbConvertFax.Checked = m_ActiveMigrationTask.Options.ConvertFax;
			m_CbConvertLink.Checked = m_ActiveMigrationTask.Options.ConvertLink;
			m_CbConvertSms.Checked = m_ActiveMigrationTask.Options.ConvertSms;
			m_CbConvertTask.Checked = m_ActiveMigrationTask.Options.ConvertTask;
			m_CbConvertTmail.Checked = m_ActiveMigrationTask.Options.ConvertTMail;
			m_CbConvertTvProgram.Checked = m_ActiveMigrationTask.Options.ConvertTvProgram;
			m_CbConvertVideo.Checked = m_ActiveMigrationTask.Options.ConvertVideo;
			m_CbConvertVoice.Checked = m_ActiveMigrationTask.Options.ConvertVoice;

			m_Check_Contacts_SalutationBeforeTitle.Checked = m_ActiveMigrationTask.Options.ContactsSalutationBeforeTitle;
			m_CbContactReplacePlusFromPhoneNumbers.Checked = m_ActiveMigrationTask.Options.ContactReplacePlusFromPhoneNumbers;
			m_Check_CreateEmptyFolders.Checked = m_ActiveMigrationTask.Options.CreateEmptyFolders;
			m_Check_DeleteTargetFolder.Checked = m_ActiveMigrationTask.Options.DeleteTargetFolderBefore;
			m_Check_IncrementalMigration.Checked = m_ActiveMigrationTask.Options.IncrementalMigration;
			m_Check_MigrateSystemArchives.Checked = m_ActiveMigrationTask.Options.MigrateSystemArchives;
			m_CbMigrateTrashFolder.Checked = m_ActiveMigrationTask.Options.MigrateTrashFolder;
			m_CbLimitReceipientsAtEmails.Checked = m_ActiveMigrationTask.Options.LimitEmailReceipients;
			// Set here as well as in the CheckedChanged handler, because assigning the value
			// Checked already has raises no CheckedChanged.
			m_TbLimitReceipientsAtEmailsCount.Enabled = m_ActiveMigrationTask.Options.LimitEmailReceipients;
			m_TbLimitReceipientsAtEmailsCount.Text = m_ActiveMigrationTask.Options.LimitEmailsReceipientsCount.ToString();
			m_CbMigrateSentObjectsFolders.Checked = m_ActiveMigrationTask.Options.MigrateSentObjectsFolder;
			m_CbUseMailFilter.Checked = m_ActiveMigrationTask.Options.CheckMailFilter;
			// The pickers receive the stored dates even when the filter is off, although
			// SaveChanges writes them back only while the filter is checked.
			m_DtMailFilterStart.Value = m_ActiveMigrationTask.Options.MailFilter_StartDate;
			m_DtMailFilterEnd.Value = m_ActiveMigrationTask.Options.MailFilter_EndDate;
			m_CbMigrateAllCalItemsInStandCal.Checked = m_ActiveMigrationTask.Options.MigrateAllCalItemsToStandardCal;
		}
		/// <summary>
		/// The old sheet is removed from the panel and disposed before a new one is built, so the
		/// panel never holds two sheets. The selection starts empty.
		/// </summary>
		private void RefreshSfaColl() {
			if (m_SheetSfa != null) {
				m_PanelSheetStandardFileAssignment.Controls.Remove(m_SheetSfa);
				m_SheetSfa.Dispose();
			}
			// The sheet reads the StandardFolderAssignment table of the data set that holds this
			// task's table, found through the row's table and its data set.
			m_SheetSfa = new StandardFolderAssignmentSheet(m_PanelSheetStandardFileAssignment, m_ActiveMigrationTask.MigrationTaskDataTableOfThisRow.MigrationDataSetOfThisTable.StandardFolderAssignment);
			m_SheetSfa.SetCurrentSfaCollection(m_ActiveMigrationTask.SFACollectionRow);
			// A fresh sheet starts with no assignment row selected.
			m_SheetSfa.SelectedSfaRow = null;
		}

		/// <summary>
		/// A null task is ignored: the previous task, the controls and the flag all stay as they
		/// were.
		/// </summary>
		public void SetMigrationTaskDetails(MigrationDataSet.MigrationTaskRow task) {
			// Setting the guard inside the null check keeps a null call from touching the flag or
			// the guard.
			if (task != null) {
				m_IsInSetValues = true;
				m_ChangesExist = false;

				m_ActiveMigrationTask = task;
				m_ActiveMigrationExecution = null;

				// Written under m_IsInSetValues, so the name box's TextChanged handler does
				// nothing here.
				m_TbNameOfTask.Text = task.NameOfTask;
				// Folder and item counts are shown read-only and never written back by
				// SaveChanges.
				m_TbFolderCount.Text = task.TotalFolderCount.ToString();
				m_TbItemCount.Text = task.TotalItemCount.ToString();
				// Options and the SFA sheet are loaded only in ShowAll. The short layout never
				// touches SFACollectionRow.
				if (m_DetailLevel == DetailLevel.ShowAll) {
					// Both link buttons show the same OwnerIsMigrationSequence flag.
					m_BtnOptions1LinkedToSequence.Checked = task.Options.OwnerIsMigrationSequence;
					m_BtnOptions2LinkedToSequence.Checked = task.Options.OwnerIsMigrationSequence;
					this.RefreshOptions();
					// The SFA collection carries its own ownership flag, separate from the options
					// flag shown on the two buttons above.
					m_BtnSfaLinkedToSequence.Checked = m_ActiveMigrationTask.SFACollectionRow.OwnerIsMigrationSequence;
					this.RefreshSfaColl();
				}

				// Re-evaluated on every load so the task checkbox follows the current task's Tobit
				// version rather than the previous one.
				this.SetEnableState();
				this.SetUI();
				// Cleared only after SetUI, because SetUI also writes text boxes that raise
				// TextChanged.
				m_IsInSetValues = false;
			}
		}
		/// <summary>
		/// Does nothing without a task. It fills the four folder boxes and enables the editable
		/// groups to match the ownership flags of the options and SFA rows.
		/// </summary>
		private void SetUI() {
			if (m_ActiveMigrationTask != null) {
				if (!m_ActiveMigrationTask.IsTobitFolderIDNull()) {
					// A task without a folder ID gets empty boxes, so text from the previously
					// shown task does not stay behind.
					m_TbTobitDisplayName.Text = m_ActiveMigrationTask.TobitFolder.DisplayName;
					m_TbTobitPath.Text = m_ActiveMigrationTask.TobitFolder.TobitPath;
				} else {
					m_TbTobitDisplayName.Text = "";
					m_TbTobitPath.Text = "";
				}
				if (!m_ActiveMigrationTask.IsExchangeFolderIDNull()) {
					m_TbExchangeDisplayName.Text = m_ActiveMigrationTask.ExchangeFolder.DisplayName;
					m_TbExchangePath.Text = m_ActiveMigrationTask.ExchangeFolder.FullFolderPath;
				} else {
					m_TbExchangeDisplayName.Text = "";
					m_TbExchangePath.Text = "";
				}
				// While options or the SFA collection belong to the sequence, their groups are
				// disabled and cannot be edited here.
				m_GroupConvertTypes.Enabled = !m_ActiveMigrationTask.MigrationOptionsRow.OwnerIsMigrationSequence;
				m_GroupOptions.Enabled = !m_ActiveMigrationTask.MigrationOptionsRow.OwnerIsMigrationSequence;
				m_GroupSfa.Enabled = !m_ActiveMigrationTask.SFACollectionRow.OwnerIsMigrationSequence;
				// The edit button sits directly on this control, not inside the SFA group, so
				// disabling the group would not reach it and it is set on its own.
				m_BtnEditSfaColl.Enabled = !m_ActiveMigrationTask.SFACollectionRow.OwnerIsMigrationSequence;
			}
		}
		#endregion
		#region Save, Reject, ChangesExist

		/// <summary>
		/// Only the task name is saved in the short layout. Folder changes made by the pick buttons
		/// were already written to the row when picked.
		/// </summary>
		public void SaveChanges() {
			if (m_ChangesExist) {
				m_ActiveMigrationTask.NameOfTask = m_TbNameOfTask.Text;
				// The short layout returns here, so no option is read from the hidden controls.
				if (m_DetailLevel != DetailLevel.ShowAll) {
					m_ActiveMigrationTask.Save();
					this.SetChangesExist(false);
					return;
				}
				// Every option is copied before the single Save below, so the order of these
				// writes does not matter.
				m_ActiveMigrationTask.Options.ConvertMail = m_CbConvertEmail.Checked;
				m_ActiveMigrationTask.Options.ConvertContact = m_CbConvertContact.Checked;
				m_ActiveMigrationTask.Options.ConvertAudio = m_CbConvertAudio.Checked;
				m_ActiveMigrationTask.Options.ConvertCalendar = m_CbConvertCalendar.Checked;
				m_ActiveMigrationTask.Options.ConvertFax = m_CbConvertFax.Checked;
				m_ActiveMigrationTask.Options.ConvertLink = m_CbConvertLink.Checked;
				m_ActiveMigrationTask.Options.ConvertSms = m_CbConvertSms.Checked;
				m_ActiveMigrationTask.Options.ConvertTask = m_CbConvertTask.Checked;
				m_ActiveMigrationTask.Options.ConvertTMail = m_CbConvertTmail.Checked;
				m_ActiveMigrationTask.Options.ConvertTvProgram = m_CbConvertTvProgram.Checked;
				m_ActiveMigrationTask.Options.ConvertVideo = m_CbConvertVideo.Checked;
				m_ActiveMigrationTask.Options.ConvertVoice = m_CbConvertVoice.Checked;

				m_ActiveMigrationTask.Options.ContactsSalutationBeforeTitle = m_Check_Contacts_SalutationBeforeTitle.Checked;
				m_ActiveMigrationTask.Options.ContactReplacePlusFromPhoneNumbers = m_CbContactReplacePlusFromPhoneNumbers.Checked;
				m_ActiveMigrationTask.Options.CreateEmptyFolders = m_Check_CreateEmptyFolders.Checked;
				m_ActiveMigrationTask.Options.DeleteTargetFolderBefore = m_Check_DeleteTargetFolder.Checked;
				m_ActiveMigrationTask.Options.IncrementalMigration = m_Check_IncrementalMigration.Checked;
				m_ActiveMigrationTask.Options.MigrateSystemArchives = m_Check_MigrateSystemArchives.Checked;
				m_ActiveMigrationTask.Options.MigrateTrashFolder = m_CbMigrateTrashFolder.Checked;
				// The limit flag is stored here, and the count is parsed separately below.
				m_ActiveMigrationTask.Options.LimitEmailReceipients = m_CbLimitReceipientsAtEmails.Checked;
				m_ActiveMigrationTask.Options.MigrateSentObjectsFolder = m_CbMigrateSentObjectsFolders.Checked;
				m_ActiveMigrationTask.Options.CheckMailFilter = m_CbUseMailFilter.Checked;
				m_ActiveMigrationTask.Options.MigrateAllCalItemsToStandardCal = m_CbMigrateAllCalItemsInStandCal.Checked;
				// With the filter unchecked, the stored start and end dates are left as they were,
				// not overwritten with the pickers' values.
				if (m_CbUseMailFilter.Checked) {
					m_ActiveMigrationTask.Options.MailFilter_StartDate = m_DtMailFilterStart.Value;
					m_ActiveMigrationTask.Options.MailFilter_EndDate = m_DtMailFilterEnd.Value;
				}
				// Convert.ToInt32 throws on text like "12a" (FormatException) or "99999999999"
				// (OverflowException). "12" stores 12. On failure the stored count is kept and the
				// box shows it again. Save below still runs.
				try {
					m_ActiveMigrationTask.Options.LimitEmailsReceipientsCount = Convert.ToInt32(m_TbLimitReceipientsAtEmailsCount.Text);
				} catch {
					// Resetting Text raises TextChanged, which sets the flag to true again. The
					// SetChangesExist(false) after Save clears it, so that call must stay last.
					m_TbLimitReceipientsAtEmailsCount.Text = m_ActiveMigrationTask.Options.LimitEmailsReceipientsCount.ToString();
				}

				// Save runs once, after every option, the dates and the count have been written.
				m_ActiveMigrationTask.Save();
				// The flag was true on entry, so this clears it and raises ChangesExistChanged.
				this.SetChangesExist(false);
			}
		}
		/// <summary>
		/// The flag is cleared first and the task undone. Reloading then runs under
		/// m_IsInSetValues, so refilling the controls does not mark them edited again. Without a
		/// task the reload does nothing.
		/// </summary>
		public void RejectChanges() {
			// Clearing first raises ChangesExistChanged once if changes were pending. The reload
			// below runs under the guard and does not set the flag again.
			this.SetChangesExist(false);
			if (m_ActiveMigrationTask != null) {
				m_ActiveMigrationTask.Undo();
			}
			// With no task, the loader ignores the null. The controls keep any edited text while
			// the flag stays false.
			this.SetMigrationTaskDetails(m_ActiveMigrationTask);
		}
		/// <summary>
		/// Read-only: the flag changes only through the loaders, SetChangesExist and the direct
		/// resets in the loaders.
		/// </summary>
		public bool ChangesExist {
			get { return m_ChangesExist; }
		}

		#endregion

		#region Changes Events

		/// <summary>
		/// Raised on each change of ChangesExist, but not by the loaders, which reset the flag
		/// directly.
		/// </summary>
		public event EventHandler ChangesExistChanged;
		/// <summary>
		/// The sender is this control, with empty event arguments. Nothing is raised without
		/// subscribers.
		/// </summary>
		protected void OnChangesExistChanged() {
			if (ChangesExistChanged != null) {
				this.ChangesExistChanged(this, new EventArgs());
			}
		}

		//Task.NameOfTask
		private void m_TbNameOfTask_TextChanged(object sender, EventArgs e) {
			// Does nothing during loads because SetChangesExist checks m_IsInSetValues.
			this.SetChangesExist(true);
		}

		//Options.LimitEmailsReceipientsCount
		private void m_TbLimitReceipientsAtEmailsCount_TextChanged(object sender, EventArgs e) {
			this.SetChangesExist(true);
		}
		//Options.Convert...(Bool)
		private void m_OptionCheckBox_CheckedChanged(object sender, EventArgs e) {
			this.SetChangesExist(true);
		}
		/// <summary>
		/// The count box can be edited only while the limit is checked.
		/// </summary>
		private void m_CbLimitReceipientsAtEmails_CheckedChanged(object sender, EventArgs e) {
			this.SetChangesExist(true);
			m_TbLimitReceipientsAtEmailsCount.Enabled = m_CbLimitReceipientsAtEmails.Checked;
		}

		//Task.TobitFolderID + Task.ExchangeFolderID:
		private void m_BtnSelectTobitFolder_Click(object sender, EventArgs e) {
			// A null result leaves the folder and the flag unchanged.
			ITobitFolder newTobitFolder = m_ActiveMigrationTask.PickTobitFolder(this);
			// The new folder is assigned to the task row at once, not kept in a control until
			// SaveChanges.
			if (newTobitFolder != null) {
				m_ActiveMigrationTask.TobitFolder = newTobitFolder;
				SetChangesExist(true);
				// Refreshes the folder boxes. Those boxes have no TextChanged handler, so no guard
				// is needed.
				this.SetUI();
			}
		}
		private void m_BtnSelectOutlookFolder_Click(object sender, EventArgs e) {
			IExchangeFolder newExchangeFolder = m_ActiveMigrationTask.PickExchangeFolder(this);
			if (newExchangeFolder != null) {
				m_ActiveMigrationTask.ExchangeFolder = newExchangeFolder;
				this.SetChangesExist(true);
				this.SetUI();
				// Puts this control above its siblings again once the picker has returned.
				this.BringToFront();
			}
		}

		//Task.Options.OwnerIsMigrationSequenz
		private void LinkUnLinkOptionsToSequence(bool link) {
			// The flag is set before the link call, so it is true even if the call that follows
			// fails.
			this.SetChangesExist(true);
			if (link) {
				m_ActiveMigrationTask.LinkOptionsToSequence();
			} else {
				m_ActiveMigrationTask.UnlinkOptionsFromSequence();
			}
			// Reloads the checkboxes from Options after the link or unlink, and SetUI enables or
			// disables the groups to match.
			this.RefreshOptions();
			// SetUI enables or disables the option groups for the new ownership state, right after
			// the checkboxes are reloaded.
			this.SetUI();
		}
		private void LinkUnLinkSfaCollToSequence(bool link) {
			this.SetChangesExist(true);
			if (link) {
				this.m_ActiveMigrationTask.LinkSfaCollToSequence();
			} else {
				this.m_ActiveMigrationTask.UnlinkSfaCollFromSequence();
			}
			// The sheet is rebuilt from SFACollectionRow as it stands after the link or unlink
			// call.
			this.RefreshSfaColl();
			this.SetUI();
		}
		/// <summary>
		/// Both buttons toggle the same setting, so each click mirrors its new state onto the other
		/// button before linking.
		/// </summary>
		private void m_BtnOptions1LinkedToSequence_Click(object sender, EventArgs e) {
			// The button's Checked is flipped here, and the new state is what gets passed on.
			// Example: unchecked becomes checked, and the options are linked with link set to
			// true.
			m_BtnOptions1LinkedToSequence.Checked = !m_BtnOptions1LinkedToSequence.Checked;
			this.m_BtnOptions2LinkedToSequence.Checked = m_BtnOptions1LinkedToSequence.Checked;
			this.LinkUnLinkOptionsToSequence(this.m_BtnOptions1LinkedToSequence.Checked);
		}
		private void m_BtnOptions2LinkedToSequence_Click(object sender, EventArgs e) {
			m_BtnOptions2LinkedToSequence.Checked = !m_BtnOptions2LinkedToSequence.Checked;
			this.m_BtnOptions1LinkedToSequence.Checked = m_BtnOptions2LinkedToSequence.Checked;
			// Passes button 1's state, which equals button 2's after the line above.
			this.LinkUnLinkOptionsToSequence(this.m_BtnOptions1LinkedToSequence.Checked);
		}
		private void m_BtnSfaLinkedToSequence_Click(object sender, EventArgs e) {
			m_BtnSfaLinkedToSequence.Checked = !m_BtnSfaLinkedToSequence.Checked;
			// A single button controls the SFA link, so no state is mirrored.
			this.LinkUnLinkSfaCollToSequence(this.m_BtnSfaLinkedToSequence.Checked);
		}
		private void m_BtnEditSfaColl_Click(object sender, EventArgs e) {
			// Raised only when handlers are subscribed. The sender is this control.
			if (EvBtnEditSfaCollectionClicked != null) {
				EvBtnEditSfaCollectionClicked(this, new EventArgs());
			}
		}

		//AdvancedMailFilter
		private void m_CbUseMailFilter_CheckedChanged(object sender, EventArgs e) {
			this.SetChangesExist(true);
			// The date pickers and their label follow the checkbox, which matches SaveChanges
			// writing dates only while the filter is checked.
			m_DtMailFilterStart.Enabled = m_CbUseMailFilter.Checked;
			m_DtMailFilterEnd.Enabled = m_CbUseMailFilter.Checked;
			m_LbBis.Enabled = m_CbUseMailFilter.Checked;
		}
		private void m_DtMailFilterStart_ValueChanged(object sender, EventArgs e) {
			// Picker changes during a load are ignored through m_IsInSetValues, like every other
			// edit handler.
			this.SetChangesExist(true);
		}
		private void m_DtMailFilterEnd_ValueChanged(object sender, EventArgs e) {
			this.SetChangesExist(true);
		}

		//ContactPhoneNumbers
		private void m_CbContactReplacePlusFromPhoneNumbers_CheckedChanged(object sender, EventArgs e) {
			this.SetChangesExist(true);
		}

		#endregion

		#region IMultiContainerContentControl

		/// <summary>
		/// Explicit interface member that reports the control's own Visible.
		/// </summary>
		bool IMultiContainerContentControl.Visible {
			// Callers that go through the interface get the same value as the control's own
			// Visible.
			get { return this.Visible; }
		}

		#endregion

		#region Dispose

		/// <summary>
		/// The designer container is disposed only on an explicit dispose and only when it exists,
		/// and the base class then releases the control itself.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Builds the child controls, applies their text and layout from the resource file, places
		/// them in their groups and wires their handlers. Most option checkboxes share one
		/// CheckedChanged handler, while the limit, mail filter and phone-number checkboxes have
		/// their own. Layout is suspended during setup and resumed at the end.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationTaskDetails));
			this.m_GroupNames = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.m_BtnSelectOutlookFolder = new DevComponents.DotNetBar.ButtonX();
			this.m_BtnSelectTobitFolder = new DevComponents.DotNetBar.ButtonX();
			this.m_LblExchangePath = new DevComponents.DotNetBar.LabelX();
			this.m_TbExchangePath = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.m_LblExchangeName = new DevComponents.DotNetBar.LabelX();
			this.m_TbExchangeDisplayName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.m_LblTobitPath = new DevComponents.DotNetBar.LabelX();
			this.m_TbTobitPath = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.m_LblTobitName = new DevComponents.DotNetBar.LabelX();
			this.m_TbTobitDisplayName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.m_TbNameOfTask = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.m_GroupStats = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.m_TbItemCount = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.m_TbFolderCount = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.m_GroupConvertTypes = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.m_CbConvertContact = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertTvProgram = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertTask = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertAudio = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertEmail = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertCalendar = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertVideo = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertFax = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertTmail = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertLink = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertSms = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbConvertVoice = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_GroupOptions = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.m_DtMailFilterEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.m_DtMailFilterStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.m_LbBis = new DevComponents.DotNetBar.LabelX();
			this.m_CbUseMailFilter = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbMigrateSentObjectsFolders = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbContactReplacePlusFromPhoneNumbers = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_TbLimitReceipientsAtEmailsCount = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.m_CbLimitReceipientsAtEmails = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_Check_CreateEmptyFolders = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_CbMigrateTrashFolder = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_Check_Contacts_SalutationBeforeTitle = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_Check_MigrateSystemArchives = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_Check_DeleteTargetFolder = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_Check_IncrementalMigration = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.panel2 = new DevComponents.DotNetBar.PanelEx();
			this.m_PanelSheetStandardFileAssignment = new System.Windows.Forms.Panel();
			this.m_GroupSfa = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.m_BtnOptions1LinkedToSequence = new DevComponents.DotNetBar.ButtonX();
			this.m_BtnOptions2LinkedToSequence = new DevComponents.DotNetBar.ButtonX();
			this.m_BtnSfaLinkedToSequence = new DevComponents.DotNetBar.ButtonX();
			this.m_BtnEditSfaColl = new DevComponents.DotNetBar.ButtonX();
			this.m_SuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
			this.m_CbMigrateAllCalItemsInStandCal = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_GroupNames.SuspendLayout();
			this.m_GroupStats.SuspendLayout();
			this.m_GroupConvertTypes.SuspendLayout();
			this.m_GroupOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_DtMailFilterEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_DtMailFilterStart)).BeginInit();
			this.panel2.SuspendLayout();
			this.m_GroupSfa.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_GroupNames
			// 
			resources.ApplyResources(this.m_GroupNames, "m_GroupNames");
			this.m_GroupNames.CanvasColor = System.Drawing.SystemColors.Control;
			this.m_GroupNames.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.m_GroupNames.Controls.Add(this.m_BtnSelectOutlookFolder);
			this.m_GroupNames.Controls.Add(this.m_BtnSelectTobitFolder);
			this.m_GroupNames.Controls.Add(this.m_LblExchangePath);
			this.m_GroupNames.Controls.Add(this.m_TbExchangePath);
			this.m_GroupNames.Controls.Add(this.m_LblExchangeName);
			this.m_GroupNames.Controls.Add(this.m_TbExchangeDisplayName);
			this.m_GroupNames.Controls.Add(this.m_LblTobitPath);
			this.m_GroupNames.Controls.Add(this.m_TbTobitPath);
			this.m_GroupNames.Controls.Add(this.m_LblTobitName);
			this.m_GroupNames.Controls.Add(this.m_TbTobitDisplayName);
			this.m_GroupNames.Controls.Add(this.labelX1);
			this.m_GroupNames.Controls.Add(this.m_TbNameOfTask);
			this.m_GroupNames.DrawTitleBox = false;
			this.m_GroupNames.Name = "m_GroupNames";
			this.m_GroupNames.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.m_GroupNames.Style.BackColorGradientAngle = 90;
			this.m_GroupNames.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.m_GroupNames.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupNames.Style.BorderBottomWidth = 1;
			this.m_GroupNames.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.m_GroupNames.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupNames.Style.BorderLeftWidth = 1;
			this.m_GroupNames.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupNames.Style.BorderRightWidth = 1;
			this.m_GroupNames.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupNames.Style.BorderTopWidth = 1;
			this.m_GroupNames.Style.Class = "";
			this.m_GroupNames.Style.CornerDiameter = 4;
			this.m_GroupNames.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.m_GroupNames.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.m_GroupNames.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.m_GroupNames.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.m_GroupNames.StyleMouseDown.Class = "";
			this.m_GroupNames.StyleMouseOver.Class = "";
			// 
			// m_BtnSelectOutlookFolder
			// 
			this.m_BtnSelectOutlookFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnSelectOutlookFolder, "m_BtnSelectOutlookFolder");
			this.m_BtnSelectOutlookFolder.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSelectOutlookFolder.Image")));
			this.m_BtnSelectOutlookFolder.Name = "m_BtnSelectOutlookFolder";
			this.m_BtnSelectOutlookFolder.Click += new System.EventHandler(this.m_BtnSelectOutlookFolder_Click);
			// 
			// m_BtnSelectTobitFolder
			// 
			this.m_BtnSelectTobitFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnSelectTobitFolder, "m_BtnSelectTobitFolder");
			this.m_BtnSelectTobitFolder.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSelectTobitFolder.Image")));
			this.m_BtnSelectTobitFolder.Name = "m_BtnSelectTobitFolder";
			this.m_BtnSelectTobitFolder.Click += new System.EventHandler(this.m_BtnSelectTobitFolder_Click);
			// 
			// m_LblExchangePath
			// 
			resources.ApplyResources(this.m_LblExchangePath, "m_LblExchangePath");
			this.m_LblExchangePath.BackColor = System.Drawing.Color.Transparent;
			this.m_LblExchangePath.BackgroundStyle.Class = "";
			this.m_LblExchangePath.Name = "m_LblExchangePath";
			// 
			// m_TbExchangePath
			// 
			resources.ApplyResources(this.m_TbExchangePath, "m_TbExchangePath");
			this.m_TbExchangePath.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbExchangePath.Border.Class = "TextBoxBorder";
			this.m_TbExchangePath.Name = "m_TbExchangePath";
			this.m_TbExchangePath.ReadOnly = true;
			// 
			// m_LblExchangeName
			// 
			resources.ApplyResources(this.m_LblExchangeName, "m_LblExchangeName");
			this.m_LblExchangeName.BackColor = System.Drawing.Color.Transparent;
			this.m_LblExchangeName.BackgroundStyle.Class = "";
			this.m_LblExchangeName.Name = "m_LblExchangeName";
			// 
			// m_TbExchangeDisplayName
			// 
			resources.ApplyResources(this.m_TbExchangeDisplayName, "m_TbExchangeDisplayName");
			this.m_TbExchangeDisplayName.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbExchangeDisplayName.Border.Class = "TextBoxBorder";
			this.m_TbExchangeDisplayName.Name = "m_TbExchangeDisplayName";
			this.m_TbExchangeDisplayName.ReadOnly = true;
			// 
			// m_LblTobitPath
			// 
			resources.ApplyResources(this.m_LblTobitPath, "m_LblTobitPath");
			this.m_LblTobitPath.BackColor = System.Drawing.Color.Transparent;
			this.m_LblTobitPath.BackgroundStyle.Class = "";
			this.m_LblTobitPath.Name = "m_LblTobitPath";
			// 
			// m_TbTobitPath
			// 
			resources.ApplyResources(this.m_TbTobitPath, "m_TbTobitPath");
			this.m_TbTobitPath.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbTobitPath.Border.Class = "TextBoxBorder";
			this.m_TbTobitPath.Name = "m_TbTobitPath";
			this.m_TbTobitPath.ReadOnly = true;
			// 
			// m_LblTobitName
			// 
			resources.ApplyResources(this.m_LblTobitName, "m_LblTobitName");
			this.m_LblTobitName.BackColor = System.Drawing.Color.Transparent;
			this.m_LblTobitName.BackgroundStyle.Class = "";
			this.m_LblTobitName.Name = "m_LblTobitName";
			// 
			// m_TbTobitDisplayName
			// 
			resources.ApplyResources(this.m_TbTobitDisplayName, "m_TbTobitDisplayName");
			this.m_TbTobitDisplayName.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbTobitDisplayName.Border.Class = "TextBoxBorder";
			this.m_TbTobitDisplayName.Name = "m_TbTobitDisplayName";
			this.m_TbTobitDisplayName.ReadOnly = true;
			// 
			// labelX1
			// 
			resources.ApplyResources(this.labelX1, "labelX1");
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.Name = "labelX1";
			// 
			// m_TbNameOfTask
			// 
			resources.ApplyResources(this.m_TbNameOfTask, "m_TbNameOfTask");
			this.m_TbNameOfTask.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbNameOfTask.Border.Class = "TextBoxBorder";
			this.m_TbNameOfTask.Name = "m_TbNameOfTask";
			this.m_TbNameOfTask.TextChanged += new System.EventHandler(this.m_TbNameOfTask_TextChanged);
			// 
			// m_GroupStats
			// 
			resources.ApplyResources(this.m_GroupStats, "m_GroupStats");
			this.m_GroupStats.CanvasColor = System.Drawing.SystemColors.Control;
			this.m_GroupStats.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.m_GroupStats.Controls.Add(this.m_TbItemCount);
			this.m_GroupStats.Controls.Add(this.labelX7);
			this.m_GroupStats.Controls.Add(this.labelX8);
			this.m_GroupStats.Controls.Add(this.m_TbFolderCount);
			this.m_GroupStats.DrawTitleBox = false;
			this.m_GroupStats.Name = "m_GroupStats";
			this.m_GroupStats.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.m_GroupStats.Style.BackColorGradientAngle = 90;
			this.m_GroupStats.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.m_GroupStats.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupStats.Style.BorderBottomWidth = 1;
			this.m_GroupStats.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.m_GroupStats.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupStats.Style.BorderLeftWidth = 1;
			this.m_GroupStats.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupStats.Style.BorderRightWidth = 1;
			this.m_GroupStats.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupStats.Style.BorderTopWidth = 1;
			this.m_GroupStats.Style.Class = "";
			this.m_GroupStats.Style.CornerDiameter = 4;
			this.m_GroupStats.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.m_GroupStats.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.m_GroupStats.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.m_GroupStats.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.m_GroupStats.StyleMouseDown.Class = "";
			this.m_GroupStats.StyleMouseOver.Class = "";
			// 
			// m_TbItemCount
			// 
			resources.ApplyResources(this.m_TbItemCount, "m_TbItemCount");
			this.m_TbItemCount.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbItemCount.Border.Class = "TextBoxBorder";
			this.m_TbItemCount.Name = "m_TbItemCount";
			this.m_TbItemCount.ReadOnly = true;
			// 
			// labelX7
			// 
			resources.ApplyResources(this.labelX7, "labelX7");
			this.labelX7.BackColor = System.Drawing.Color.Transparent;
			this.labelX7.BackgroundStyle.Class = "";
			this.labelX7.Name = "labelX7";
			// 
			// labelX8
			// 
			resources.ApplyResources(this.labelX8, "labelX8");
			this.labelX8.BackColor = System.Drawing.Color.Transparent;
			this.labelX8.BackgroundStyle.Class = "";
			this.labelX8.Name = "labelX8";
			// 
			// m_TbFolderCount
			// 
			resources.ApplyResources(this.m_TbFolderCount, "m_TbFolderCount");
			this.m_TbFolderCount.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbFolderCount.Border.Class = "TextBoxBorder";
			this.m_TbFolderCount.Name = "m_TbFolderCount";
			this.m_TbFolderCount.ReadOnly = true;
			// 
			// m_GroupConvertTypes
			// 
			this.m_GroupConvertTypes.CanvasColor = System.Drawing.SystemColors.Control;
			this.m_GroupConvertTypes.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertContact);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertTvProgram);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertTask);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertAudio);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertEmail);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertCalendar);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertVideo);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertFax);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertTmail);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertLink);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertSms);
			this.m_GroupConvertTypes.Controls.Add(this.m_CbConvertVoice);
			this.m_GroupConvertTypes.DrawTitleBox = false;
			resources.ApplyResources(this.m_GroupConvertTypes, "m_GroupConvertTypes");
			this.m_GroupConvertTypes.Name = "m_GroupConvertTypes";
			this.m_GroupConvertTypes.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.m_GroupConvertTypes.Style.BackColorGradientAngle = 90;
			this.m_GroupConvertTypes.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.m_GroupConvertTypes.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupConvertTypes.Style.BorderBottomWidth = 1;
			this.m_GroupConvertTypes.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.m_GroupConvertTypes.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupConvertTypes.Style.BorderLeftWidth = 1;
			this.m_GroupConvertTypes.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupConvertTypes.Style.BorderRightWidth = 1;
			this.m_GroupConvertTypes.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupConvertTypes.Style.BorderTopWidth = 1;
			this.m_GroupConvertTypes.Style.Class = "";
			this.m_GroupConvertTypes.Style.CornerDiameter = 4;
			this.m_GroupConvertTypes.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.m_GroupConvertTypes.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.m_GroupConvertTypes.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.m_GroupConvertTypes.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.m_GroupConvertTypes.StyleMouseDown.Class = "";
			this.m_GroupConvertTypes.StyleMouseOver.Class = "";
			// 
			// m_CbConvertContact
			// 
			this.m_CbConvertContact.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertContact.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertContact, "m_CbConvertContact");
			this.m_CbConvertContact.Name = "m_CbConvertContact";
			this.m_CbConvertContact.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertTvProgram
			// 
			this.m_CbConvertTvProgram.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertTvProgram.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertTvProgram, "m_CbConvertTvProgram");
			this.m_CbConvertTvProgram.Name = "m_CbConvertTvProgram";
			this.m_CbConvertTvProgram.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertTask
			// 
			this.m_CbConvertTask.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertTask.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertTask, "m_CbConvertTask");
			this.m_CbConvertTask.Name = "m_CbConvertTask";
			this.m_CbConvertTask.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertAudio
			// 
			this.m_CbConvertAudio.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertAudio.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertAudio, "m_CbConvertAudio");
			this.m_CbConvertAudio.Name = "m_CbConvertAudio";
			this.m_CbConvertAudio.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertEmail
			// 
			this.m_CbConvertEmail.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertEmail.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertEmail, "m_CbConvertEmail");
			this.m_CbConvertEmail.Name = "m_CbConvertEmail";
			this.m_CbConvertEmail.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertCalendar
			// 
			this.m_CbConvertCalendar.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertCalendar.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertCalendar, "m_CbConvertCalendar");
			this.m_CbConvertCalendar.Name = "m_CbConvertCalendar";
			this.m_CbConvertCalendar.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertVideo
			// 
			this.m_CbConvertVideo.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertVideo.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertVideo, "m_CbConvertVideo");
			this.m_CbConvertVideo.Name = "m_CbConvertVideo";
			this.m_CbConvertVideo.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertFax
			// 
			this.m_CbConvertFax.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertFax.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertFax, "m_CbConvertFax");
			this.m_CbConvertFax.Name = "m_CbConvertFax";
			this.m_CbConvertFax.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertTmail
			// 
			this.m_CbConvertTmail.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertTmail.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertTmail, "m_CbConvertTmail");
			this.m_CbConvertTmail.Name = "m_CbConvertTmail";
			this.m_CbConvertTmail.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertLink
			// 
			this.m_CbConvertLink.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertLink.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertLink, "m_CbConvertLink");
			this.m_CbConvertLink.Name = "m_CbConvertLink";
			this.m_CbConvertLink.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertSms
			// 
			this.m_CbConvertSms.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertSms.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertSms, "m_CbConvertSms");
			this.m_CbConvertSms.Name = "m_CbConvertSms";
			this.m_CbConvertSms.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbConvertVoice
			// 
			this.m_CbConvertVoice.BackColor = System.Drawing.Color.Transparent;
			this.m_CbConvertVoice.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbConvertVoice, "m_CbConvertVoice");
			this.m_CbConvertVoice.Name = "m_CbConvertVoice";
			this.m_CbConvertVoice.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_GroupOptions
			// 
			this.m_GroupOptions.CanvasColor = System.Drawing.SystemColors.Control;
			this.m_GroupOptions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.m_GroupOptions.Controls.Add(this.m_CbMigrateAllCalItemsInStandCal);
			this.m_GroupOptions.Controls.Add(this.m_DtMailFilterEnd);
			this.m_GroupOptions.Controls.Add(this.m_DtMailFilterStart);
			this.m_GroupOptions.Controls.Add(this.m_LbBis);
			this.m_GroupOptions.Controls.Add(this.m_CbUseMailFilter);
			this.m_GroupOptions.Controls.Add(this.m_CbMigrateSentObjectsFolders);
			this.m_GroupOptions.Controls.Add(this.m_CbContactReplacePlusFromPhoneNumbers);
			this.m_GroupOptions.Controls.Add(this.m_TbLimitReceipientsAtEmailsCount);
			this.m_GroupOptions.Controls.Add(this.m_CbLimitReceipientsAtEmails);
			this.m_GroupOptions.Controls.Add(this.m_Check_CreateEmptyFolders);
			this.m_GroupOptions.Controls.Add(this.m_CbMigrateTrashFolder);
			this.m_GroupOptions.Controls.Add(this.m_Check_Contacts_SalutationBeforeTitle);
			this.m_GroupOptions.Controls.Add(this.m_Check_MigrateSystemArchives);
			this.m_GroupOptions.Controls.Add(this.m_Check_DeleteTargetFolder);
			this.m_GroupOptions.Controls.Add(this.m_Check_IncrementalMigration);
			this.m_GroupOptions.DrawTitleBox = false;
			resources.ApplyResources(this.m_GroupOptions, "m_GroupOptions");
			this.m_GroupOptions.Name = "m_GroupOptions";
			this.m_GroupOptions.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.m_GroupOptions.Style.BackColorGradientAngle = 90;
			this.m_GroupOptions.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.m_GroupOptions.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupOptions.Style.BorderBottomWidth = 1;
			this.m_GroupOptions.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.m_GroupOptions.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupOptions.Style.BorderLeftWidth = 1;
			this.m_GroupOptions.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupOptions.Style.BorderRightWidth = 1;
			this.m_GroupOptions.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupOptions.Style.BorderTopWidth = 1;
			this.m_GroupOptions.Style.Class = "";
			this.m_GroupOptions.Style.CornerDiameter = 4;
			this.m_GroupOptions.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.m_GroupOptions.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.m_GroupOptions.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.m_GroupOptions.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.m_GroupOptions.StyleMouseDown.Class = "";
			this.m_GroupOptions.StyleMouseOver.Class = "";
			// 
			// m_DtMailFilterEnd
			// 
			this.m_DtMailFilterEnd.BackgroundStyle.Class = "DateTimeInputBackground";
			this.m_DtMailFilterEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
			this.m_DtMailFilterEnd.ButtonDropDown.Visible = true;
			resources.ApplyResources(this.m_DtMailFilterEnd, "m_DtMailFilterEnd");
			this.m_DtMailFilterEnd.MonthCalendar.AnnuallyMarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterEnd.MonthCalendar.AnnuallyMarkedDates")));
			this.m_DtMailFilterEnd.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
			this.m_DtMailFilterEnd.MonthCalendar.BackgroundStyle.Class = "";
			this.m_DtMailFilterEnd.MonthCalendar.ClearButtonVisible = true;
			this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
			this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
			this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
			this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.Class = "";
			this.m_DtMailFilterEnd.MonthCalendar.DisplayMonth = new System.DateTime(2013, 7, 1, 0, 0, 0, 0);
			this.m_DtMailFilterEnd.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
			this.m_DtMailFilterEnd.MonthCalendar.MarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterEnd.MonthCalendar.MarkedDates")));
			this.m_DtMailFilterEnd.MonthCalendar.MonthlyMarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterEnd.MonthCalendar.MonthlyMarkedDates")));
			this.m_DtMailFilterEnd.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.m_DtMailFilterEnd.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.m_DtMailFilterEnd.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.m_DtMailFilterEnd.MonthCalendar.NavigationBackgroundStyle.Class = "";
			this.m_DtMailFilterEnd.MonthCalendar.TodayButtonVisible = true;
			this.m_DtMailFilterEnd.MonthCalendar.WeeklyMarkedDays = ((System.DayOfWeek[])(resources.GetObject("m_DtMailFilterEnd.MonthCalendar.WeeklyMarkedDays")));
			this.m_DtMailFilterEnd.Name = "m_DtMailFilterEnd";
			this.m_DtMailFilterEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// m_DtMailFilterStart
			// 
			this.m_DtMailFilterStart.BackgroundStyle.Class = "DateTimeInputBackground";
			this.m_DtMailFilterStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
			this.m_DtMailFilterStart.ButtonDropDown.Visible = true;
			resources.ApplyResources(this.m_DtMailFilterStart, "m_DtMailFilterStart");
			this.m_DtMailFilterStart.MonthCalendar.AnnuallyMarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterStart.MonthCalendar.AnnuallyMarkedDates")));
			this.m_DtMailFilterStart.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
			this.m_DtMailFilterStart.MonthCalendar.BackgroundStyle.Class = "";
			this.m_DtMailFilterStart.MonthCalendar.ClearButtonVisible = true;
			this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
			this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
			this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
			this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.Class = "";
			this.m_DtMailFilterStart.MonthCalendar.DisplayMonth = new System.DateTime(2013, 7, 1, 0, 0, 0, 0);
			this.m_DtMailFilterStart.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
			this.m_DtMailFilterStart.MonthCalendar.MarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterStart.MonthCalendar.MarkedDates")));
			this.m_DtMailFilterStart.MonthCalendar.MonthlyMarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterStart.MonthCalendar.MonthlyMarkedDates")));
			this.m_DtMailFilterStart.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.m_DtMailFilterStart.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.m_DtMailFilterStart.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.m_DtMailFilterStart.MonthCalendar.NavigationBackgroundStyle.Class = "";
			this.m_DtMailFilterStart.MonthCalendar.TodayButtonVisible = true;
			this.m_DtMailFilterStart.MonthCalendar.WeeklyMarkedDays = ((System.DayOfWeek[])(resources.GetObject("m_DtMailFilterStart.MonthCalendar.WeeklyMarkedDays")));
			this.m_DtMailFilterStart.Name = "m_DtMailFilterStart";
			this.m_DtMailFilterStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// m_LbBis
			// 
			this.m_LbBis.BackColor = System.Drawing.Color.Transparent;
			this.m_LbBis.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_LbBis, "m_LbBis");
			this.m_LbBis.Name = "m_LbBis";
			this.m_LbBis.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_CbUseMailFilter
			// 
			this.m_CbUseMailFilter.BackColor = System.Drawing.Color.Transparent;
			this.m_CbUseMailFilter.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbUseMailFilter, "m_CbUseMailFilter");
			this.m_CbUseMailFilter.Name = "m_CbUseMailFilter";
			this.m_CbUseMailFilter.CheckedChanged += new System.EventHandler(this.m_CbUseMailFilter_CheckedChanged);
			// 
			// m_CbMigrateSentObjectsFolders
			// 
			resources.ApplyResources(this.m_CbMigrateSentObjectsFolders, "m_CbMigrateSentObjectsFolders");
			this.m_CbMigrateSentObjectsFolders.BackColor = System.Drawing.Color.Transparent;
			this.m_CbMigrateSentObjectsFolders.BackgroundStyle.Class = "";
			this.m_CbMigrateSentObjectsFolders.Name = "m_CbMigrateSentObjectsFolders";
			this.m_CbMigrateSentObjectsFolders.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbContactReplacePlusFromPhoneNumbers
			// 
			resources.ApplyResources(this.m_CbContactReplacePlusFromPhoneNumbers, "m_CbContactReplacePlusFromPhoneNumbers");
			this.m_CbContactReplacePlusFromPhoneNumbers.BackColor = System.Drawing.Color.Transparent;
			this.m_CbContactReplacePlusFromPhoneNumbers.BackgroundStyle.Class = "";
			this.m_CbContactReplacePlusFromPhoneNumbers.Name = "m_CbContactReplacePlusFromPhoneNumbers";
			this.m_CbContactReplacePlusFromPhoneNumbers.CheckedChanged += new System.EventHandler(this.m_CbContactReplacePlusFromPhoneNumbers_CheckedChanged);
			// 
			// m_TbLimitReceipientsAtEmailsCount
			// 
			this.m_TbLimitReceipientsAtEmailsCount.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbLimitReceipientsAtEmailsCount.Border.Class = "TextBoxBorder";
			resources.ApplyResources(this.m_TbLimitReceipientsAtEmailsCount, "m_TbLimitReceipientsAtEmailsCount");
			this.m_TbLimitReceipientsAtEmailsCount.Name = "m_TbLimitReceipientsAtEmailsCount";
			this.m_TbLimitReceipientsAtEmailsCount.TextChanged += new System.EventHandler(this.m_TbLimitReceipientsAtEmailsCount_TextChanged);
			// 
			// m_CbLimitReceipientsAtEmails
			// 
			this.m_CbLimitReceipientsAtEmails.BackColor = System.Drawing.Color.Transparent;
			this.m_CbLimitReceipientsAtEmails.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbLimitReceipientsAtEmails, "m_CbLimitReceipientsAtEmails");
			this.m_CbLimitReceipientsAtEmails.Name = "m_CbLimitReceipientsAtEmails";
			this.m_CbLimitReceipientsAtEmails.CheckedChanged += new System.EventHandler(this.m_CbLimitReceipientsAtEmails_CheckedChanged);
			// 
			// m_Check_CreateEmptyFolders
			// 
			resources.ApplyResources(this.m_Check_CreateEmptyFolders, "m_Check_CreateEmptyFolders");
			this.m_Check_CreateEmptyFolders.BackColor = System.Drawing.Color.Transparent;
			this.m_Check_CreateEmptyFolders.BackgroundStyle.Class = "";
			this.m_Check_CreateEmptyFolders.Name = "m_Check_CreateEmptyFolders";
			this.m_Check_CreateEmptyFolders.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_CbMigrateTrashFolder
			// 
			resources.ApplyResources(this.m_CbMigrateTrashFolder, "m_CbMigrateTrashFolder");
			this.m_CbMigrateTrashFolder.BackColor = System.Drawing.Color.Transparent;
			this.m_CbMigrateTrashFolder.BackgroundStyle.Class = "";
			this.m_CbMigrateTrashFolder.Name = "m_CbMigrateTrashFolder";
			this.m_CbMigrateTrashFolder.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_Check_Contacts_SalutationBeforeTitle
			// 
			resources.ApplyResources(this.m_Check_Contacts_SalutationBeforeTitle, "m_Check_Contacts_SalutationBeforeTitle");
			this.m_Check_Contacts_SalutationBeforeTitle.BackColor = System.Drawing.Color.Transparent;
			this.m_Check_Contacts_SalutationBeforeTitle.BackgroundStyle.Class = "";
			this.m_Check_Contacts_SalutationBeforeTitle.Name = "m_Check_Contacts_SalutationBeforeTitle";
			this.m_Check_Contacts_SalutationBeforeTitle.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_Check_MigrateSystemArchives
			// 
			resources.ApplyResources(this.m_Check_MigrateSystemArchives, "m_Check_MigrateSystemArchives");
			this.m_Check_MigrateSystemArchives.BackColor = System.Drawing.Color.Transparent;
			this.m_Check_MigrateSystemArchives.BackgroundStyle.Class = "";
			this.m_Check_MigrateSystemArchives.Name = "m_Check_MigrateSystemArchives";
			this.m_Check_MigrateSystemArchives.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_Check_DeleteTargetFolder
			// 
			resources.ApplyResources(this.m_Check_DeleteTargetFolder, "m_Check_DeleteTargetFolder");
			this.m_Check_DeleteTargetFolder.BackColor = System.Drawing.Color.Transparent;
			this.m_Check_DeleteTargetFolder.BackgroundStyle.Class = "";
			this.m_Check_DeleteTargetFolder.Name = "m_Check_DeleteTargetFolder";
			this.m_Check_DeleteTargetFolder.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// m_Check_IncrementalMigration
			// 
			resources.ApplyResources(this.m_Check_IncrementalMigration, "m_Check_IncrementalMigration");
			this.m_Check_IncrementalMigration.BackColor = System.Drawing.Color.Transparent;
			this.m_Check_IncrementalMigration.BackgroundStyle.Class = "";
			this.m_Check_IncrementalMigration.Name = "m_Check_IncrementalMigration";
			this.m_Check_IncrementalMigration.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.panel2.Controls.Add(this.m_PanelSheetStandardFileAssignment);
			this.panel2.Name = "panel2";
			this.panel2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
			this.panel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
			this.panel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panel2.Style.GradientAngle = 90;
			// 
			// m_PanelSheetStandardFileAssignment
			// 
			resources.ApplyResources(this.m_PanelSheetStandardFileAssignment, "m_PanelSheetStandardFileAssignment");
			this.m_PanelSheetStandardFileAssignment.BackColor = System.Drawing.Color.White;
			this.m_PanelSheetStandardFileAssignment.Name = "m_PanelSheetStandardFileAssignment";
			// 
			// m_GroupSfa
			// 
			resources.ApplyResources(this.m_GroupSfa, "m_GroupSfa");
			this.m_GroupSfa.CanvasColor = System.Drawing.SystemColors.Control;
			this.m_GroupSfa.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.m_GroupSfa.Controls.Add(this.panel2);
			this.m_GroupSfa.DrawTitleBox = false;
			this.m_GroupSfa.Name = "m_GroupSfa";
			this.m_GroupSfa.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.m_GroupSfa.Style.BackColorGradientAngle = 90;
			this.m_GroupSfa.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.m_GroupSfa.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupSfa.Style.BorderBottomWidth = 1;
			this.m_GroupSfa.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.m_GroupSfa.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupSfa.Style.BorderLeftWidth = 1;
			this.m_GroupSfa.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupSfa.Style.BorderRightWidth = 1;
			this.m_GroupSfa.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupSfa.Style.BorderTopWidth = 1;
			this.m_GroupSfa.Style.Class = "";
			this.m_GroupSfa.Style.CornerDiameter = 4;
			this.m_GroupSfa.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.m_GroupSfa.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.m_GroupSfa.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.m_GroupSfa.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.m_GroupSfa.StyleMouseDown.Class = "";
			this.m_GroupSfa.StyleMouseOver.Class = "";
			// 
			// m_BtnOptions1LinkedToSequence
			// 
			this.m_BtnOptions1LinkedToSequence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.m_BtnOptions1LinkedToSequence.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions1LinkedToSequence.Image")));
			resources.ApplyResources(this.m_BtnOptions1LinkedToSequence, "m_BtnOptions1LinkedToSequence");
			this.m_BtnOptions1LinkedToSequence.Name = "m_BtnOptions1LinkedToSequence";
			this.m_BtnOptions1LinkedToSequence.PressedImage = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions1LinkedToSequence.PressedImage")));
			this.m_SuperTooltip.SetSuperTooltip(this.m_BtnOptions1LinkedToSequence, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("m_BtnOptions1LinkedToSequence.SuperTooltip"), resources.GetString("m_BtnOptions1LinkedToSequence.SuperTooltip1"), resources.GetString("m_BtnOptions1LinkedToSequence.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("m_BtnOptions1LinkedToSequence.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("m_BtnOptions1LinkedToSequence.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("m_BtnOptions1LinkedToSequence.SuperTooltip5")))));
			this.m_BtnOptions1LinkedToSequence.Click += new System.EventHandler(this.m_BtnOptions1LinkedToSequence_Click);
			// 
			// m_BtnOptions2LinkedToSequence
			// 
			this.m_BtnOptions2LinkedToSequence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.m_BtnOptions2LinkedToSequence.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions2LinkedToSequence.Image")));
			resources.ApplyResources(this.m_BtnOptions2LinkedToSequence, "m_BtnOptions2LinkedToSequence");
			this.m_BtnOptions2LinkedToSequence.Name = "m_BtnOptions2LinkedToSequence";
			this.m_BtnOptions2LinkedToSequence.PressedImage = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions2LinkedToSequence.PressedImage")));
			this.m_SuperTooltip.SetSuperTooltip(this.m_BtnOptions2LinkedToSequence, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("m_BtnOptions2LinkedToSequence.SuperTooltip"), resources.GetString("m_BtnOptions2LinkedToSequence.SuperTooltip1"), resources.GetString("m_BtnOptions2LinkedToSequence.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("m_BtnOptions2LinkedToSequence.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("m_BtnOptions2LinkedToSequence.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("m_BtnOptions2LinkedToSequence.SuperTooltip5")))));
			this.m_BtnOptions2LinkedToSequence.Click += new System.EventHandler(this.m_BtnOptions2LinkedToSequence_Click);
			// 
			// m_BtnSfaLinkedToSequence
			// 
			this.m_BtnSfaLinkedToSequence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnSfaLinkedToSequence, "m_BtnSfaLinkedToSequence");
			this.m_BtnSfaLinkedToSequence.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSfaLinkedToSequence.Image")));
			this.m_BtnSfaLinkedToSequence.Name = "m_BtnSfaLinkedToSequence";
			this.m_BtnSfaLinkedToSequence.PressedImage = ((System.Drawing.Image)(resources.GetObject("m_BtnSfaLinkedToSequence.PressedImage")));
			this.m_SuperTooltip.SetSuperTooltip(this.m_BtnSfaLinkedToSequence, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("m_BtnSfaLinkedToSequence.SuperTooltip"), resources.GetString("m_BtnSfaLinkedToSequence.SuperTooltip1"), resources.GetString("m_BtnSfaLinkedToSequence.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("m_BtnSfaLinkedToSequence.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("m_BtnSfaLinkedToSequence.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("m_BtnSfaLinkedToSequence.SuperTooltip5")))));
			this.m_BtnSfaLinkedToSequence.Click += new System.EventHandler(this.m_BtnSfaLinkedToSequence_Click);
			// 
			// m_BtnEditSfaColl
			// 
			this.m_BtnEditSfaColl.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnEditSfaColl, "m_BtnEditSfaColl");
			this.m_BtnEditSfaColl.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnEditSfaColl.Image")));
			this.m_BtnEditSfaColl.Name = "m_BtnEditSfaColl";
			this.m_SuperTooltip.SetSuperTooltip(this.m_BtnEditSfaColl, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("m_BtnEditSfaColl.SuperTooltip"), resources.GetString("m_BtnEditSfaColl.SuperTooltip1"), resources.GetString("m_BtnEditSfaColl.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("m_BtnEditSfaColl.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("m_BtnEditSfaColl.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("m_BtnEditSfaColl.SuperTooltip5")))));
			this.m_BtnEditSfaColl.Click += new System.EventHandler(this.m_BtnEditSfaColl_Click);
			// 
			// m_SuperTooltip
			// 
			this.m_SuperTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// m_CbMigrateAllCalItemsInStandCal
			// 
			this.m_CbMigrateAllCalItemsInStandCal.BackColor = System.Drawing.Color.Transparent;
			this.m_CbMigrateAllCalItemsInStandCal.BackgroundStyle.Class = "";
			resources.ApplyResources(this.m_CbMigrateAllCalItemsInStandCal, "m_CbMigrateAllCalItemsInStandCal");
			this.m_CbMigrateAllCalItemsInStandCal.Name = "m_CbMigrateAllCalItemsInStandCal";
			this.m_CbMigrateAllCalItemsInStandCal.CheckedChanged += new System.EventHandler(this.m_OptionCheckBox_CheckedChanged);
			// 
			// MigrationTaskDetails
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
			this.Controls.Add(this.m_BtnEditSfaColl);
			this.Controls.Add(this.m_BtnSfaLinkedToSequence);
			this.Controls.Add(this.m_BtnOptions2LinkedToSequence);
			this.Controls.Add(this.m_BtnOptions1LinkedToSequence);
			this.Controls.Add(this.m_GroupSfa);
			this.Controls.Add(this.m_GroupOptions);
			this.Controls.Add(this.m_GroupConvertTypes);
			this.Controls.Add(this.m_GroupStats);
			this.Controls.Add(this.m_GroupNames);
			this.Name = "MigrationTaskDetails";
			this.m_GroupNames.ResumeLayout(false);
			this.m_GroupNames.PerformLayout();
			this.m_GroupStats.ResumeLayout(false);
			this.m_GroupStats.PerformLayout();
			this.m_GroupConvertTypes.ResumeLayout(false);
			this.m_GroupOptions.ResumeLayout(false);
			this.m_GroupOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_DtMailFilterEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_DtMailFilterStart)).EndInit();
			this.panel2.ResumeLayout(false);
			this.m_GroupSfa.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
