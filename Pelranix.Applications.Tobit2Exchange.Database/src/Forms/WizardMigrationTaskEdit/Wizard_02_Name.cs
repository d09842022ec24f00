/*
 * Shows a wizard page where the user edits the name and active flag of a migration task row.
 * WizardEnter copies the row's NameOfTask and Active into the text box and check box. WizardExit
 * writes them back only when the name is not empty. SetUI sets the parent wizard's Next and Close
 * buttons and the Next caption. The row and the wizard form are handed to the base class and used
 * here through its inherited fields.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
    /// <summary>
    ///     Wizardseite für den Namen und den Aktivstatus einer Migrationsaufgabe.
    /// </summary>
    public class Wizard_02_Name : WizardControl_NonAbstract
    {
        /// <summary>
        ///     Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The check box and text box mirror the row's Active and NameOfTask; the three labels only
        /// carry resource texts.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX m_CbTaskActive;
        private DevComponents.DotNetBar.Controls.TextBoxX m_TbNameOfMigrationTask;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX4;


        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="Wizard_02_Name" />-Klasse.
        /// </summary>
        public Wizard_02_Name()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="Wizard_02_Name" />-Klasse.
        /// </summary>
        /// <param name="wizardForm">Das übergeordnete Formular des Wizards.</param>
        /// <param name="migrationTask">Die Migrationsaufgabe.</param>
        public Wizard_02_Name(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
            :
            base(wizardForm, migrationTask)
        {
            InitializeComponent();
        }

        /// <summary>
        ///     Die benutzen Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">Gibt an, ob verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Vom Komponentendesigner generierter Code

        /// <summary>
        /// Texts, sizes and positions come from the resource file through ApplyResources, so layout
        /// changes belong in the resources, not in this method.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (Wizard_02_Name));
            this.m_TbNameOfMigrationTask = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.m_CbTaskActive = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // m_TbNameOfMigrationTask
            // 
            resources.ApplyResources(this.m_TbNameOfMigrationTask, "m_TbNameOfMigrationTask");
            // 
            // 
            // 
            this.m_TbNameOfMigrationTask.Border.Class = "TextBoxBorder";
            this.m_TbNameOfMigrationTask.Name = "m_TbNameOfMigrationTask";
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            // 
            // 
            // 
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            // 
            // 
            // 
            this.labelX2.Name = "labelX2";
            this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX2.WordWrap = true;
            // 
            // m_CbTaskActive
            // 
            resources.ApplyResources(this.m_CbTaskActive, "m_CbTaskActive");
            // 
            // 
            // 
            this.m_CbTaskActive.Name = "m_CbTaskActive";
            // 
            // labelX4
            // 
            resources.ApplyResources(this.labelX4, "labelX4");
            // 
            // 
            // 
            this.labelX4.Name = "labelX4";
            this.labelX4.WordWrap = true;
            // 
            // Wizard_02_Name
            // 
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.m_CbTaskActive);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.m_TbNameOfMigrationTask);
            resources.ApplyResources(this, "$this");
            this.Name = "Wizard_02_Name";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Re-runs SetUI so the wizard buttons are set again after the name text changes.
        /// </summary>
        private void m_TbNameOfMigrationTask_TextChanged(object sender, EventArgs e)
        {
            SetUI();
        }

        #endregion


        /// <summary>
        ///     Ruft die Überschrift ab.
        /// </summary>
        public override string HeadLine
        {
            get { return "<b><font size=\"+4\"><font color=\"#2222AA\">T2EX®</font>   Allgemein</font></b>"; }
        }


        /// <summary>
        ///     Aktiviert die Seite des Wizards.
        /// </summary>
        public override void WizardEnter()
        {
            // Fills the controls from the row on every entry, so values saved on an earlier visit
            // show again.
            m_TbNameOfMigrationTask.Text = m_MigrationTask.NameOfTask;
            m_CbTaskActive.Checked = m_MigrationTask.Active;
            SetUI();
        }

        /// <summary>
        ///     Verlässt die Seite des Wizards.
        /// </summary>
        /// <param name="back">Gibt an, ob eine Seite zurückgegangen wurde.</param>
        /// <returns>Das Ergebnis der Prüfungen beim Verlassen der Seite.</returns>
        public override bool WizardExit(bool back)
        {
            // Only an exactly empty string blocks leaving, so a name made of spaces passes, and
            // the check also runs when going back. Returning false before the assignments leaves
            // the row unchanged.
            if (m_TbNameOfMigrationTask.Text == string.Empty)
                return false;
            m_MigrationTask.NameOfTask = m_TbNameOfMigrationTask.Text;
            m_MigrationTask.Active = m_CbTaskActive.Checked;
            return true;
        }


        /// <summary>
        ///     Wählt das aktive Element aus.
        /// </summary>
        public override void SelectActiveControl()
        {
            m_TbNameOfMigrationTask.Select();
        }


        private void SetUI()
        {
            m_WizardForm.NextBtnEnabled = true;
            // Close copies Next, so both buttons end up enabled here.
            m_WizardForm.CloseBtnEnabled = m_WizardForm.NextBtnEnabled;
            m_WizardForm.NextButtonName = "Weiter";
        }
    }
}
