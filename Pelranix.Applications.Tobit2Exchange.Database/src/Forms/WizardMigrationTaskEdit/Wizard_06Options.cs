/*
 * Lets the user edit one migration options row in a wizard page, moving values between the row
 * (m_Options) and the check boxes, date pickers and recipient-count text box. WizardEnter loads
 * the row into the controls, SetUI enables or disables controls and the wizard's Next/Close
 * buttons, and WizardExit writes the controls back into the row. The three link buttons share one
 * state; clicking any of them links or unlinks the task's options to its sequence, swaps m_Options
 * for the task's new row and reloads the page. m_Options must be set before WizardEnter or SetUI
 * run, because both read it without a null check.
 */
using System;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
    public partial class Wizard_06Options : WizardControl_NonAbstract
    {

        /// <summary>
        /// Row the page reads and writes. Linking or unlinking replaces it, so after such a change
        /// it is re-read from m_MigrationTask.MigrationOptionsRow rather than kept.
        /// </summary>
        MigrationDataSet.MigrationOptionsRow m_Options;

        /// <summary>
        /// Builds the controls only and leaves m_Options null, so LoadMembers must supply a row
        /// before the page is shown.
        /// </summary>
        public Wizard_06Options()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edits a row directly. SetUI runs at once, but the controls keep their designer defaults
        /// until WizardEnter calls RefreshOptions.
        /// </summary>
        public Wizard_06Options(MigrationDataSet.MigrationOptionsRow options)
        {
            InitializeComponent();

            m_Options = options;

            SetUI();
        }

        /// <summary>
        /// With a null task, m_Options stays null here and must come from LoadMembers later.
        /// </summary>
        public Wizard_06Options(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
            : base(wizardForm, migrationTask)
        {
            InitializeComponent();

            if (migrationTask != null)
            {
                m_Options = migrationTask.MigrationOptionsRow;
            }
      }

      /// <summary>
      /// With a null task the previous m_Options and link-button state are kept unchanged.
      /// </summary>
      public override void LoadMembers(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
      {
          base.LoadMembers(wizardForm, migrationTask);

          if (migrationTask != null)
          {

              m_Options = migrationTask.MigrationOptionsRow;

              RefreshLinkButtonState();
          }
      }

        public override string HeadLine
        {
            get
            {
                return "<b><font size=\"+4\"><font color=\"#2222AA\">T2EX®</font>   Optionen</font></b>";
            }
        }


        /// <summary>
        /// All three buttons show the same flag, one on each option group, so any one of them
        /// reflects the shared link state.
        /// </summary>
        private void RefreshLinkButtonState()
        {
            m_BtnOptions1LinkedToSequence.Checked = m_Options.OwnerIsMigrationSequence;
            m_BtnOptions2LinkedToSequence.Checked = m_Options.OwnerIsMigrationSequence;
            m_BtnOptions3LinkedToSequence.Checked = m_Options.OwnerIsMigrationSequence;
        }


        /// <summary>
        /// Setting Checked or Text here can raise the wired CheckedChanged and TextChanged
        /// handlers, so SetUI may run several times during the copy. This works only because
        /// m_Options is already set.
        /// </summary>
        private void RefreshOptions()
        {
            m_Check_Calendar.Checked = m_Options.ConvertCalendar;

            m_Check_Contact.Checked = m_Options.ConvertContact;

            m_Check_Fax.Checked = m_Options.ConvertFax;

            m_Check_Mail.Checked = m_Options.ConvertMail;

            m_Check_Task.Checked = m_Options.ConvertTask;

            m_Check_Link.Checked = m_Options.ConvertLink;

            m_Check_Video.Checked = m_Options.ConvertVideo;

            m_Check_Voice.Checked = m_Options.ConvertVoice;

            m_Check_Tmail.Checked = m_Options.ConvertTMail;

            m_Check_TvProgram.Checked = m_Options.ConvertTvProgram;

            m_Check_Audio.Checked = m_Options.ConvertAudio;

            m_Check_Sms.Checked = m_Options.ConvertSms;

            m_Check_CreateEmptyFolders.Checked = m_Options.CreateEmptyFolders;

            m_Check_Contacts_SalutationBeforeTitle.Checked = m_Options.ContactsSalutationBeforeTitle;

            m_CbContactReplacePlusFromPhoneNumbers.Checked = m_Options.ContactReplacePlusFromPhoneNumbers;

            m_Check_DeleteTargetFolder.Checked = m_Options.DeleteTargetFolderBefore;

            m_Check_IncrementalMigration.Checked = m_Options.IncrementalMigration;

            m_Check_MigrateSystemArchives.Checked = m_Options.MigrateSystemArchives;

            m_Cb_MigrateTrashFolder.Checked = m_Options.MigrateTrashFolder;

            m_CbLimitReceipientsAtEmails.Checked = m_Options.LimitEmailReceipients;

            // The count is written as plain integer text, so SetUI's parse of it succeeds right
            // after a refresh.
            m_TbLimitReceipientsAtEmailsCount.Text = m_Options.LimitEmailsReceipientsCount.ToString();

            m_CbMigrateSentObjectsFolders.Checked = m_Options.MigrateSentObjectsFolder;

            m_CbUseMailFilter.Checked = m_Options.CheckMailFilter;

            m_DtMailFilterStart.Value = m_Options.MailFilter_StartDate;

            m_DtMailFilterEnd.Value = m_Options.MailFilter_EndDate;

            m_CbMigrateAllCalItemsInStandCal.Checked = m_Options.MigrateAllCalItemsToStandardCal;
        }

        /// <summary>
        /// Controls are filled before SetUI because SetUI reads their checked states to enable
        /// dependent controls and clears the newer item types on old servers.
        /// </summary>
        public override void WizardEnter()
        {
            RefreshOptions();
            RefreshLinkButtonState();

            SetUI();
            
        }

        /// <summary>
        /// Returns false only when the recipient-count text is not an integer. It returns true
        /// otherwise, including when the options belong to a sequence and nothing is written.
        /// </summary>
        public override bool WizardExit(bool back)
        {
            // Options owned by a sequence are read-only on this page. They are not written back,
            // and SetUI disables their groups.
            if ((m_MigrationTask == null) || m_Options.OwnerIsMigrationSequence==false)
          {
                m_Options.ConvertCalendar = m_Check_Calendar.Checked;

                m_Options.ConvertContact = m_Check_Contact.Checked;

                m_Options.ConvertFax = m_Check_Fax.Checked;

                m_Options.ConvertMail = m_Check_Mail.Checked;

                m_Options.ConvertTask = m_Check_Task.Checked;

                m_Options.ConvertLink = m_Check_Link.Checked;

                m_Options.ConvertVideo = m_Check_Video.Checked;

                m_Options.ConvertVoice = m_Check_Voice.Checked;

                m_Options.ConvertSms = m_Check_Sms.Checked;

                m_Options.ConvertAudio = m_Check_Audio.Checked;

                m_Options.ConvertTvProgram = m_Check_TvProgram.Checked;

                m_Options.ConvertTMail = m_Check_Tmail.Checked;

                m_Options.ContactsSalutationBeforeTitle = m_Check_Contacts_SalutationBeforeTitle.Checked;

                m_Options.ContactReplacePlusFromPhoneNumbers = m_CbContactReplacePlusFromPhoneNumbers.Checked;

                m_Options.DeleteTargetFolderBefore = m_Check_DeleteTargetFolder.Checked;

                m_Options.IncrementalMigration = m_Check_IncrementalMigration.Checked;

                m_Options.MigrateSystemArchives = m_Check_MigrateSystemArchives.Checked;

                m_Options.MigrateTrashFolder = m_Cb_MigrateTrashFolder.Checked;

                m_Options.LimitEmailReceipients = m_CbLimitReceipientsAtEmails.Checked;

                m_Options.CreateEmptyFolders = m_Check_CreateEmptyFolders.Checked;

                m_Options.MigrateSentObjectsFolder = m_CbMigrateSentObjectsFolders.Checked;

                m_Options.CheckMailFilter = m_CbUseMailFilter.Checked;

                m_Options.MailFilter_StartDate = m_DtMailFilterStart.Value;

                m_Options.MailFilter_EndDate = m_DtMailFilterEnd.Value;

                m_Options.MigrateAllCalItemsToStandardCal = m_CbMigrateAllCalItemsInStandCal.Checked;

                // The count is parsed last, so all other fields are already written when parsing
                // fails. For example, "", "12a" or "99999999999" throw, the catch returns false,
                // and the count field keeps its old value.
                try
                {
                    m_Options.LimitEmailsReceipientsCount = Convert.ToInt32(m_TbLimitReceipientsAtEmailsCount.Text);
                }
                catch
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Recomputes enabled states from the current control values and m_Options. It is called on
        /// entry, after relinking and from the change handlers.
        /// </summary>
        private void SetUI()
        {
            try
            { 
                // The parsed value is discarded; only whether parsing succeeds matters. For
                // example, an empty box disables Next.
                Convert.ToInt32(m_TbLimitReceipientsAtEmailsCount.Text);

                if (m_WizardForm != null)
                {
                    m_WizardForm.NextBtnEnabled = true;
                }

            }
            catch
            {
                if (m_WizardForm != null)
                {
                    m_WizardForm.NextBtnEnabled = false;
                }
            }

            // Without a task there is no sequence to link to, so the link buttons are hidden and
            // every group is editable.
            if (m_MigrationTask == null)
            {
                m_BtnOptions1LinkedToSequence.Visible = false;
                m_BtnOptions2LinkedToSequence.Visible = false;
                m_BtnOptions3LinkedToSequence.Visible = false;
                m_GroupGeneral.Enabled = true;
                m_GroupSpecial.Enabled = true;
                m_GroupTypes.Enabled = true;
            }
            else
            {
                m_GroupGeneral.Enabled = !m_Options.OwnerIsMigrationSequence;
                m_GroupSpecial.Enabled = !m_Options.OwnerIsMigrationSequence;
                m_GroupTypes.Enabled = !m_Options.OwnerIsMigrationSequence;
            }

            if (m_WizardForm != null)
            {
                // Close follows Next, so an invalid count blocks both buttons.
                m_WizardForm.CloseBtnEnabled = m_WizardForm.NextBtnEnabled;
                m_WizardForm.NextButtonName = "Weiter";
            }

            // The count box is editable only while its limit check box is ticked.
            m_TbLimitReceipientsAtEmailsCount.Enabled = m_CbLimitReceipientsAtEmails.Checked;

            // On a server reported as 6.6 or older, six item types are disabled and also unchecked
            // each time SetUI runs, so WizardExit stores false for them. On newer servers only
            // Task becomes enabled; the other five stay disabled but keep the checked state loaded
            // from the row.
            if (m_Options.MigrationOptionsDataTableOfThisRow.MigrationDataSetOfThisTable.MigrationDatabase.CurrentTobitServer.GetIsTobit66OrLess())
            {
                m_Check_Calendar.Enabled = true;
                m_Check_Contact.Enabled = true;
                m_Check_Fax.Enabled = true;
                m_Check_Link.Enabled = true;
                m_Check_Mail.Enabled = true;
                m_Check_Voice.Enabled = true;
                m_Check_Sms.Enabled = false;
                m_Check_Tmail.Enabled = false;
                m_Check_Task.Enabled = false;
                m_Check_Video.Enabled = false;
                m_Check_Audio.Enabled = false;
                m_Check_TvProgram.Enabled = false;
                m_Check_Sms.Checked = false;
                m_Check_Tmail.Checked = false;
                m_Check_Task.Checked = false;
                m_Check_Video.Checked = false;
                m_Check_Audio.Checked = false;
                m_Check_TvProgram.Checked = false;
            }
            else

            {
                m_Check_Calendar.Enabled = true;
                m_Check_Contact.Enabled = true;
                m_Check_Fax.Enabled = true;
                m_Check_Link.Enabled = true;
                m_Check_Mail.Enabled = true;
                m_Check_Task.Enabled = true;
                m_Check_Voice.Enabled = true;
                m_Check_Sms.Enabled = false;
                m_Check_Tmail.Enabled = false;
                m_Check_Video.Enabled = false;
                m_Check_Audio.Enabled = false;
                m_Check_TvProgram.Enabled = false;
            }

            // The date range, including the label between the two pickers, is usable only while
            // the mail filter box is ticked.
            m_DtMailFilterStart.Enabled = m_CbUseMailFilter.Checked;

            m_LbBis.Enabled = m_CbUseMailFilter.Checked;

            m_DtMailFilterEnd.Enabled = m_CbUseMailFilter.Checked;
        }

        private void m_Check_AutoCloseProgram_CheckedChanged(object sender, EventArgs e)
        {
            SetUI();
        }

        /// <summary>
        /// Re-runs SetUI so the enabled states match the new check state.
        /// </summary>
        private void m_Check_Contact_CheckedChanged(object sender, EventArgs e)
        {
            SetUI();
        }

        private void m_CbLimitReceipientsAtEmails_CheckedChanged(object sender, EventArgs e)
        {
            SetUI();
        }

        private void m_TbLimitReceipientsAtEmailsCount_TextChanged(object sender, EventArgs e)
        {
            SetUI();
        }

        /// <summary>
        /// Asks the task to link or unlink its options, which can hand back a different options
        /// row. The page then reloads the controls from that row, and SetUI disables the groups
        /// when the options are linked. Without a task nothing happens; the buttons are hidden in
        /// that case anyway.
        /// </summary>
        private void LinkUnLinkOptionsToSequence(bool link)
        {
            if (m_MigrationTask != null)
            {
                if (link)
                {
                    m_MigrationTask.LinkOptionsToSequence();
                }
                else
                {
                    m_MigrationTask.UnlinkOptionsFromSequence();
                }

                m_Options = m_MigrationTask.MigrationOptionsRow;

                RefreshOptions();

                SetUI();


            }
        }

        /// <summary>
        /// Toggles this button, copies its state to the other two, then applies the new state as
        /// the link request.
        /// </summary>
        private void m_BtnOptions1LinkedToSequence_Click(object sender, EventArgs e)
        {
            m_BtnOptions1LinkedToSequence.Checked = !m_BtnOptions1LinkedToSequence.Checked;
            m_BtnOptions2LinkedToSequence.Checked = m_BtnOptions1LinkedToSequence.Checked;
            m_BtnOptions3LinkedToSequence.Checked = m_BtnOptions1LinkedToSequence.Checked;

            LinkUnLinkOptionsToSequence(m_BtnOptions1LinkedToSequence.Checked);
        }

        private void m_BtnOptions2LinkedToSequence_Click(object sender, EventArgs e)
        {
            m_BtnOptions2LinkedToSequence.Checked = !m_BtnOptions2LinkedToSequence.Checked;
            m_BtnOptions1LinkedToSequence.Checked = m_BtnOptions2LinkedToSequence.Checked;
            m_BtnOptions3LinkedToSequence.Checked = m_BtnOptions2LinkedToSequence.Checked;

            // Button 1 has just been synced to button 2, so passing it gives the same value.
            LinkUnLinkOptionsToSequence(m_BtnOptions1LinkedToSequence.Checked);
        }

        private void m_BtnOptions3LinkedToSequence_Click(object sender, EventArgs e)
        {
            m_BtnOptions3LinkedToSequence.Checked = !m_BtnOptions3LinkedToSequence.Checked;
            m_BtnOptions1LinkedToSequence.Checked = m_BtnOptions3LinkedToSequence.Checked;
            m_BtnOptions2LinkedToSequence.Checked = m_BtnOptions3LinkedToSequence.Checked;

            // Same as the other two handlers: after syncing, button 1 carries button 3's new
            // state.
            LinkUnLinkOptionsToSequence(m_BtnOptions1LinkedToSequence.Checked);
        }

        /// <summary>
        /// Re-runs SetUI so the date pickers and label follow the filter box.
        /// </summary>
        private void m_CbUseMailFilter_CheckedChanged(object sender, EventArgs e)
        {
            SetUI();
        }
    }
}
