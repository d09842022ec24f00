namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit {
    partial class Wizard_05_FolderAutoAssign {
        private System.Windows.Forms.ImageList m_ImageList;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX m_BtnAdd;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX m_TbTobitName;
        private DevComponents.DotNetBar.Controls.TextBoxX m_TbExchangeName;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX m_BtnDelete;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.PanelEx panel2;
        private System.Windows.Forms.Panel m_PanelSheet;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_CbRootOnly;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.GroupPanel m_GroupManageAssignments;
        private DevComponents.DotNetBar.ButtonX m_BtnSetDefaultAssignment;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.ButtonX m_BtnSfaLinkedToSequence;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard_05_FolderAutoAssign));
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_BtnAdd = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.m_TbTobitName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_TbExchangeName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.m_BtnDelete = new DevComponents.DotNetBar.ButtonX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.panel2 = new DevComponents.DotNetBar.PanelEx();
            this.m_PanelSheet = new System.Windows.Forms.Panel();
            this.m_CbRootOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.m_GroupManageAssignments = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.m_BtnSetDefaultAssignment = new DevComponents.DotNetBar.ButtonX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.m_BtnSfaLinkedToSequence = new DevComponents.DotNetBar.ButtonX();
            this.panel2.SuspendLayout();
            this.m_GroupManageAssignments.SuspendLayout();
            this.SuspendLayout();

            // m_ImageList
            this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImageList.Images.SetKeyName(0, "");

            // m_BtnAdd
            this.m_BtnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnAdd, "m_BtnAdd");
            this.m_BtnAdd.Name = "m_BtnAdd";
            this.m_BtnAdd.Click += new System.EventHandler(this.m_BtnAdd_Click);

            // labelX1
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Name = "labelX1";

            // m_TbTobitName
            this.m_TbTobitName.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.m_TbTobitName, "m_TbTobitName");
            this.m_TbTobitName.Name = "m_TbTobitName";

            // m_TbExchangeName
            resources.ApplyResources(this.m_TbExchangeName, "m_TbExchangeName");
            this.m_TbExchangeName.Border.Class = "TextBoxBorder";
            this.m_TbExchangeName.Name = "m_TbExchangeName";

            // labelX2
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Name = "labelX2";

            // m_BtnDelete
            this.m_BtnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnDelete, "m_BtnDelete");
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.Click += new System.EventHandler(this.m_BtnEdit_Click);

            // labelX6
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            this.labelX6.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX6.WordWrap = true;

            // panel2
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.m_PanelSheet);
            this.panel2.Name = "panel2";
            this.panel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panel2.Style.GradientAngle = 90;

            // m_PanelSheet
            resources.ApplyResources(this.m_PanelSheet, "m_PanelSheet");
            this.m_PanelSheet.BackColor = System.Drawing.Color.White;
            this.m_PanelSheet.Name = "m_PanelSheet";

            // m_CbRootOnly
            resources.ApplyResources(this.m_CbRootOnly, "m_CbRootOnly");
            this.m_CbRootOnly.BackColor = System.Drawing.Color.Transparent;
            this.m_CbRootOnly.Name = "m_CbRootOnly";

            // labelX7
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Name = "labelX7";

            // labelX8
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Name = "labelX8";

            // m_GroupManageAssignments
            resources.ApplyResources(this.m_GroupManageAssignments, "m_GroupManageAssignments");
            this.m_GroupManageAssignments.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_GroupManageAssignments.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_GroupManageAssignments.Controls.Add(this.m_TbTobitName);
            this.m_GroupManageAssignments.Controls.Add(this.labelX8);
            this.m_GroupManageAssignments.Controls.Add(this.m_BtnAdd);
            this.m_GroupManageAssignments.Controls.Add(this.labelX7);
            this.m_GroupManageAssignments.Controls.Add(this.labelX1);
            this.m_GroupManageAssignments.Controls.Add(this.m_CbRootOnly);
            this.m_GroupManageAssignments.Controls.Add(this.m_TbExchangeName);
            this.m_GroupManageAssignments.Controls.Add(this.labelX2);
            this.m_GroupManageAssignments.Controls.Add(this.m_BtnDelete);
            this.m_GroupManageAssignments.DrawTitleBox = false;
            this.m_GroupManageAssignments.Name = "m_GroupManageAssignments";
            this.m_GroupManageAssignments.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.m_GroupManageAssignments.Style.BackColorGradientAngle = 90;
            this.m_GroupManageAssignments.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.m_GroupManageAssignments.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupManageAssignments.Style.BorderBottomWidth = 1;
            this.m_GroupManageAssignments.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.m_GroupManageAssignments.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupManageAssignments.Style.BorderLeftWidth = 1;
            this.m_GroupManageAssignments.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupManageAssignments.Style.BorderRightWidth = 1;
            this.m_GroupManageAssignments.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupManageAssignments.Style.BorderTopWidth = 1;
            this.m_GroupManageAssignments.Style.CornerDiameter = 4;
            this.m_GroupManageAssignments.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_GroupManageAssignments.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.m_GroupManageAssignments.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.m_GroupManageAssignments.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;

            // m_BtnSetDefaultAssignment
            this.m_BtnSetDefaultAssignment.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnSetDefaultAssignment, "m_BtnSetDefaultAssignment");
            this.m_BtnSetDefaultAssignment.Name = "m_BtnSetDefaultAssignment";
            this.m_BtnSetDefaultAssignment.Click += new System.EventHandler(this.m_BtnSetDefaultAssignment_Click);

            // labelX9
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            this.labelX9.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX9.WordWrap = true;

            // m_BtnSfaLinkedToSequence
            this.m_BtnSfaLinkedToSequence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_BtnSfaLinkedToSequence.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.m_BtnSfaLinkedToSequence.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSfaLinkedToSequence.Image")));
            resources.ApplyResources(this.m_BtnSfaLinkedToSequence, "m_BtnSfaLinkedToSequence");
            this.m_BtnSfaLinkedToSequence.Name = "m_BtnSfaLinkedToSequence";
            this.m_BtnSfaLinkedToSequence.PressedImage = ((System.Drawing.Image)(resources.GetObject("m_BtnSfaLinkedToSequence.PressedImage")));

            // Wizard_05_FolderAutoAssign
            this.Controls.Add(this.m_BtnSfaLinkedToSequence);
            this.Controls.Add(this.m_BtnSetDefaultAssignment);
            this.Controls.Add(this.m_GroupManageAssignments);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.labelX6);
            resources.ApplyResources(this, "$this");
            this.Name = "Wizard_05_FolderAutoAssign";
            this.panel2.ResumeLayout(false);
            this.m_GroupManageAssignments.ResumeLayout(false);
            this.m_GroupManageAssignments.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
