namespace Pelranix.Applications.Tobit2Exchange.Forms
{
    partial class StartProblemsSummaryForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartProblemsSummaryForm));
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_BtnOk = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.m_PanelItems = new DevComponents.DotNetBar.PanelEx();
            this.SuspendLayout();
            // 
            // m_ImageList
            // 
            this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImageList.Images.SetKeyName(0, "CheckMark.png");
            this.m_ImageList.Images.SetKeyName(1, "NoAccess.png");
            this.m_ImageList.Images.SetKeyName(2, "Remember.png");
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.AccessibleDescription = null;
            this.m_BtnOk.AccessibleName = null;
            this.m_BtnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnOk, "m_BtnOk");
            this.m_BtnOk.CommandParameter = null;
            this.m_BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_BtnOk.Font = null;
            this.m_BtnOk.Name = "m_BtnOk";
            // 
            // labelX1
            // 
            this.labelX1.AccessibleDescription = null;
            this.labelX1.AccessibleName = null;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackgroundImage = null;
            this.labelX1.CommandParameter = null;
            this.labelX1.Font = null;
            this.labelX1.Name = "labelX1";
            this.labelX1.WordWrap = true;
            // 
            // m_PanelItems
            // 
            this.m_PanelItems.AccessibleDescription = null;
            this.m_PanelItems.AccessibleName = null;
            resources.ApplyResources(this.m_PanelItems, "m_PanelItems");
            this.m_PanelItems.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_PanelItems.Font = null;
            this.m_PanelItems.Name = "m_PanelItems";
            this.m_PanelItems.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.m_PanelItems.Style.BackColor1.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.m_PanelItems.Style.BackColor2.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.m_PanelItems.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.m_PanelItems.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_PanelItems.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.m_PanelItems.Style.GradientAngle = 90;
            // 
            // StartProblemsSummaryForm
            // 
            this.AcceptButton = this.m_BtnOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.m_BtnOk;
            this.Controls.Add(this.m_PanelItems);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.m_BtnOk);
            this.DoubleBuffered = true;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartProblemsSummaryForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList m_ImageList;
        private DevComponents.DotNetBar.ButtonX m_BtnOk;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.PanelEx m_PanelItems;
    }
}
