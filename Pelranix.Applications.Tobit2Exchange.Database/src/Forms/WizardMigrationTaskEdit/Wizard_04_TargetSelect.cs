/*
 * Provides the wizard page on which the migration task's Exchange target folder is chosen.
 * WizardEnter and every text change in the read-only text box call SetUI. SetUI enables Next and
 * Close, shows the task's current folder path and names the Next button. The select button opens
 * the task's own folder picker, and a non-null pick is stored on the task before SetUI refreshes
 * the page. WizardExit returns true in both directions, so the page can be left even when no
 * folder is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Applications.Tobit2Exchange.Database.Forms.SelectGroupwareFolder;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
    /// <summary>
    /// Ein Wizard-Schritt, der die Auswahl eines Exchange-Ressource erlaubt 
    /// </summary>
    public class Wizard_04_TargetSelect : WizardControl_NonAbstract
    {
        private TextBox m_Tb_TargetExchangeFolder;
        private ImageList m_ImageList;
        private ButtonX m_BtnSelectExchangeFolder;
        private LabelX label1;
        private LabelX labelX1;        
        private System.ComponentModel.IContainer components;

        #region Konstruktor(en)

        /// <summary>
        /// Erzeugt einen parameterlosen Wizard-Schritt
        /// </summary>
        public Wizard_04_TargetSelect()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Erstellt einen neuen Wizard-Schritt
        /// </summary>
        /// <param name="wizardForm">Das Formular auf dem der Wizard-Schritt verwendet wird</param>
        /// <param name="migrationTask">die zu bearbeitende Migrationsaufgabe</param>
        public Wizard_04_TargetSelect(IWizard_Interface wizardForm, MigrationDataSet.MigrationTaskRow migrationTask)
            : base(wizardForm, migrationTask)
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// The component container, which owns the image list created with it, is disposed only on
        /// an explicit Dispose and not from a finalizer; the base class then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, positions and images come from this class's resource file; the text box is
        /// read-only, so its text changes only through SetUI.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard_04_TargetSelect));
            this.m_Tb_TargetExchangeFolder = new System.Windows.Forms.TextBox();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_BtnSelectExchangeFolder = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // m_Tb_TargetExchangeFolder
            // 
            resources.ApplyResources(this.m_Tb_TargetExchangeFolder, "m_Tb_TargetExchangeFolder");
            this.m_Tb_TargetExchangeFolder.Name = "m_Tb_TargetExchangeFolder";
            this.m_Tb_TargetExchangeFolder.ReadOnly = true;
            this.m_Tb_TargetExchangeFolder.TextChanged += new System.EventHandler(this.m_Tb_TargetExchangeFolder_TextChanged);
            // 
            // m_ImageList
            // 
            this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImageList.Images.SetKeyName(0, "");
            // 
            // m_BtnSelectExchangeFolder
            // 
            this.m_BtnSelectExchangeFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnSelectExchangeFolder, "m_BtnSelectExchangeFolder");
            this.m_BtnSelectExchangeFolder.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSelectExchangeFolder.Image")));
            this.m_BtnSelectExchangeFolder.Name = "m_BtnSelectExchangeFolder";
            this.m_BtnSelectExchangeFolder.Click += new System.EventHandler(this.m_BtnSelectExchangeFolder_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.WordWrap = true;
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.WordWrap = true;
            // 
            // Wizard_04_TargetSelect
            // 
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_BtnSelectExchangeFolder);
            this.Controls.Add(this.m_Tb_TargetExchangeFolder);
            resources.ApplyResources(this, "$this");
            this.Name = "Wizard_04_TargetSelect";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Eigenschaften (30)

        /// <summary>
        /// Die Überschriftszeile zur Anzeige
        /// </summary>
        public override string HeadLine
        {
            get
            {
                return "<b><font size=\"+4\"><font color=\"#2222AA\">T2EX®</font>   Ziel festlegen</font></b>";
            }
        }

        #endregion Eigenschaften

        #region Öffentliche Methoden (30)

        /// <summary>
        /// Eventhandler. Setzt die Anzeige zurück
        /// </summary>
        public override void WizardEnter()
        {
            SetUI();
        }

        /// <summary>
        /// Returns true for both directions, so leaving this page is never refused even while
        /// ExchangeFolder is still null.
        /// </summary>
        public override bool WizardExit(bool back)
        {
            return true;
        }

        #endregion Öffentliche Methoden

        #region Private Methoden (30)

        /// <summary>
        /// Setzt alle Elemente auf die vollständige Anzeige der Migrationsinformationen
        /// </summary>
        private void SetUI()
        {
            // Next stays enabled whether or not a folder has been chosen, and Close is given the
            // same state.
            m_WizardForm.NextBtnEnabled = true;
            m_WizardForm.CloseBtnEnabled = m_WizardForm.NextBtnEnabled;
            // If the task has no folder yet, the box keeps its previous text instead of being
            // cleared.
            if (m_MigrationTask.ExchangeFolder!=null) m_Tb_TargetExchangeFolder.Text = m_MigrationTask.ExchangeFolder.FullFolderPath;
            m_WizardForm.NextButtonName = "Weiter";                
        }

        private void m_BtnSelectExchangeFolder_Click(object sender, EventArgs e)
        {
            // This page is passed as the picker's owner; a null result leaves both the task and
            // the page unchanged.
            IExchangeFolder exchangeDestinationFolder = m_MigrationTask.PickExchangeFolder(this);
            if (exchangeDestinationFolder != null)
            {
                m_MigrationTask.ExchangeFolder = exchangeDestinationFolder;
                SetUI();
                // Puts the page back in front of its sibling controls after the picker has closed.
                this.BringToFront();
            }
        }

        /// <summary>
        /// Eventhandler. Ungenutzt
        /// </summary>        
        private void m_Radio_TargetExchange_CheckedChanged(object sender, EventArgs e)
        {
            SetUI();
        }

        /// <summary>
        /// Eventhandler. Aktualisiert die Anzeige bei geändertem Zielordner
        /// </summary>        
        private void m_Tb_TargetExchangeFolder_TextChanged(object sender, EventArgs e)
        {
            // Setting the text inside SetUI raises this event and runs SetUI once more; assigning
            // the same path again does not raise TextChanged, so the repetition stops after one
            // round.
            SetUI();
        }

        #endregion Private Methoden
    }
}
