namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardAutoAssignment {
	partial class EditMappingFormInternal {

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMappingFormInternal));
			this.m_RadioEmpty = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelX14 = new DevComponents.DotNetBar.LabelX();
			this.m_TbEditMappingAdUserDN = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX13 = new DevComponents.DotNetBar.LabelX();
			this.m_TbEditMappingAdUserSmtpAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX12 = new DevComponents.DotNetBar.LabelX();
			this.m_TbEditMappingAdUserFirstname = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.m_BtnSelectAdAccount = new DevComponents.DotNetBar.ButtonX();
			this.m_BtnEditPstFileName = new DevComponents.DotNetBar.ButtonX();
			this.m_TbEditMappingAdUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.m_RadioExchange = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelX11 = new DevComponents.DotNetBar.LabelX();
			this.m_TbEditMappingPstFilePath = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.m_RadioPst = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.m_GroupPst = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.m_GroupExchange = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.m_TbEditMappingAdUserNTAccount = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.m_TbSelectedTobitAccount = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.m_BtnOk = new DevComponents.DotNetBar.ButtonX();
			this.m_BtnCancel = new DevComponents.DotNetBar.ButtonX();
			this.m_SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.m_GroupPst.SuspendLayout();
			this.m_GroupExchange.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_RadioEmpty
			// 
			this.m_RadioEmpty.AccessibleDescription = null;
			this.m_RadioEmpty.AccessibleName = null;
			resources.ApplyResources(this.m_RadioEmpty, "m_RadioEmpty");
			this.m_RadioEmpty.BackColor = System.Drawing.Color.Transparent;
			this.m_RadioEmpty.BackgroundImage = null;
			this.m_RadioEmpty.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.m_RadioEmpty.CommandParameter = null;
			this.m_RadioEmpty.Font = null;
			this.m_RadioEmpty.Name = "m_RadioEmpty";
			this.m_RadioEmpty.CheckedChanged += new System.EventHandler(this.m_RadioEmpty_CheckedChanged);
			// 
			// labelX14
			// 
			this.labelX14.AccessibleDescription = null;
			this.labelX14.AccessibleName = null;
			resources.ApplyResources(this.labelX14, "labelX14");
			this.labelX14.BackColor = System.Drawing.Color.Transparent;
			this.labelX14.BackgroundImage = null;
			this.labelX14.CommandParameter = null;
			this.labelX14.Font = null;
			this.labelX14.Name = "labelX14";
			// 
			// m_TbEditMappingAdUserDN
			// 
			this.m_TbEditMappingAdUserDN.AccessibleDescription = null;
			this.m_TbEditMappingAdUserDN.AccessibleName = null;
			resources.ApplyResources(this.m_TbEditMappingAdUserDN, "m_TbEditMappingAdUserDN");
			this.m_TbEditMappingAdUserDN.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbEditMappingAdUserDN.BackgroundImage = null;
			this.m_TbEditMappingAdUserDN.Border.Class = "TextBoxBorder";
			this.m_TbEditMappingAdUserDN.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserDN.ButtonCustom.DisplayPosition")));
			this.m_TbEditMappingAdUserDN.ButtonCustom.Image = null;
			this.m_TbEditMappingAdUserDN.ButtonCustom.Text = resources.GetString("m_TbEditMappingAdUserDN.ButtonCustom.Text");
			this.m_TbEditMappingAdUserDN.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserDN.ButtonCustom2.DisplayPosition")));
			this.m_TbEditMappingAdUserDN.ButtonCustom2.Image = null;
			this.m_TbEditMappingAdUserDN.ButtonCustom2.Text = resources.GetString("m_TbEditMappingAdUserDN.ButtonCustom2.Text");
			this.m_TbEditMappingAdUserDN.Font = null;
			this.m_TbEditMappingAdUserDN.Name = "m_TbEditMappingAdUserDN";
			this.m_TbEditMappingAdUserDN.ReadOnly = true;
			// 
			// labelX13
			// 
			this.labelX13.AccessibleDescription = null;
			this.labelX13.AccessibleName = null;
			resources.ApplyResources(this.labelX13, "labelX13");
			this.labelX13.BackColor = System.Drawing.Color.Transparent;
			this.labelX13.BackgroundImage = null;
			this.labelX13.CommandParameter = null;
			this.labelX13.Font = null;
			this.labelX13.Name = "labelX13";
			// 
			// m_TbEditMappingAdUserSmtpAddress
			// 
			this.m_TbEditMappingAdUserSmtpAddress.AccessibleDescription = null;
			this.m_TbEditMappingAdUserSmtpAddress.AccessibleName = null;
			resources.ApplyResources(this.m_TbEditMappingAdUserSmtpAddress, "m_TbEditMappingAdUserSmtpAddress");
			this.m_TbEditMappingAdUserSmtpAddress.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbEditMappingAdUserSmtpAddress.BackgroundImage = null;
			this.m_TbEditMappingAdUserSmtpAddress.Border.Class = "TextBoxBorder";
			this.m_TbEditMappingAdUserSmtpAddress.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserSmtpAddress.ButtonCustom.DisplayPosition")));
			this.m_TbEditMappingAdUserSmtpAddress.ButtonCustom.Image = null;
			this.m_TbEditMappingAdUserSmtpAddress.ButtonCustom.Text = resources.GetString("m_TbEditMappingAdUserSmtpAddress.ButtonCustom.Text");
			this.m_TbEditMappingAdUserSmtpAddress.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserSmtpAddress.ButtonCustom2.DisplayPosition")));
			this.m_TbEditMappingAdUserSmtpAddress.ButtonCustom2.Image = null;
			this.m_TbEditMappingAdUserSmtpAddress.ButtonCustom2.Text = resources.GetString("m_TbEditMappingAdUserSmtpAddress.ButtonCustom2.Text");
			this.m_TbEditMappingAdUserSmtpAddress.Font = null;
			this.m_TbEditMappingAdUserSmtpAddress.Name = "m_TbEditMappingAdUserSmtpAddress";
			this.m_TbEditMappingAdUserSmtpAddress.ReadOnly = true;
			// 
			// labelX12
			// 
			this.labelX12.AccessibleDescription = null;
			this.labelX12.AccessibleName = null;
			resources.ApplyResources(this.labelX12, "labelX12");
			this.labelX12.BackColor = System.Drawing.Color.Transparent;
			this.labelX12.BackgroundImage = null;
			this.labelX12.CommandParameter = null;
			this.labelX12.Font = null;
			this.labelX12.Name = "labelX12";
			// 
			// m_TbEditMappingAdUserFirstname
			// 
			this.m_TbEditMappingAdUserFirstname.AccessibleDescription = null;
			this.m_TbEditMappingAdUserFirstname.AccessibleName = null;
			resources.ApplyResources(this.m_TbEditMappingAdUserFirstname, "m_TbEditMappingAdUserFirstname");
			this.m_TbEditMappingAdUserFirstname.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbEditMappingAdUserFirstname.BackgroundImage = null;
			this.m_TbEditMappingAdUserFirstname.Border.Class = "TextBoxBorder";
			this.m_TbEditMappingAdUserFirstname.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserFirstname.ButtonCustom.DisplayPosition")));
			this.m_TbEditMappingAdUserFirstname.ButtonCustom.Image = null;
			this.m_TbEditMappingAdUserFirstname.ButtonCustom.Text = resources.GetString("m_TbEditMappingAdUserFirstname.ButtonCustom.Text");
			this.m_TbEditMappingAdUserFirstname.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserFirstname.ButtonCustom2.DisplayPosition")));
			this.m_TbEditMappingAdUserFirstname.ButtonCustom2.Image = null;
			this.m_TbEditMappingAdUserFirstname.ButtonCustom2.Text = resources.GetString("m_TbEditMappingAdUserFirstname.ButtonCustom2.Text");
			this.m_TbEditMappingAdUserFirstname.Font = null;
			this.m_TbEditMappingAdUserFirstname.Name = "m_TbEditMappingAdUserFirstname";
			this.m_TbEditMappingAdUserFirstname.ReadOnly = true;
			// 
			// labelX10
			// 
			this.labelX10.AccessibleDescription = null;
			this.labelX10.AccessibleName = null;
			resources.ApplyResources(this.labelX10, "labelX10");
			this.labelX10.BackColor = System.Drawing.Color.Transparent;
			this.labelX10.BackgroundImage = null;
			this.labelX10.CommandParameter = null;
			this.labelX10.Font = null;
			this.labelX10.Name = "labelX10";
			// 
			// m_BtnSelectAdAccount
			// 
			this.m_BtnSelectAdAccount.AccessibleDescription = null;
			this.m_BtnSelectAdAccount.AccessibleName = null;
			this.m_BtnSelectAdAccount.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnSelectAdAccount, "m_BtnSelectAdAccount");
			this.m_BtnSelectAdAccount.CommandParameter = null;
			this.m_BtnSelectAdAccount.Font = null;
			this.m_BtnSelectAdAccount.Name = "m_BtnSelectAdAccount";
			this.m_BtnSelectAdAccount.Click += new System.EventHandler(this.m_BtnSelectAdAccount_Click);
			// 
			// m_BtnEditPstFileName
			// 
			this.m_BtnEditPstFileName.AccessibleDescription = null;
			this.m_BtnEditPstFileName.AccessibleName = null;
			this.m_BtnEditPstFileName.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnEditPstFileName, "m_BtnEditPstFileName");
			this.m_BtnEditPstFileName.CommandParameter = null;
			this.m_BtnEditPstFileName.Font = null;
			this.m_BtnEditPstFileName.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnEditPstFileName.Image")));
			this.m_BtnEditPstFileName.Name = "m_BtnEditPstFileName";
			this.m_BtnEditPstFileName.Click += new System.EventHandler(this.m_BtnEditPstFileName_Click);
			// 
			// m_TbEditMappingAdUserName
			// 
			this.m_TbEditMappingAdUserName.AccessibleDescription = null;
			this.m_TbEditMappingAdUserName.AccessibleName = null;
			resources.ApplyResources(this.m_TbEditMappingAdUserName, "m_TbEditMappingAdUserName");
			this.m_TbEditMappingAdUserName.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbEditMappingAdUserName.BackgroundImage = null;
			this.m_TbEditMappingAdUserName.Border.Class = "TextBoxBorder";
			this.m_TbEditMappingAdUserName.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserName.ButtonCustom.DisplayPosition")));
			this.m_TbEditMappingAdUserName.ButtonCustom.Image = null;
			this.m_TbEditMappingAdUserName.ButtonCustom.Text = resources.GetString("m_TbEditMappingAdUserName.ButtonCustom.Text");
			this.m_TbEditMappingAdUserName.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserName.ButtonCustom2.DisplayPosition")));
			this.m_TbEditMappingAdUserName.ButtonCustom2.Image = null;
			this.m_TbEditMappingAdUserName.ButtonCustom2.Text = resources.GetString("m_TbEditMappingAdUserName.ButtonCustom2.Text");
			this.m_TbEditMappingAdUserName.Font = null;
			this.m_TbEditMappingAdUserName.Name = "m_TbEditMappingAdUserName";
			this.m_TbEditMappingAdUserName.ReadOnly = true;
			// 
			// m_RadioExchange
			// 
			this.m_RadioExchange.AccessibleDescription = null;
			this.m_RadioExchange.AccessibleName = null;
			resources.ApplyResources(this.m_RadioExchange, "m_RadioExchange");
			this.m_RadioExchange.BackColor = System.Drawing.Color.Transparent;
			this.m_RadioExchange.BackgroundImage = null;
			this.m_RadioExchange.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.m_RadioExchange.CommandParameter = null;
			this.m_RadioExchange.Font = null;
			this.m_RadioExchange.Name = "m_RadioExchange";
			this.m_RadioExchange.CheckedChanged += new System.EventHandler(this.m_RadioExchange_CheckedChanged);
			// 
			// labelX11
			// 
			this.labelX11.AccessibleDescription = null;
			this.labelX11.AccessibleName = null;
			resources.ApplyResources(this.labelX11, "labelX11");
			this.labelX11.BackColor = System.Drawing.Color.Transparent;
			this.labelX11.BackgroundImage = null;
			this.labelX11.CommandParameter = null;
			this.labelX11.Font = null;
			this.labelX11.Name = "labelX11";
			// 
			// m_TbEditMappingPstFilePath
			// 
			this.m_TbEditMappingPstFilePath.AccessibleDescription = null;
			this.m_TbEditMappingPstFilePath.AccessibleName = null;
			resources.ApplyResources(this.m_TbEditMappingPstFilePath, "m_TbEditMappingPstFilePath");
			this.m_TbEditMappingPstFilePath.BackgroundImage = null;
			this.m_TbEditMappingPstFilePath.Border.Class = "TextBoxBorder";
			this.m_TbEditMappingPstFilePath.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingPstFilePath.ButtonCustom.DisplayPosition")));
			this.m_TbEditMappingPstFilePath.ButtonCustom.Image = null;
			this.m_TbEditMappingPstFilePath.ButtonCustom.Text = resources.GetString("m_TbEditMappingPstFilePath.ButtonCustom.Text");
			this.m_TbEditMappingPstFilePath.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingPstFilePath.ButtonCustom2.DisplayPosition")));
			this.m_TbEditMappingPstFilePath.ButtonCustom2.Image = null;
			this.m_TbEditMappingPstFilePath.ButtonCustom2.Text = resources.GetString("m_TbEditMappingPstFilePath.ButtonCustom2.Text");
			this.m_TbEditMappingPstFilePath.Font = null;
			this.m_TbEditMappingPstFilePath.Name = "m_TbEditMappingPstFilePath";
			// 
			// m_RadioPst
			// 
			this.m_RadioPst.AccessibleDescription = null;
			this.m_RadioPst.AccessibleName = null;
			resources.ApplyResources(this.m_RadioPst, "m_RadioPst");
			this.m_RadioPst.BackColor = System.Drawing.Color.Transparent;
			this.m_RadioPst.BackgroundImage = null;
			this.m_RadioPst.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.m_RadioPst.CommandParameter = null;
			this.m_RadioPst.Font = null;
			this.m_RadioPst.Name = "m_RadioPst";
			this.m_RadioPst.CheckedChanged += new System.EventHandler(this.m_RadioPst_CheckedChanged);
			// 
			// m_GroupPst
			// 
			this.m_GroupPst.AccessibleDescription = null;
			this.m_GroupPst.AccessibleName = null;
			resources.ApplyResources(this.m_GroupPst, "m_GroupPst");
			this.m_GroupPst.CanvasColor = System.Drawing.SystemColors.Control;
			this.m_GroupPst.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.m_GroupPst.Controls.Add(this.m_TbEditMappingPstFilePath);
			this.m_GroupPst.Controls.Add(this.labelX11);
			this.m_GroupPst.Controls.Add(this.m_BtnEditPstFileName);
			this.m_GroupPst.DrawTitleBox = false;
			this.m_GroupPst.Font = null;
			this.m_GroupPst.Name = "m_GroupPst";
			this.m_GroupPst.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.m_GroupPst.Style.BackColorGradientAngle = 90;
			this.m_GroupPst.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.m_GroupPst.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupPst.Style.BorderBottomWidth = 1;
			this.m_GroupPst.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.m_GroupPst.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupPst.Style.BorderLeftWidth = 1;
			this.m_GroupPst.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupPst.Style.BorderRightWidth = 1;
			this.m_GroupPst.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupPst.Style.BorderTopWidth = 1;
			this.m_GroupPst.Style.CornerDiameter = 4;
			this.m_GroupPst.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.m_GroupPst.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.m_GroupPst.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.m_GroupPst.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// m_GroupExchange
			// 
			this.m_GroupExchange.AccessibleDescription = null;
			this.m_GroupExchange.AccessibleName = null;
			resources.ApplyResources(this.m_GroupExchange, "m_GroupExchange");
			this.m_GroupExchange.CanvasColor = System.Drawing.SystemColors.Control;
			this.m_GroupExchange.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.m_GroupExchange.Controls.Add(this.labelX3);
			this.m_GroupExchange.Controls.Add(this.m_TbEditMappingAdUserNTAccount);
			this.m_GroupExchange.Controls.Add(this.m_TbEditMappingAdUserName);
			this.m_GroupExchange.Controls.Add(this.m_BtnSelectAdAccount);
			this.m_GroupExchange.Controls.Add(this.labelX10);
			this.m_GroupExchange.Controls.Add(this.m_TbEditMappingAdUserFirstname);
			this.m_GroupExchange.Controls.Add(this.labelX14);
			this.m_GroupExchange.Controls.Add(this.labelX12);
			this.m_GroupExchange.Controls.Add(this.m_TbEditMappingAdUserDN);
			this.m_GroupExchange.Controls.Add(this.m_TbEditMappingAdUserSmtpAddress);
			this.m_GroupExchange.Controls.Add(this.labelX13);
			this.m_GroupExchange.DrawTitleBox = false;
			this.m_GroupExchange.Font = null;
			this.m_GroupExchange.Name = "m_GroupExchange";
			this.m_GroupExchange.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.m_GroupExchange.Style.BackColorGradientAngle = 90;
			this.m_GroupExchange.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.m_GroupExchange.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupExchange.Style.BorderBottomWidth = 1;
			this.m_GroupExchange.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.m_GroupExchange.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupExchange.Style.BorderLeftWidth = 1;
			this.m_GroupExchange.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupExchange.Style.BorderRightWidth = 1;
			this.m_GroupExchange.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_GroupExchange.Style.BorderTopWidth = 1;
			this.m_GroupExchange.Style.CornerDiameter = 4;
			this.m_GroupExchange.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.m_GroupExchange.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.m_GroupExchange.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.m_GroupExchange.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// labelX3
			// 
			this.labelX3.AccessibleDescription = null;
			this.labelX3.AccessibleName = null;
			resources.ApplyResources(this.labelX3, "labelX3");
			this.labelX3.BackColor = System.Drawing.Color.Transparent;
			this.labelX3.BackgroundImage = null;
			this.labelX3.CommandParameter = null;
			this.labelX3.Font = null;
			this.labelX3.Name = "labelX3";
			// 
			// m_TbEditMappingAdUserNTAccount
			// 
			this.m_TbEditMappingAdUserNTAccount.AccessibleDescription = null;
			this.m_TbEditMappingAdUserNTAccount.AccessibleName = null;
			resources.ApplyResources(this.m_TbEditMappingAdUserNTAccount, "m_TbEditMappingAdUserNTAccount");
			this.m_TbEditMappingAdUserNTAccount.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbEditMappingAdUserNTAccount.BackgroundImage = null;
			this.m_TbEditMappingAdUserNTAccount.Border.Class = "TextBoxBorder";
			this.m_TbEditMappingAdUserNTAccount.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserNTAccount.ButtonCustom.DisplayPosition")));
			this.m_TbEditMappingAdUserNTAccount.ButtonCustom.Image = null;
			this.m_TbEditMappingAdUserNTAccount.ButtonCustom.Text = resources.GetString("m_TbEditMappingAdUserNTAccount.ButtonCustom.Text");
			this.m_TbEditMappingAdUserNTAccount.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_TbEditMappingAdUserNTAccount.ButtonCustom2.DisplayPosition")));
			this.m_TbEditMappingAdUserNTAccount.ButtonCustom2.Image = null;
			this.m_TbEditMappingAdUserNTAccount.ButtonCustom2.Text = resources.GetString("m_TbEditMappingAdUserNTAccount.ButtonCustom2.Text");
			this.m_TbEditMappingAdUserNTAccount.Font = null;
			this.m_TbEditMappingAdUserNTAccount.Name = "m_TbEditMappingAdUserNTAccount";
			this.m_TbEditMappingAdUserNTAccount.ReadOnly = true;
			// 
			// labelX1
			// 
			this.labelX1.AccessibleDescription = null;
			this.labelX1.AccessibleName = null;
			resources.ApplyResources(this.labelX1, "labelX1");
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.BackgroundImage = null;
			this.labelX1.CommandParameter = null;
			this.labelX1.Font = null;
			this.labelX1.Name = "labelX1";
			this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Far;
			this.labelX1.WordWrap = true;
			// 
			// m_TbSelectedTobitAccount
			// 
			this.m_TbSelectedTobitAccount.AccessibleDescription = null;
			this.m_TbSelectedTobitAccount.AccessibleName = null;
			resources.ApplyResources(this.m_TbSelectedTobitAccount, "m_TbSelectedTobitAccount");
			this.m_TbSelectedTobitAccount.BackColor = System.Drawing.SystemColors.Window;
			this.m_TbSelectedTobitAccount.BackgroundImage = null;
			this.m_TbSelectedTobitAccount.Border.Class = "TextBoxBorder";
			this.m_TbSelectedTobitAccount.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_TbSelectedTobitAccount.ButtonCustom.DisplayPosition")));
			this.m_TbSelectedTobitAccount.ButtonCustom.Image = null;
			this.m_TbSelectedTobitAccount.ButtonCustom.Text = resources.GetString("m_TbSelectedTobitAccount.ButtonCustom.Text");
			this.m_TbSelectedTobitAccount.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_TbSelectedTobitAccount.ButtonCustom2.DisplayPosition")));
			this.m_TbSelectedTobitAccount.ButtonCustom2.Image = null;
			this.m_TbSelectedTobitAccount.ButtonCustom2.Text = resources.GetString("m_TbSelectedTobitAccount.ButtonCustom2.Text");
			this.m_TbSelectedTobitAccount.Font = null;
			this.m_TbSelectedTobitAccount.Name = "m_TbSelectedTobitAccount";
			this.m_TbSelectedTobitAccount.ReadOnly = true;
			// 
			// labelX2
			// 
			this.labelX2.AccessibleDescription = null;
			this.labelX2.AccessibleName = null;
			resources.ApplyResources(this.labelX2, "labelX2");
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.BackgroundImage = null;
			this.labelX2.CommandParameter = null;
			this.labelX2.Font = null;
			this.labelX2.Name = "labelX2";
			// 
			// m_BtnOk
			// 
			this.m_BtnOk.AccessibleDescription = null;
			this.m_BtnOk.AccessibleName = null;
			this.m_BtnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnOk, "m_BtnOk");
			this.m_BtnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.m_BtnOk.CommandParameter = null;
			this.m_BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_BtnOk.Font = null;
			this.m_BtnOk.Name = "m_BtnOk";
			// 
			// m_BtnCancel
			// 
			this.m_BtnCancel.AccessibleDescription = null;
			this.m_BtnCancel.AccessibleName = null;
			this.m_BtnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.m_BtnCancel, "m_BtnCancel");
			this.m_BtnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.m_BtnCancel.CommandParameter = null;
			this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_BtnCancel.Font = null;
			this.m_BtnCancel.Name = "m_BtnCancel";
			// 
			// m_SaveFileDialog
			// 
			resources.ApplyResources(this.m_SaveFileDialog, "m_SaveFileDialog");
			// 
			// EditMappingFormInternal
			// 
			this.AcceptButton = this.m_BtnOk;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.m_BtnCancel;
			this.Controls.Add(this.m_BtnCancel);
			this.Controls.Add(this.m_BtnOk);
			this.Controls.Add(this.m_TbSelectedTobitAccount);
			this.Controls.Add(this.labelX2);
			this.Controls.Add(this.labelX1);
			this.Controls.Add(this.m_RadioExchange);
			this.Controls.Add(this.m_RadioEmpty);
			this.Controls.Add(this.m_RadioPst);
			this.Controls.Add(this.m_GroupExchange);
			this.Controls.Add(this.m_GroupPst);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditMappingFormInternal";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoAssignmentWizardEditMappingFormInternal_FormClosing);
			this.m_GroupPst.ResumeLayout(false);
			this.m_GroupExchange.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion


		#region Variablen

			private System.ComponentModel.IContainer components;
			private DevComponents.DotNetBar.Controls.CheckBoxX m_RadioEmpty;
			private DevComponents.DotNetBar.LabelX labelX14;
			private DevComponents.DotNetBar.Controls.TextBoxX m_TbEditMappingAdUserDN;
			private DevComponents.DotNetBar.LabelX labelX13;
			private DevComponents.DotNetBar.Controls.TextBoxX m_TbEditMappingAdUserSmtpAddress;
			private DevComponents.DotNetBar.LabelX labelX12;
			private DevComponents.DotNetBar.Controls.TextBoxX m_TbEditMappingAdUserFirstname;
			private DevComponents.DotNetBar.LabelX labelX10;
			private DevComponents.DotNetBar.ButtonX m_BtnSelectAdAccount;
			private DevComponents.DotNetBar.ButtonX m_BtnEditPstFileName;
			private DevComponents.DotNetBar.Controls.TextBoxX m_TbEditMappingAdUserName;
			private DevComponents.DotNetBar.Controls.CheckBoxX m_RadioExchange;
			private DevComponents.DotNetBar.LabelX labelX11;
			private DevComponents.DotNetBar.Controls.TextBoxX m_TbEditMappingPstFilePath;
			private DevComponents.DotNetBar.Controls.CheckBoxX m_RadioPst;
			private DevComponents.DotNetBar.Controls.GroupPanel m_GroupPst;
			private DevComponents.DotNetBar.Controls.GroupPanel m_GroupExchange;
			private DevComponents.DotNetBar.LabelX labelX1;
			private DevComponents.DotNetBar.Controls.TextBoxX m_TbSelectedTobitAccount;
			private DevComponents.DotNetBar.LabelX labelX2;
			private DevComponents.DotNetBar.ButtonX m_BtnOk;
			private DevComponents.DotNetBar.ButtonX m_BtnCancel;
			private DevComponents.DotNetBar.LabelX labelX3;
			private DevComponents.DotNetBar.Controls.TextBoxX m_TbEditMappingAdUserNTAccount;
			private System.Windows.Forms.SaveFileDialog m_SaveFileDialog;

		#endregion

	}
}
