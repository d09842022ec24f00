namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
    public class Wizard_01_Welcome : WizardControl_NonAbstract
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Wizard_01_Welcome()
        {
            InitializeComponent();
        }

        public Wizard_01_Welcome(IWizard_Interface wizardForm,
                                 MigrationDataSet.MigrationTaskRow migrationTask)
            : base(wizardForm, migrationTask)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
   
        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard_01_Welcome));
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.m_BtnShowInfoDialog = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.label3.WordWrap = true;
            // 
            // m_BtnShowInfoDialog
            // 
            this.m_BtnShowInfoDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnShowInfoDialog, "m_BtnShowInfoDialog");
            this.m_BtnShowInfoDialog.Name = "m_BtnShowInfoDialog";
            this.m_BtnShowInfoDialog.Click += new System.EventHandler(this.m_Btn_ShowInfoDialog_Click);
            // 
            // Wizard_01_Welcome
            // 
            this.Controls.Add(this.m_BtnShowInfoDialog);
            this.Controls.Add(this.label3);
            resources.ApplyResources(this, "$this");
            this.Name = "Wizard_01_Welcome";
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX label3;
        private DevComponents.DotNetBar.ButtonX m_BtnShowInfoDialog;


        #region Eigenschaften

        public override string HeadLine
        {
            get { return @"<b><font size=""+4""><font color=""#2222AA"">T2EX®</font>   Informationen</font></b>"; }
        }

        #endregion
        #region Ereignishandling

        //Das Control wird aktiv
        public override void WizardEnter()
        {

            SetUI();
            m_WizardForm.ButtonNext.Select();
        }

        //Das Control wird verlassen
        public override bool WizardExit(bool back)
        {
            return true;
        }

        #endregion
        #region Methoden

        private void SetUI()
        {

            m_WizardForm.NextBtnEnabled = true;
            m_WizardForm.CloseBtnEnabled = false;
            m_WizardForm.NextButtonName = "Weiter";
        }

        #endregion

        private void m_Btn_ShowInfoDialog_Click(object sender, System.EventArgs e)
        {

            Form_CopyRight fCopyright = new Form_CopyRight(m_MigrationTask);
            fCopyright.ShowDialog(this);
        }
    }
}
