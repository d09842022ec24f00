namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.SelectGroupwareFolder
{
    /// <summary>
    /// Die in dieser Form verwendeten Ressourcen
    /// </summary>
    partial class FormInternal
    {
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInternal));
            this.m_BtnOk = new DevComponents.DotNetBar.ButtonX();
            this.m_BtnCancel = new DevComponents.DotNetBar.ButtonX();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_BtnInventorySubFolder = new DevComponents.DotNetBar.ButtonX();
            this.m_TbSelectedFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.m_TbSubFolderCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.m_TbItemCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_PanelTv = new System.Windows.Forms.Panel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.m_SuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.m_BtnNewFolder = new DevComponents.DotNetBar.ButtonX();
            this.m_BtnNewPstStore = new DevComponents.DotNetBar.ButtonX();
            this.m_BtnOpenExchangeMailbox = new DevComponents.DotNetBar.ButtonX();
            this.m_LblTitleTextTobit = new DevComponents.DotNetBar.LabelX();
            this.m_LblTitleTextMapi = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnOk, "m_BtnOk");
            this.m_BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnCancel, "m_BtnCancel");
            this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_ImageList
            // 
            this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImageList.Images.SetKeyName(0, "FolderWithDoc.png");
            // 
            // m_BtnInventorySubFolder
            // 
            this.m_BtnInventorySubFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnInventorySubFolder, "m_BtnInventorySubFolder");
            this.m_BtnInventorySubFolder.Name = "m_BtnInventorySubFolder";
            this.m_BtnInventorySubFolder.Click += new System.EventHandler(this.m_BtnInventorySubFolder_Click);
            // 
            // m_TbSelectedFolder
            // 
            resources.ApplyResources(this.m_TbSelectedFolder, "m_TbSelectedFolder");
            this.m_TbSelectedFolder.BackColor = System.Drawing.Color.White;
            this.m_TbSelectedFolder.Border.Class = "TextBoxBorder";
            this.m_TbSelectedFolder.Name = "m_TbSelectedFolder";
            this.m_TbSelectedFolder.ReadOnly = true;
            this.m_TbSelectedFolder.TabStop = false;
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // m_TbSubFolderCount
            // 
            this.m_TbSubFolderCount.BackColor = System.Drawing.Color.White;
            this.m_TbSubFolderCount.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.m_TbSubFolderCount, "m_TbSubFolderCount");
            this.m_TbSubFolderCount.Name = "m_TbSubFolderCount";
            this.m_TbSubFolderCount.ReadOnly = true;
            this.m_TbSubFolderCount.TabStop = false;
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // m_TbItemCount
            // 
            resources.ApplyResources(this.m_TbItemCount, "m_TbItemCount");
            this.m_TbItemCount.BackColor = System.Drawing.Color.White;
            this.m_TbItemCount.Border.Class = "TextBoxBorder";
            this.m_TbItemCount.Name = "m_TbItemCount";
            this.m_TbItemCount.ReadOnly = true;
            this.m_TbItemCount.TabStop = false;
            // 
            // m_PanelTv
            // 
            resources.ApplyResources(this.m_PanelTv, "m_PanelTv");
            this.m_PanelTv.Name = "m_PanelTv";
            this.m_SuperTooltip.SetSuperTooltip(this.m_PanelTv, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("m_PanelTv.SuperTooltip"), resources.GetString("m_PanelTv.SuperTooltip1"), resources.GetString("m_PanelTv.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("m_PanelTv.SuperTooltip3")))));
            // 
            // labelX4
            // 
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            this.labelX4.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // m_SuperTooltip
            // 
            this.m_SuperTooltip.LicenseKey = "<LICENSE-KEY>";
            // 
            // m_BtnNewFolder
            // 
            this.m_BtnNewFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnNewFolder, "m_BtnNewFolder");
            this.m_BtnNewFolder.Name = "m_BtnNewFolder";
            this.m_BtnNewFolder.Click += new System.EventHandler(this.m_BtnNewFolder_Click);
            // 
            // m_BtnNewPstStore
            // 
            this.m_BtnNewPstStore.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnNewPstStore, "m_BtnNewPstStore");
            this.m_BtnNewPstStore.Name = "m_BtnNewPstStore";
            this.m_BtnNewPstStore.Click += new System.EventHandler(this.m_BtnNewPstStore_Click);
            // 
            // m_BtnOpenExchangeMailbox
            // 
            this.m_BtnOpenExchangeMailbox.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnOpenExchangeMailbox, "m_BtnOpenExchangeMailbox");
            this.m_BtnOpenExchangeMailbox.Name = "m_BtnOpenExchangeMailbox";
            this.m_BtnOpenExchangeMailbox.Click += new System.EventHandler(this.m_BtnOpenExchangeMailbox_Click);
            // 
            // m_LblTitleTextTobit
            // 
            resources.ApplyResources(this.m_LblTitleTextTobit, "m_LblTitleTextTobit");
            this.m_LblTitleTextTobit.Name = "m_LblTitleTextTobit";
            // 
            // m_LblTitleTextMapi
            // 
            resources.ApplyResources(this.m_LblTitleTextMapi, "m_LblTitleTextMapi");
            this.m_LblTitleTextMapi.Name = "m_LblTitleTextMapi";
            // 
            // FormInternal
            // 
            this.AcceptButton = this.m_BtnOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_BtnCancel;
            this.Controls.Add(this.m_LblTitleTextMapi);
            this.Controls.Add(this.m_LblTitleTextTobit);
            this.Controls.Add(this.m_BtnOpenExchangeMailbox);
            this.Controls.Add(this.m_BtnNewPstStore);
            this.Controls.Add(this.m_BtnNewFolder);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.m_PanelTv);
            this.Controls.Add(this.m_TbItemCount);
            this.Controls.Add(this.m_TbSubFolderCount);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.m_TbSelectedFolder);
            this.Controls.Add(this.m_BtnInventorySubFolder);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOk);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInternal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_SelectTobitFolder_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormInternal_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX m_BtnOk;
        private DevComponents.DotNetBar.ButtonX m_BtnCancel;
        private System.Windows.Forms.ImageList m_ImageList;
        private DevComponents.DotNetBar.ButtonX m_BtnInventorySubFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX m_TbSelectedFolder;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX m_TbSubFolderCount;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX m_TbItemCount;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelTv;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.SuperTooltip m_SuperTooltip;
        private DevComponents.DotNetBar.ButtonX m_BtnNewFolder;
        private DevComponents.DotNetBar.ButtonX m_BtnNewPstStore;
        private DevComponents.DotNetBar.ButtonX m_BtnOpenExchangeMailbox;
        private DevComponents.DotNetBar.LabelX m_LblTitleTextTobit;
        private DevComponents.DotNetBar.LabelX m_LblTitleTextMapi;
    }
}
