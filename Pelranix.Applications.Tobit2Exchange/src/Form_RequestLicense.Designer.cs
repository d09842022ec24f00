namespace Pelranix.Applications.Tobit2Exchange
{
    partial class Form_RequestLicense
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_RequestLicense));
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.m_SaveFileDialog_Settings = new System.Windows.Forms.SaveFileDialog();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.m_Check_Pdf = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_DifferentInvoiceRecipient = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_CbTobit66Spezial = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_MailRequest_Outlook = new DevComponents.DotNetBar.ButtonX();
            this.m_MailRequest_Tobit = new DevComponents.DotNetBar.ButtonX();
            this.m_Btn_Save_Request = new DevComponents.DotNetBar.ButtonX();
            this.m_Btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.m_CbPublicReference = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.m_RadioDoubleUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Radio_SingleUserSync = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Radio_SingleServerPro = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Radio_SingleServer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Radio_SingleUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_GroupBox_Description = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.m_Lbl_Description = new DevComponents.DotNetBar.LabelX();
            this.m_GroupSelectTobitUser = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.m_ComboSecondTobitUser = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.m_ComboFirstTobitUser = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel1.SuspendLayout();
            this.m_GroupBox_Description.SuspendLayout();
            this.m_GroupSelectTobitUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_Radio_SingleUserSync
            // 
            this.m_Radio_SingleUserSync.BackColor = System.Drawing.Color.Transparent;
            this.m_Radio_SingleUserSync.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            resources.ApplyResources(this.m_Radio_SingleUserSync, "m_Radio_SingleUserSync");
            this.m_Radio_SingleUserSync.Name = "m_Radio_SingleUserSync";
            this.m_Radio_SingleUserSync.CheckedChanged += new System.EventHandler(this.m_Radio_SingleUserSync_CheckedChanged);
            // 
            // m_Radio_SingleServerPro
            // 
            this.m_Radio_SingleServerPro.BackColor = System.Drawing.Color.Transparent;
            this.m_Radio_SingleServerPro.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            resources.ApplyResources(this.m_Radio_SingleServerPro, "m_Radio_SingleServerPro");
            this.m_Radio_SingleServerPro.Name = "m_Radio_SingleServerPro";
            this.m_Radio_SingleServerPro.CheckedChanged += new System.EventHandler(this.m_Radio_SingleServerPro_CheckedChanged);
            // 
            // m_Radio_SingleUser
            // 
            this.m_Radio_SingleUser.BackColor = System.Drawing.Color.Transparent;
            this.m_Radio_SingleUser.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            resources.ApplyResources(this.m_Radio_SingleUser, "m_Radio_SingleUser");
            this.m_Radio_SingleUser.Name = "m_Radio_SingleUser";
            this.m_Radio_SingleUser.CheckedChanged += new System.EventHandler(this.m_Radio_SingleUser_CheckedChanged);
            // 
            // m_Radio_SingleServer
            // 
            this.m_Radio_SingleServer.BackColor = System.Drawing.Color.Transparent;
            this.m_Radio_SingleServer.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            resources.ApplyResources(this.m_Radio_SingleServer, "m_Radio_SingleServer");
            this.m_Radio_SingleServer.Name = "m_Radio_SingleServer";
            this.m_Radio_SingleServer.CheckedChanged += new System.EventHandler(this.m_Radio_SingleServer_CheckedChanged);
            // 
            // m_SaveFileDialog_Settings
            // 
            this.m_SaveFileDialog_Settings.DefaultExt = "t2ex.req";
            resources.ApplyResources(this.m_SaveFileDialog_Settings, "m_SaveFileDialog_Settings");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.WordWrap = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.WordWrap = true;
            // 
            // m_Check_Pdf
            // 
            this.m_Check_Pdf.Checked = true;
            this.m_Check_Pdf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Pdf.CheckValue = "Y";
            resources.ApplyResources(this.m_Check_Pdf, "m_Check_Pdf");
            this.m_Check_Pdf.Name = "m_Check_Pdf";
            // 
            // m_Check_DifferentInvoiceRecipient
            // 
            resources.ApplyResources(this.m_Check_DifferentInvoiceRecipient, "m_Check_DifferentInvoiceRecipient");
            this.m_Check_DifferentInvoiceRecipient.Name = "m_Check_DifferentInvoiceRecipient";
            // 
            // m_CbTobit66Spezial
            // 
            resources.ApplyResources(this.m_CbTobit66Spezial, "m_CbTobit66Spezial");
            this.m_CbTobit66Spezial.Name = "m_CbTobit66Spezial";
            this.m_CbTobit66Spezial.CheckedChanged += new System.EventHandler(this.m_CbTobit66Spezial_CheckedChanged);
            // 
            // m_MailRequest_Outlook
            // 
            this.m_MailRequest_Outlook.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_MailRequest_Outlook, "m_MailRequest_Outlook");
            this.m_MailRequest_Outlook.Name = "m_MailRequest_Outlook";
            this.m_MailRequest_Outlook.Click += new System.EventHandler(this.m_MailRequest_Outlook_Click);
            // 
            // m_MailRequest_Tobit
            // 
            this.m_MailRequest_Tobit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_MailRequest_Tobit, "m_MailRequest_Tobit");
            this.m_MailRequest_Tobit.Name = "m_MailRequest_Tobit";
            this.m_MailRequest_Tobit.Click += new System.EventHandler(this.m_MailRequest_Tobit_Click);
            // 
            // m_Btn_Save_Request
            // 
            this.m_Btn_Save_Request.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_Btn_Save_Request, "m_Btn_Save_Request");
            this.m_Btn_Save_Request.Name = "m_Btn_Save_Request";
            this.m_Btn_Save_Request.Click += new System.EventHandler(this.m_Btn_Save_Request_Click);
            // 
            // m_Btn_Cancel
            // 
            this.m_Btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_Btn_Cancel, "m_Btn_Cancel");
            this.m_Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_Btn_Cancel.Name = "m_Btn_Cancel";
            // 
            // m_CbPublicReference
            // 
            this.m_CbPublicReference.Checked = true;
            this.m_CbPublicReference.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CbPublicReference.CheckValue = "Y";
            resources.ApplyResources(this.m_CbPublicReference, "m_CbPublicReference");
            this.m_CbPublicReference.Name = "m_CbPublicReference";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.m_RadioDoubleUser);
            this.groupPanel1.Controls.Add(this.m_Radio_SingleUserSync);
            this.groupPanel1.Controls.Add(this.m_Radio_SingleServerPro);
            this.groupPanel1.Controls.Add(this.m_Radio_SingleServer);
            this.groupPanel1.Controls.Add(this.m_Radio_SingleUser);
            this.groupPanel1.DrawTitleBox = false;
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // m_RadioDoubleUser
            // 
            this.m_RadioDoubleUser.BackColor = System.Drawing.Color.Transparent;
            this.m_RadioDoubleUser.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            resources.ApplyResources(this.m_RadioDoubleUser, "m_RadioDoubleUser");
            this.m_RadioDoubleUser.Name = "m_RadioDoubleUser";
            this.m_RadioDoubleUser.CheckedChanged += new System.EventHandler(this.m_RadioDoubleUser_CheckedChanged);
            // 
            // m_GroupBox_Description
            // 
            this.m_GroupBox_Description.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_GroupBox_Description.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_GroupBox_Description.Controls.Add(this.m_Lbl_Description);
            this.m_GroupBox_Description.DrawTitleBox = false;
            resources.ApplyResources(this.m_GroupBox_Description, "m_GroupBox_Description");
            this.m_GroupBox_Description.Name = "m_GroupBox_Description";
            this.m_GroupBox_Description.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.m_GroupBox_Description.Style.BackColorGradientAngle = 90;
            this.m_GroupBox_Description.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.m_GroupBox_Description.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupBox_Description.Style.BorderBottomWidth = 1;
            this.m_GroupBox_Description.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_GroupBox_Description.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupBox_Description.Style.BorderLeftWidth = 1;
            this.m_GroupBox_Description.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupBox_Description.Style.BorderRightWidth = 1;
            this.m_GroupBox_Description.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupBox_Description.Style.BorderTopWidth = 1;
            this.m_GroupBox_Description.Style.CornerDiameter = 4;
            this.m_GroupBox_Description.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_GroupBox_Description.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.m_GroupBox_Description.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.m_GroupBox_Description.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // m_Lbl_Description
            // 
            this.m_Lbl_Description.BackColor = System.Drawing.Color.Transparent;
            this.m_Lbl_Description.TextLineAlignment = System.Drawing.StringAlignment.Near;
            resources.ApplyResources(this.m_Lbl_Description, "m_Lbl_Description");
            this.m_Lbl_Description.Name = "m_Lbl_Description";
            this.m_Lbl_Description.WordWrap = true;
            // 
            // m_GroupSelectTobitUser
            // 
            this.m_GroupSelectTobitUser.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_GroupSelectTobitUser.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_GroupSelectTobitUser.Controls.Add(this.m_ComboSecondTobitUser);
            this.m_GroupSelectTobitUser.Controls.Add(this.m_ComboFirstTobitUser);
            this.m_GroupSelectTobitUser.DrawTitleBox = false;
            resources.ApplyResources(this.m_GroupSelectTobitUser, "m_GroupSelectTobitUser");
            this.m_GroupSelectTobitUser.Name = "m_GroupSelectTobitUser";
            this.m_GroupSelectTobitUser.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.m_GroupSelectTobitUser.Style.BackColorGradientAngle = 90;
            this.m_GroupSelectTobitUser.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.m_GroupSelectTobitUser.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupSelectTobitUser.Style.BorderBottomWidth = 1;
            this.m_GroupSelectTobitUser.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_GroupSelectTobitUser.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupSelectTobitUser.Style.BorderLeftWidth = 1;
            this.m_GroupSelectTobitUser.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupSelectTobitUser.Style.BorderRightWidth = 1;
            this.m_GroupSelectTobitUser.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupSelectTobitUser.Style.BorderTopWidth = 1;
            this.m_GroupSelectTobitUser.Style.CornerDiameter = 4;
            this.m_GroupSelectTobitUser.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_GroupSelectTobitUser.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.m_GroupSelectTobitUser.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.m_GroupSelectTobitUser.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // m_ComboSecondTobitUser
            // 
            this.m_ComboSecondTobitUser.DisplayMember = "Text";
            this.m_ComboSecondTobitUser.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_ComboSecondTobitUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSecondTobitUser.FormattingEnabled = true;
            resources.ApplyResources(this.m_ComboSecondTobitUser, "m_ComboSecondTobitUser");
            this.m_ComboSecondTobitUser.Name = "m_ComboSecondTobitUser";
            this.m_ComboSecondTobitUser.SelectedIndexChanged += new System.EventHandler(this.m_ComboSecondTobitUser_SelectedIndexChanged);
            // 
            // m_ComboFirstTobitUser
            // 
            this.m_ComboFirstTobitUser.DisplayMember = "Text";
            this.m_ComboFirstTobitUser.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_ComboFirstTobitUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboFirstTobitUser.FormattingEnabled = true;
            resources.ApplyResources(this.m_ComboFirstTobitUser, "m_ComboFirstTobitUser");
            this.m_ComboFirstTobitUser.Name = "m_ComboFirstTobitUser";
            this.m_ComboFirstTobitUser.SelectedIndexChanged += new System.EventHandler(this.m_ComboFirstTobitUser_SelectedIndexChanged);
            // 
            // Form_RequestLicense
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_Btn_Cancel;
            this.Controls.Add(this.m_GroupSelectTobitUser);
            this.Controls.Add(this.m_GroupBox_Description);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.m_CbPublicReference);
            this.Controls.Add(this.m_Btn_Cancel);
            this.Controls.Add(this.m_Btn_Save_Request);
            this.Controls.Add(this.m_MailRequest_Tobit);
            this.Controls.Add(this.m_MailRequest_Outlook);
            this.Controls.Add(this.m_CbTobit66Spezial);
            this.Controls.Add(this.m_Check_DifferentInvoiceRecipient);
            this.Controls.Add(this.m_Check_Pdf);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_RequestLicense";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_RequestLicense_Load);
            this.groupPanel1.ResumeLayout(false);
            this.m_GroupBox_Description.ResumeLayout(false);
            this.m_GroupSelectTobitUser.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX label1;
        private System.Windows.Forms.SaveFileDialog m_SaveFileDialog_Settings;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Radio_SingleServer;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Radio_SingleUser;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Radio_SingleServerPro;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Radio_SingleUserSync;
        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.LabelX label3;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Pdf;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_DifferentInvoiceRecipient;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_CbTobit66Spezial;
        private DevComponents.DotNetBar.ButtonX m_MailRequest_Outlook;
        private DevComponents.DotNetBar.ButtonX m_MailRequest_Tobit;
        private DevComponents.DotNetBar.ButtonX m_Btn_Save_Request;
        private DevComponents.DotNetBar.ButtonX m_Btn_Cancel;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_CbPublicReference;
        private System.ComponentModel.Container components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel m_GroupBox_Description;
        private DevComponents.DotNetBar.LabelX m_Lbl_Description;
        private DevComponents.DotNetBar.Controls.GroupPanel m_GroupSelectTobitUser;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_RadioDoubleUser;
        private DevComponents.DotNetBar.Controls.ComboBoxEx m_ComboFirstTobitUser;
        private DevComponents.DotNetBar.Controls.ComboBoxEx m_ComboSecondTobitUser;
    }
}
