/*
 * Summary step of the migration task wizard, which shows a read-only German text of the task's
 * settings. WizardEnter rebuilds the text from m_MigrationTask each time the page is shown: the
 * task name, the source and target folders, the delete-before option and the standard folder
 * renames. SetUI then turns the wizard's Next button into an enabled "Fertig" button and gives the
 * Close button the same enabled state. WizardExit always lets the wizard leave the page.
 */
using System;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;

using System.Drawing;
using System.Drawing.Imaging;
using T2EX.TobitInterface.DatenModel;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
    /// <summary>
    /// Summary Control of the Migration-Wizard.
    /// </summary>
    public class Wizard_07Summary : WizardControl_NonAbstract
    {
        #region private members

        private SuperTooltip m_SuperTooltip;
        private System.ComponentModel.IContainer components;
        private ButtonX m_BtnStartMigrationTask;
        private LabelX labelX1;
        private TextBoxX m_TbSummary;

        #endregion
        #region construction

        /// <summary>Constructor</summary>
        public Wizard_07Summary()
        {
            InitializeComponent();
        }

        /// <summary>Constructor</summary>
        public Wizard_07Summary(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
            : base(wizardForm, migrationTask)
        {
            // The task row handed to the base constructor is read later as m_MigrationTask in
            // WizardEnter.
            InitializeComponent();
        }
        #endregion

        #region properties

        /// <summary>The Headline for this Wizard-Control</summary>
        public override string HeadLine
        {
            get
            {
                return "<b><font size=\"+4\"><font color=\"#2222AA\">T2EX®</font>   Zusammenfassung</font></b>";
            }
        }
        #endregion

        #region public methods

        /// <summary>Overridet the Event when this wizardPage was entered</summary>
        public override void WizardEnter()
        {
            // Setting the text, rather than appending to it, clears the summary left by an earlier
            // visit, so going back and forward does not repeat entries.
            m_TbSummary.Text = "Name der Migration:\r\n";
            m_TbSummary.Text += m_MigrationTask.NameOfTask + "\r\n\r\n";

            m_TbSummary.Text += "Tobit Quell Ordner:\r\n";
            // The folder ID is checked for null before the folder is read. An unset folder shows
            // as "n.a.".
            if (!m_MigrationTask.IsTobitFolderIDNull())
                m_TbSummary.Text += ((IGroupwareFolder)m_MigrationTask.TobitFolder).DisplayName + "\r\n\r\n";
            else
                m_TbSummary.Text += "n.a.\r\n\r\n";
            
            m_TbSummary.Text += "Outlook/Exchange Ziel Ordner:\r\n";
            if (!m_MigrationTask.IsExchangeFolderIDNull()) 
                m_TbSummary.Text += ((IGroupwareFolder)m_MigrationTask.ExchangeFolder).DisplayName + "\r\n\r\n";
            else
                m_TbSummary.Text += "n.a.\r\n\r\n";
            
            m_TbSummary.Text += "Löschen des Zielordners:\r\n";
            // Shows the DeleteTargetFolderBefore option as a yes or no sentence in German.
            m_TbSummary.Text += m_MigrationTask.Options.DeleteTargetFolderBefore ? "Ja, vorab löschen\r\n\r\n" : "Nein, vorher nichts löschen\r\n\r\n";

            m_TbSummary.Text += "Umbenennen von Ordernamen (Zuweisung der Standardordner):\r\n";
            // Gets the standard-folder assignments through the task's SFACollectionRow. An empty
            // array prints "keine vorhanden" in place of the list.
            MigrationDataSet.StandardFolderAssignmentRow[] arSFNames = m_MigrationTask.SFACollectionRow.GetStandardFolderAssignmentRows();
            if (arSFNames.Length == 0)
                m_TbSummary.Text += "keine vorhanden\r\n";
            else
            {
                foreach (MigrationDataSet.StandardFolderAssignmentRow rowSFName in arSFNames)
                {
                    // Each assignment becomes one line, for example "Posteingang --> Inbox" for a
                    // row with those two names.
                    m_TbSummary.Text += rowSFName.TobitArchiveName + " --> " + rowSFName.OutlookFolderName + "\r\n";
                }
            }

            // Closes the rename block with a blank line.
            m_TbSummary.Text += "\r\n";

            SetUI();
        }

        /// <summary>Overridet the Event when the wizardPageis left</summary>
        public override bool WizardExit(bool back)
        {
            // Returning true in both directions means this page never blocks navigation.
            return true;
        }
        #endregion

        #region helping methods

        /// <summary>wenn etwas verändert wurde, wird hier das UI entsprechend angepasst</summary>
        private void SetUI()
        {
            // Without a wizard form there are no buttons to change, so nothing is done.
            if (m_WizardForm != null)
            {
                m_WizardForm.NextBtnEnabled = true;
                // Next is always true here, so Close is always enabled too.
                m_WizardForm.CloseBtnEnabled = m_WizardForm.NextBtnEnabled;
                m_WizardForm.NextButtonName = "Fertig";
            }
        }
        #endregion

        #region event handling methods

        private void m_Group_UserDirect_Enter(object sender, EventArgs e)
        {

        }

        private void m_Check_AutoCloseProgram_CheckedChanged(object sender, EventArgs e)
        {
            // Any change refreshes the wizard buttons through SetUI.
            SetUI();
        }

        private void m_Check_Contact_CheckedChanged(object sender, EventArgs e)
        {
            SetUI();
        }
        #endregion

        #region InitializeComponent & Dispose
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard_07Summary));
            m_SuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
            m_BtnStartMigrationTask = new DevComponents.DotNetBar.ButtonX();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            m_TbSummary = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // m_SuperTooltip
            // 
            this.m_SuperTooltip.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_SuperTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.m_SuperTooltip.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // m_BtnStartMigrationTask
            // 
            this.m_BtnStartMigrationTask.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_BtnStartMigrationTask.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_BtnStartMigrationTask, "m_BtnStartMigrationTask");
            this.m_BtnStartMigrationTask.Name = "m_BtnStartMigrationTask";
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // m_TbSummary
            // 
            this.m_TbSummary.BackColor = System.Drawing.Color.White;
            this.m_TbSummary.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.m_TbSummary, "m_TbSummary");
            this.m_TbSummary.Name = "m_TbSummary";
            this.m_TbSummary.ReadOnly = true;
            // 
            // Wizard_07Summary
            // 
            this.Controls.Add(this.m_TbSummary);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.m_BtnStartMigrationTask);
            resources.ApplyResources(this, "$this");
            this.Name = "Wizard_07Summary";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
