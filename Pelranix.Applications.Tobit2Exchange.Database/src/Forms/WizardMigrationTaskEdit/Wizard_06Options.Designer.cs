namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit
{
    partial class Wizard_06Options
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard_06Options));
            this.m_Check_Mail = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_GroupTypes = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.m_Check_Video = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_TvProgram = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Tmail = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Sms = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Audio = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Voice = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Link = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Fax = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Contact = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Task = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Calendar = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_Contacts_SalutationBeforeTitle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_GroupGeneral = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.m_Cb_MigrateTrashFolder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_CreateEmptyFolders = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_MigrateSystemArchives = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_GroupSpecial = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.m_CbMigrateAllCalItemsInStandCal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_CbMigrateSentObjectsFolders = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_DtMailFilterEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.m_LbBis = new DevComponents.DotNetBar.LabelX();
            this.m_DtMailFilterStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.m_CbUseMailFilter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_CbContactReplacePlusFromPhoneNumbers = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_TbLimitReceipientsAtEmailsCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.m_CbLimitReceipientsAtEmails = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_IncrementalMigration = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_Check_DeleteTargetFolder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_SuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.m_BtnOptions1LinkedToSequence = new DevComponents.DotNetBar.ButtonX();
            this.m_BtnOptions2LinkedToSequence = new DevComponents.DotNetBar.ButtonX();
            this.m_BtnOptions3LinkedToSequence = new DevComponents.DotNetBar.ButtonX();
            this.m_GroupTypes.SuspendLayout();
            this.m_GroupGeneral.SuspendLayout();
            this.m_GroupSpecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DtMailFilterEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DtMailFilterStart)).BeginInit();
            this.SuspendLayout();
            // 
            // m_Check_Mail
            // 
            resources.ApplyResources(this.m_Check_Mail, "m_Check_Mail");
            this.m_Check_Mail.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Mail.BackgroundStyle.Class = "";
            this.m_Check_Mail.Checked = true;
            this.m_Check_Mail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Mail.CheckValue = "Y";
            this.m_Check_Mail.Name = "m_Check_Mail";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Mail, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Mail.SuperTooltip"))));
            // 
            // m_GroupTypes
            // 
            resources.ApplyResources(this.m_GroupTypes, "m_GroupTypes");
            this.m_GroupTypes.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_GroupTypes.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_GroupTypes.Controls.Add(this.m_Check_Video);
            this.m_GroupTypes.Controls.Add(this.m_Check_TvProgram);
            this.m_GroupTypes.Controls.Add(this.m_Check_Tmail);
            this.m_GroupTypes.Controls.Add(this.m_Check_Sms);
            this.m_GroupTypes.Controls.Add(this.m_Check_Audio);
            this.m_GroupTypes.Controls.Add(this.m_Check_Voice);
            this.m_GroupTypes.Controls.Add(this.m_Check_Link);
            this.m_GroupTypes.Controls.Add(this.m_Check_Fax);
            this.m_GroupTypes.Controls.Add(this.m_Check_Contact);
            this.m_GroupTypes.Controls.Add(this.m_Check_Task);
            this.m_GroupTypes.Controls.Add(this.m_Check_Calendar);
            this.m_GroupTypes.Controls.Add(this.m_Check_Mail);
            this.m_GroupTypes.DrawTitleBox = false;
            this.m_GroupTypes.Name = "m_GroupTypes";
            this.m_GroupTypes.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.m_GroupTypes.Style.BackColorGradientAngle = 90;
            this.m_GroupTypes.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.m_GroupTypes.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupTypes.Style.BorderBottomWidth = 1;
            this.m_GroupTypes.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_GroupTypes.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupTypes.Style.BorderLeftWidth = 1;
            this.m_GroupTypes.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupTypes.Style.BorderRightWidth = 1;
            this.m_GroupTypes.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupTypes.Style.BorderTopWidth = 1;
            this.m_GroupTypes.Style.Class = "";
            this.m_GroupTypes.Style.CornerDiameter = 4;
            this.m_GroupTypes.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_GroupTypes.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.m_GroupTypes.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.m_GroupTypes.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.m_GroupTypes.StyleMouseDown.Class = "";
            this.m_GroupTypes.StyleMouseOver.Class = "";
            this.m_SuperTooltip.SetSuperTooltip(this.m_GroupTypes, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_GroupTypes.SuperTooltip"))));
            // 
            // m_Check_Video
            // 
            resources.ApplyResources(this.m_Check_Video, "m_Check_Video");
            this.m_Check_Video.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Video.BackgroundStyle.Class = "";
            this.m_Check_Video.Checked = true;
            this.m_Check_Video.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Video.CheckValue = "Y";
            this.m_Check_Video.Name = "m_Check_Video";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Video, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Video.SuperTooltip"))));
            // 
            // m_Check_TvProgram
            // 
            resources.ApplyResources(this.m_Check_TvProgram, "m_Check_TvProgram");
            this.m_Check_TvProgram.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_TvProgram.BackgroundStyle.Class = "";
            this.m_Check_TvProgram.Checked = true;
            this.m_Check_TvProgram.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_TvProgram.CheckValue = "Y";
            this.m_Check_TvProgram.Name = "m_Check_TvProgram";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_TvProgram, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_TvProgram.SuperTooltip"))));
            // 
            // m_Check_Tmail
            // 
            resources.ApplyResources(this.m_Check_Tmail, "m_Check_Tmail");
            this.m_Check_Tmail.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Tmail.BackgroundStyle.Class = "";
            this.m_Check_Tmail.Checked = true;
            this.m_Check_Tmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Tmail.CheckValue = "Y";
            this.m_Check_Tmail.Name = "m_Check_Tmail";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Tmail, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Tmail.SuperTooltip"))));
            // 
            // m_Check_Sms
            // 
            resources.ApplyResources(this.m_Check_Sms, "m_Check_Sms");
            this.m_Check_Sms.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Sms.BackgroundStyle.Class = "";
            this.m_Check_Sms.Checked = true;
            this.m_Check_Sms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Sms.CheckValue = "Y";
            this.m_Check_Sms.Name = "m_Check_Sms";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Sms, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Sms.SuperTooltip"))));
            // 
            // m_Check_Audio
            // 
            resources.ApplyResources(this.m_Check_Audio, "m_Check_Audio");
            this.m_Check_Audio.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Audio.BackgroundStyle.Class = "";
            this.m_Check_Audio.Checked = true;
            this.m_Check_Audio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Audio.CheckValue = "Y";
            this.m_Check_Audio.Name = "m_Check_Audio";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Audio, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Audio.SuperTooltip"))));
            // 
            // m_Check_Voice
            // 
            resources.ApplyResources(this.m_Check_Voice, "m_Check_Voice");
            this.m_Check_Voice.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Voice.BackgroundStyle.Class = "";
            this.m_Check_Voice.Checked = true;
            this.m_Check_Voice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Voice.CheckValue = "Y";
            this.m_Check_Voice.Name = "m_Check_Voice";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Voice, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Voice.SuperTooltip"))));
            // 
            // m_Check_Link
            // 
            resources.ApplyResources(this.m_Check_Link, "m_Check_Link");
            this.m_Check_Link.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Link.BackgroundStyle.Class = "";
            this.m_Check_Link.Checked = true;
            this.m_Check_Link.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Link.CheckValue = "Y";
            this.m_Check_Link.Name = "m_Check_Link";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Link, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Link.SuperTooltip"))));
            // 
            // m_Check_Fax
            // 
            resources.ApplyResources(this.m_Check_Fax, "m_Check_Fax");
            this.m_Check_Fax.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Fax.BackgroundStyle.Class = "";
            this.m_Check_Fax.Checked = true;
            this.m_Check_Fax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Fax.CheckValue = "Y";
            this.m_Check_Fax.Name = "m_Check_Fax";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Fax, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Fax.SuperTooltip"))));
            // 
            // m_Check_Contact
            // 
            resources.ApplyResources(this.m_Check_Contact, "m_Check_Contact");
            this.m_Check_Contact.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Contact.BackgroundStyle.Class = "";
            this.m_Check_Contact.Checked = true;
            this.m_Check_Contact.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Contact.CheckValue = "Y";
            this.m_Check_Contact.Name = "m_Check_Contact";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Contact, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Contact.SuperTooltip"))));
            this.m_Check_Contact.CheckedChanged += new System.EventHandler(this.m_Check_Contact_CheckedChanged);
            // 
            // m_Check_Task
            // 
            resources.ApplyResources(this.m_Check_Task, "m_Check_Task");
            this.m_Check_Task.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Task.BackgroundStyle.Class = "";
            this.m_Check_Task.Checked = true;
            this.m_Check_Task.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Task.CheckValue = "Y";
            this.m_Check_Task.Name = "m_Check_Task";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Task, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Task.SuperTooltip"))));
            // 
            // m_Check_Calendar
            // 
            resources.ApplyResources(this.m_Check_Calendar, "m_Check_Calendar");
            this.m_Check_Calendar.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Calendar.BackgroundStyle.Class = "";
            this.m_Check_Calendar.Checked = true;
            this.m_Check_Calendar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Calendar.CheckValue = "Y";
            this.m_Check_Calendar.Name = "m_Check_Calendar";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Calendar, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Calendar.SuperTooltip"))));
            // 
            // m_Check_Contacts_SalutationBeforeTitle
            // 
            resources.ApplyResources(this.m_Check_Contacts_SalutationBeforeTitle, "m_Check_Contacts_SalutationBeforeTitle");
            this.m_Check_Contacts_SalutationBeforeTitle.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_Contacts_SalutationBeforeTitle.BackgroundStyle.Class = "";
            this.m_Check_Contacts_SalutationBeforeTitle.Checked = true;
            this.m_Check_Contacts_SalutationBeforeTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_Contacts_SalutationBeforeTitle.CheckValue = "Y";
            this.m_Check_Contacts_SalutationBeforeTitle.Name = "m_Check_Contacts_SalutationBeforeTitle";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_Contacts_SalutationBeforeTitle, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_Contacts_SalutationBeforeTitle.SuperTooltip"))));
            // 
            // m_GroupGeneral
            // 
            resources.ApplyResources(this.m_GroupGeneral, "m_GroupGeneral");
            this.m_GroupGeneral.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_GroupGeneral.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_GroupGeneral.Controls.Add(this.m_Cb_MigrateTrashFolder);
            this.m_GroupGeneral.Controls.Add(this.m_Check_CreateEmptyFolders);
            this.m_GroupGeneral.Controls.Add(this.m_Check_MigrateSystemArchives);
            this.m_GroupGeneral.DrawTitleBox = false;
            this.m_GroupGeneral.Name = "m_GroupGeneral";
            this.m_GroupGeneral.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.m_GroupGeneral.Style.BackColorGradientAngle = 90;
            this.m_GroupGeneral.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.m_GroupGeneral.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupGeneral.Style.BorderBottomWidth = 1;
            this.m_GroupGeneral.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_GroupGeneral.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupGeneral.Style.BorderLeftWidth = 1;
            this.m_GroupGeneral.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupGeneral.Style.BorderRightWidth = 1;
            this.m_GroupGeneral.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupGeneral.Style.BorderTopWidth = 1;
            this.m_GroupGeneral.Style.Class = "";
            this.m_GroupGeneral.Style.CornerDiameter = 4;
            this.m_GroupGeneral.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_GroupGeneral.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.m_GroupGeneral.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.m_GroupGeneral.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.m_GroupGeneral.StyleMouseDown.Class = "";
            this.m_GroupGeneral.StyleMouseOver.Class = "";
            this.m_SuperTooltip.SetSuperTooltip(this.m_GroupGeneral, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_GroupGeneral.SuperTooltip"))));
            // 
            // m_Cb_MigrateTrashFolder
            // 
            resources.ApplyResources(this.m_Cb_MigrateTrashFolder, "m_Cb_MigrateTrashFolder");
            this.m_Cb_MigrateTrashFolder.BackColor = System.Drawing.Color.Transparent;
            this.m_Cb_MigrateTrashFolder.BackgroundStyle.Class = "";
            this.m_Cb_MigrateTrashFolder.Name = "m_Cb_MigrateTrashFolder";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Cb_MigrateTrashFolder, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Cb_MigrateTrashFolder.SuperTooltip"))));
            // 
            // m_Check_CreateEmptyFolders
            // 
            resources.ApplyResources(this.m_Check_CreateEmptyFolders, "m_Check_CreateEmptyFolders");
            this.m_Check_CreateEmptyFolders.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_CreateEmptyFolders.BackgroundStyle.Class = "";
            this.m_Check_CreateEmptyFolders.Checked = true;
            this.m_Check_CreateEmptyFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_Check_CreateEmptyFolders.CheckValue = "Y";
            this.m_Check_CreateEmptyFolders.Name = "m_Check_CreateEmptyFolders";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_CreateEmptyFolders, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_CreateEmptyFolders.SuperTooltip"))));
            // 
            // m_Check_MigrateSystemArchives
            // 
            resources.ApplyResources(this.m_Check_MigrateSystemArchives, "m_Check_MigrateSystemArchives");
            this.m_Check_MigrateSystemArchives.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_MigrateSystemArchives.BackgroundStyle.Class = "";
            this.m_Check_MigrateSystemArchives.Name = "m_Check_MigrateSystemArchives";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_MigrateSystemArchives, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_MigrateSystemArchives.SuperTooltip"))));
            // 
            // m_GroupSpecial
            // 
            resources.ApplyResources(this.m_GroupSpecial, "m_GroupSpecial");
            this.m_GroupSpecial.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_GroupSpecial.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_GroupSpecial.Controls.Add(this.m_CbMigrateAllCalItemsInStandCal);
            this.m_GroupSpecial.Controls.Add(this.m_CbMigrateSentObjectsFolders);
            this.m_GroupSpecial.Controls.Add(this.m_DtMailFilterEnd);
            this.m_GroupSpecial.Controls.Add(this.m_LbBis);
            this.m_GroupSpecial.Controls.Add(this.m_DtMailFilterStart);
            this.m_GroupSpecial.Controls.Add(this.m_CbUseMailFilter);
            this.m_GroupSpecial.Controls.Add(this.m_CbContactReplacePlusFromPhoneNumbers);
            this.m_GroupSpecial.Controls.Add(this.m_TbLimitReceipientsAtEmailsCount);
            this.m_GroupSpecial.Controls.Add(this.m_CbLimitReceipientsAtEmails);
            this.m_GroupSpecial.Controls.Add(this.m_Check_IncrementalMigration);
            this.m_GroupSpecial.Controls.Add(this.m_Check_DeleteTargetFolder);
            this.m_GroupSpecial.Controls.Add(this.m_Check_Contacts_SalutationBeforeTitle);
            this.m_GroupSpecial.DrawTitleBox = false;
            this.m_GroupSpecial.Name = "m_GroupSpecial";
            this.m_GroupSpecial.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.m_GroupSpecial.Style.BackColorGradientAngle = 90;
            this.m_GroupSpecial.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.m_GroupSpecial.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupSpecial.Style.BorderBottomWidth = 1;
            this.m_GroupSpecial.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_GroupSpecial.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupSpecial.Style.BorderLeftWidth = 1;
            this.m_GroupSpecial.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupSpecial.Style.BorderRightWidth = 1;
            this.m_GroupSpecial.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_GroupSpecial.Style.BorderTopWidth = 1;
            this.m_GroupSpecial.Style.Class = "";
            this.m_GroupSpecial.Style.CornerDiameter = 4;
            this.m_GroupSpecial.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_GroupSpecial.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.m_GroupSpecial.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.m_GroupSpecial.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.m_GroupSpecial.StyleMouseDown.Class = "";
            this.m_GroupSpecial.StyleMouseOver.Class = "";
            this.m_SuperTooltip.SetSuperTooltip(this.m_GroupSpecial, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_GroupSpecial.SuperTooltip"))));
            // 
            // m_CbMigrateAllCalItemsInStandCal
            // 
            resources.ApplyResources(this.m_CbMigrateAllCalItemsInStandCal, "m_CbMigrateAllCalItemsInStandCal");
            this.m_CbMigrateAllCalItemsInStandCal.BackColor = System.Drawing.Color.Transparent;
            this.m_CbMigrateAllCalItemsInStandCal.BackgroundStyle.Class = "";
            this.m_CbMigrateAllCalItemsInStandCal.Checked = true;
            this.m_CbMigrateAllCalItemsInStandCal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CbMigrateAllCalItemsInStandCal.CheckValue = "Y";
            this.m_CbMigrateAllCalItemsInStandCal.Name = "m_CbMigrateAllCalItemsInStandCal";
            this.m_SuperTooltip.SetSuperTooltip(this.m_CbMigrateAllCalItemsInStandCal, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_CbMigrateAllCalItemsInStandCal.SuperTooltip"))));
            // 
            // m_CbMigrateSentObjectsFolders
            // 
            resources.ApplyResources(this.m_CbMigrateSentObjectsFolders, "m_CbMigrateSentObjectsFolders");
            this.m_CbMigrateSentObjectsFolders.BackColor = System.Drawing.Color.Transparent;
            this.m_CbMigrateSentObjectsFolders.BackgroundStyle.Class = "";
            this.m_CbMigrateSentObjectsFolders.Checked = true;
            this.m_CbMigrateSentObjectsFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CbMigrateSentObjectsFolders.CheckValue = "Y";
            this.m_CbMigrateSentObjectsFolders.Name = "m_CbMigrateSentObjectsFolders";
            this.m_SuperTooltip.SetSuperTooltip(this.m_CbMigrateSentObjectsFolders, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_CbMigrateSentObjectsFolders.SuperTooltip"))));
            // 
            // m_DtMailFilterEnd
            // 
            resources.ApplyResources(this.m_DtMailFilterEnd, "m_DtMailFilterEnd");
            this.m_DtMailFilterEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.m_DtMailFilterEnd.ButtonClear.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterEnd.ButtonClear.DisplayPosition")));
            this.m_DtMailFilterEnd.ButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterEnd.ButtonClear.Image")));
            this.m_DtMailFilterEnd.ButtonClear.Text = resources.GetString("m_DtMailFilterEnd.ButtonClear.Text");
            this.m_DtMailFilterEnd.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterEnd.ButtonCustom.DisplayPosition")));
            this.m_DtMailFilterEnd.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterEnd.ButtonCustom.Image")));
            this.m_DtMailFilterEnd.ButtonCustom.Text = resources.GetString("m_DtMailFilterEnd.ButtonCustom.Text");
            this.m_DtMailFilterEnd.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterEnd.ButtonCustom2.DisplayPosition")));
            this.m_DtMailFilterEnd.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterEnd.ButtonCustom2.Image")));
            this.m_DtMailFilterEnd.ButtonCustom2.Text = resources.GetString("m_DtMailFilterEnd.ButtonCustom2.Text");
            this.m_DtMailFilterEnd.ButtonDropDown.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterEnd.ButtonDropDown.DisplayPosition")));
            this.m_DtMailFilterEnd.ButtonDropDown.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterEnd.ButtonDropDown.Image")));
            this.m_DtMailFilterEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.m_DtMailFilterEnd.ButtonDropDown.Text = resources.GetString("m_DtMailFilterEnd.ButtonDropDown.Text");
            this.m_DtMailFilterEnd.ButtonDropDown.Visible = true;
            this.m_DtMailFilterEnd.ButtonFreeText.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterEnd.ButtonFreeText.DisplayPosition")));
            this.m_DtMailFilterEnd.ButtonFreeText.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterEnd.ButtonFreeText.Image")));
            this.m_DtMailFilterEnd.ButtonFreeText.Text = resources.GetString("m_DtMailFilterEnd.ButtonFreeText.Text");
            this.m_DtMailFilterEnd.MonthCalendar.AnnuallyMarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterEnd.MonthCalendar.AnnuallyMarkedDates")));
            this.m_DtMailFilterEnd.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.m_DtMailFilterEnd.MonthCalendar.BackgroundStyle.Class = "";
            this.m_DtMailFilterEnd.MonthCalendar.Category = resources.GetString("m_DtMailFilterEnd.MonthCalendar.Category");
            this.m_DtMailFilterEnd.MonthCalendar.ClearButtonVisible = true;
            this.m_DtMailFilterEnd.MonthCalendar.CommandParameter = resources.GetObject("m_DtMailFilterEnd.MonthCalendar.CommandParameter");
            this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.m_DtMailFilterEnd.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.m_DtMailFilterEnd.MonthCalendar.DayNames = ((string[])(resources.GetObject("m_DtMailFilterEnd.MonthCalendar.DayNames")));
            this.m_DtMailFilterEnd.MonthCalendar.Description = resources.GetString("m_DtMailFilterEnd.MonthCalendar.Description");
            this.m_DtMailFilterEnd.MonthCalendar.DisplayMonth = new System.DateTime(2013, 7, 1, 0, 0, 0, 0);
            this.m_DtMailFilterEnd.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.m_DtMailFilterEnd.MonthCalendar.MarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterEnd.MonthCalendar.MarkedDates")));
            this.m_DtMailFilterEnd.MonthCalendar.MonthlyMarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterEnd.MonthCalendar.MonthlyMarkedDates")));
            this.m_DtMailFilterEnd.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.m_DtMailFilterEnd.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.m_DtMailFilterEnd.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.m_DtMailFilterEnd.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.m_DtMailFilterEnd.MonthCalendar.Tag = resources.GetString("m_DtMailFilterEnd.MonthCalendar.Tag");
            this.m_DtMailFilterEnd.MonthCalendar.Text = resources.GetString("m_DtMailFilterEnd.MonthCalendar.Text");
            this.m_DtMailFilterEnd.MonthCalendar.TodayButtonVisible = true;
            this.m_DtMailFilterEnd.MonthCalendar.Tooltip = resources.GetString("m_DtMailFilterEnd.MonthCalendar.Tooltip");
            this.m_DtMailFilterEnd.MonthCalendar.WeeklyMarkedDays = ((System.DayOfWeek[])(resources.GetObject("m_DtMailFilterEnd.MonthCalendar.WeeklyMarkedDays")));
            this.m_DtMailFilterEnd.Name = "m_DtMailFilterEnd";
            this.m_DtMailFilterEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_SuperTooltip.SetSuperTooltip(this.m_DtMailFilterEnd, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_DtMailFilterEnd.SuperTooltip"))));
            // 
            // m_LbBis
            // 
            resources.ApplyResources(this.m_LbBis, "m_LbBis");
            this.m_LbBis.BackColor = System.Drawing.Color.Transparent;
            this.m_LbBis.BackgroundStyle.Class = "";
            this.m_LbBis.Name = "m_LbBis";
            this.m_SuperTooltip.SetSuperTooltip(this.m_LbBis, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_LbBis.SuperTooltip"))));
            this.m_LbBis.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // m_DtMailFilterStart
            // 
            resources.ApplyResources(this.m_DtMailFilterStart, "m_DtMailFilterStart");
            this.m_DtMailFilterStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.m_DtMailFilterStart.ButtonClear.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterStart.ButtonClear.DisplayPosition")));
            this.m_DtMailFilterStart.ButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterStart.ButtonClear.Image")));
            this.m_DtMailFilterStart.ButtonClear.Text = resources.GetString("m_DtMailFilterStart.ButtonClear.Text");
            this.m_DtMailFilterStart.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterStart.ButtonCustom.DisplayPosition")));
            this.m_DtMailFilterStart.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterStart.ButtonCustom.Image")));
            this.m_DtMailFilterStart.ButtonCustom.Text = resources.GetString("m_DtMailFilterStart.ButtonCustom.Text");
            this.m_DtMailFilterStart.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterStart.ButtonCustom2.DisplayPosition")));
            this.m_DtMailFilterStart.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterStart.ButtonCustom2.Image")));
            this.m_DtMailFilterStart.ButtonCustom2.Text = resources.GetString("m_DtMailFilterStart.ButtonCustom2.Text");
            this.m_DtMailFilterStart.ButtonDropDown.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterStart.ButtonDropDown.DisplayPosition")));
            this.m_DtMailFilterStart.ButtonDropDown.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterStart.ButtonDropDown.Image")));
            this.m_DtMailFilterStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.m_DtMailFilterStart.ButtonDropDown.Text = resources.GetString("m_DtMailFilterStart.ButtonDropDown.Text");
            this.m_DtMailFilterStart.ButtonDropDown.Visible = true;
            this.m_DtMailFilterStart.ButtonFreeText.DisplayPosition = ((int)(resources.GetObject("m_DtMailFilterStart.ButtonFreeText.DisplayPosition")));
            this.m_DtMailFilterStart.ButtonFreeText.Image = ((System.Drawing.Image)(resources.GetObject("m_DtMailFilterStart.ButtonFreeText.Image")));
            this.m_DtMailFilterStart.ButtonFreeText.Text = resources.GetString("m_DtMailFilterStart.ButtonFreeText.Text");
            this.m_DtMailFilterStart.MonthCalendar.AnnuallyMarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterStart.MonthCalendar.AnnuallyMarkedDates")));
            this.m_DtMailFilterStart.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.m_DtMailFilterStart.MonthCalendar.BackgroundStyle.Class = "";
            this.m_DtMailFilterStart.MonthCalendar.Category = resources.GetString("m_DtMailFilterStart.MonthCalendar.Category");
            this.m_DtMailFilterStart.MonthCalendar.ClearButtonVisible = true;
            this.m_DtMailFilterStart.MonthCalendar.CommandParameter = resources.GetObject("m_DtMailFilterStart.MonthCalendar.CommandParameter");
            this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.m_DtMailFilterStart.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.m_DtMailFilterStart.MonthCalendar.DayNames = ((string[])(resources.GetObject("m_DtMailFilterStart.MonthCalendar.DayNames")));
            this.m_DtMailFilterStart.MonthCalendar.Description = resources.GetString("m_DtMailFilterStart.MonthCalendar.Description");
            this.m_DtMailFilterStart.MonthCalendar.DisplayMonth = new System.DateTime(2013, 7, 1, 0, 0, 0, 0);
            this.m_DtMailFilterStart.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.m_DtMailFilterStart.MonthCalendar.MarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterStart.MonthCalendar.MarkedDates")));
            this.m_DtMailFilterStart.MonthCalendar.MonthlyMarkedDates = ((System.DateTime[])(resources.GetObject("m_DtMailFilterStart.MonthCalendar.MonthlyMarkedDates")));
            this.m_DtMailFilterStart.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.m_DtMailFilterStart.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.m_DtMailFilterStart.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.m_DtMailFilterStart.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.m_DtMailFilterStart.MonthCalendar.Tag = resources.GetString("m_DtMailFilterStart.MonthCalendar.Tag");
            this.m_DtMailFilterStart.MonthCalendar.Text = resources.GetString("m_DtMailFilterStart.MonthCalendar.Text");
            this.m_DtMailFilterStart.MonthCalendar.TodayButtonVisible = true;
            this.m_DtMailFilterStart.MonthCalendar.Tooltip = resources.GetString("m_DtMailFilterStart.MonthCalendar.Tooltip");
            this.m_DtMailFilterStart.MonthCalendar.WeeklyMarkedDays = ((System.DayOfWeek[])(resources.GetObject("m_DtMailFilterStart.MonthCalendar.WeeklyMarkedDays")));
            this.m_DtMailFilterStart.Name = "m_DtMailFilterStart";
            this.m_DtMailFilterStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_SuperTooltip.SetSuperTooltip(this.m_DtMailFilterStart, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_DtMailFilterStart.SuperTooltip"))));
            // 
            // m_CbUseMailFilter
            // 
            resources.ApplyResources(this.m_CbUseMailFilter, "m_CbUseMailFilter");
            this.m_CbUseMailFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_CbUseMailFilter.BackgroundStyle.Class = "";
            this.m_CbUseMailFilter.Name = "m_CbUseMailFilter";
            this.m_SuperTooltip.SetSuperTooltip(this.m_CbUseMailFilter, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_CbUseMailFilter.SuperTooltip"))));
            this.m_CbUseMailFilter.CheckedChanged += new System.EventHandler(this.m_CbUseMailFilter_CheckedChanged);
            // 
            // m_CbContactReplacePlusFromPhoneNumbers
            // 
            resources.ApplyResources(this.m_CbContactReplacePlusFromPhoneNumbers, "m_CbContactReplacePlusFromPhoneNumbers");
            this.m_CbContactReplacePlusFromPhoneNumbers.BackColor = System.Drawing.Color.Transparent;
            this.m_CbContactReplacePlusFromPhoneNumbers.BackgroundStyle.Class = "";
            this.m_CbContactReplacePlusFromPhoneNumbers.Checked = true;
            this.m_CbContactReplacePlusFromPhoneNumbers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CbContactReplacePlusFromPhoneNumbers.CheckValue = "Y";
            this.m_CbContactReplacePlusFromPhoneNumbers.Name = "m_CbContactReplacePlusFromPhoneNumbers";
            this.m_SuperTooltip.SetSuperTooltip(this.m_CbContactReplacePlusFromPhoneNumbers, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_CbContactReplacePlusFromPhoneNumbers.SuperTooltip"))));
            // 
            // m_TbLimitReceipientsAtEmailsCount
            // 
            resources.ApplyResources(this.m_TbLimitReceipientsAtEmailsCount, "m_TbLimitReceipientsAtEmailsCount");
            this.m_TbLimitReceipientsAtEmailsCount.Border.Class = "TextBoxBorder";
            this.m_TbLimitReceipientsAtEmailsCount.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("m_TbLimitReceipientsAtEmailsCount.ButtonCustom.DisplayPosition")));
            this.m_TbLimitReceipientsAtEmailsCount.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("m_TbLimitReceipientsAtEmailsCount.ButtonCustom.Image")));
            this.m_TbLimitReceipientsAtEmailsCount.ButtonCustom.Text = resources.GetString("m_TbLimitReceipientsAtEmailsCount.ButtonCustom.Text");
            this.m_TbLimitReceipientsAtEmailsCount.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("m_TbLimitReceipientsAtEmailsCount.ButtonCustom2.DisplayPosition")));
            this.m_TbLimitReceipientsAtEmailsCount.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("m_TbLimitReceipientsAtEmailsCount.ButtonCustom2.Image")));
            this.m_TbLimitReceipientsAtEmailsCount.ButtonCustom2.Text = resources.GetString("m_TbLimitReceipientsAtEmailsCount.ButtonCustom2.Text");
            this.m_TbLimitReceipientsAtEmailsCount.Name = "m_TbLimitReceipientsAtEmailsCount";
            this.m_SuperTooltip.SetSuperTooltip(this.m_TbLimitReceipientsAtEmailsCount, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_TbLimitReceipientsAtEmailsCount.SuperTooltip"))));
            this.m_TbLimitReceipientsAtEmailsCount.TextChanged += new System.EventHandler(this.m_TbLimitReceipientsAtEmailsCount_TextChanged);
            // 
            // m_CbLimitReceipientsAtEmails
            // 
            resources.ApplyResources(this.m_CbLimitReceipientsAtEmails, "m_CbLimitReceipientsAtEmails");
            this.m_CbLimitReceipientsAtEmails.BackColor = System.Drawing.Color.Transparent;
            this.m_CbLimitReceipientsAtEmails.BackgroundStyle.Class = "";
            this.m_CbLimitReceipientsAtEmails.Name = "m_CbLimitReceipientsAtEmails";
            this.m_SuperTooltip.SetSuperTooltip(this.m_CbLimitReceipientsAtEmails, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_CbLimitReceipientsAtEmails.SuperTooltip"))));
            this.m_CbLimitReceipientsAtEmails.CheckedChanged += new System.EventHandler(this.m_CbLimitReceipientsAtEmails_CheckedChanged);
            // 
            // m_Check_IncrementalMigration
            // 
            resources.ApplyResources(this.m_Check_IncrementalMigration, "m_Check_IncrementalMigration");
            this.m_Check_IncrementalMigration.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_IncrementalMigration.BackgroundStyle.Class = "";
            this.m_Check_IncrementalMigration.Name = "m_Check_IncrementalMigration";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_IncrementalMigration, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_IncrementalMigration.SuperTooltip"))));
            // 
            // m_Check_DeleteTargetFolder
            // 
            resources.ApplyResources(this.m_Check_DeleteTargetFolder, "m_Check_DeleteTargetFolder");
            this.m_Check_DeleteTargetFolder.BackColor = System.Drawing.Color.Transparent;
            this.m_Check_DeleteTargetFolder.BackgroundStyle.Class = "";
            this.m_Check_DeleteTargetFolder.Name = "m_Check_DeleteTargetFolder";
            this.m_SuperTooltip.SetSuperTooltip(this.m_Check_DeleteTargetFolder, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_Check_DeleteTargetFolder.SuperTooltip"))));
            // 
            // m_SuperTooltip
            // 
            this.m_SuperTooltip.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_SuperTooltip.LicenseKey = "<DOTNETBAR_LICENSE_KEY>";
            this.m_SuperTooltip.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // m_BtnOptions1LinkedToSequence
            // 
            resources.ApplyResources(this.m_BtnOptions1LinkedToSequence, "m_BtnOptions1LinkedToSequence");
            this.m_BtnOptions1LinkedToSequence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_BtnOptions1LinkedToSequence.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions1LinkedToSequence.Image")));
            this.m_BtnOptions1LinkedToSequence.Name = "m_BtnOptions1LinkedToSequence";
            this.m_BtnOptions1LinkedToSequence.PressedImage = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions1LinkedToSequence.PressedImage")));
            this.m_SuperTooltip.SetSuperTooltip(this.m_BtnOptions1LinkedToSequence, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_BtnOptions1LinkedToSequence.SuperTooltip"))));
            this.m_BtnOptions1LinkedToSequence.Click += new System.EventHandler(this.m_BtnOptions1LinkedToSequence_Click);
            // 
            // m_BtnOptions2LinkedToSequence
            // 
            resources.ApplyResources(this.m_BtnOptions2LinkedToSequence, "m_BtnOptions2LinkedToSequence");
            this.m_BtnOptions2LinkedToSequence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_BtnOptions2LinkedToSequence.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions2LinkedToSequence.Image")));
            this.m_BtnOptions2LinkedToSequence.Name = "m_BtnOptions2LinkedToSequence";
            this.m_BtnOptions2LinkedToSequence.PressedImage = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions2LinkedToSequence.PressedImage")));
            this.m_SuperTooltip.SetSuperTooltip(this.m_BtnOptions2LinkedToSequence, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_BtnOptions2LinkedToSequence.SuperTooltip"))));
            this.m_BtnOptions2LinkedToSequence.Click += new System.EventHandler(this.m_BtnOptions2LinkedToSequence_Click);
            // 
            // m_BtnOptions3LinkedToSequence
            // 
            resources.ApplyResources(this.m_BtnOptions3LinkedToSequence, "m_BtnOptions3LinkedToSequence");
            this.m_BtnOptions3LinkedToSequence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.m_BtnOptions3LinkedToSequence.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions3LinkedToSequence.Image")));
            this.m_BtnOptions3LinkedToSequence.Name = "m_BtnOptions3LinkedToSequence";
            this.m_BtnOptions3LinkedToSequence.PressedImage = ((System.Drawing.Image)(resources.GetObject("m_BtnOptions3LinkedToSequence.PressedImage")));
            this.m_SuperTooltip.SetSuperTooltip(this.m_BtnOptions3LinkedToSequence, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("m_BtnOptions3LinkedToSequence.SuperTooltip"))));
            this.m_BtnOptions3LinkedToSequence.Click += new System.EventHandler(this.m_BtnOptions3LinkedToSequence_Click);
            // 
            // Wizard_06Options
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_BtnOptions3LinkedToSequence);
            this.Controls.Add(this.m_BtnOptions2LinkedToSequence);
            this.Controls.Add(this.m_BtnOptions1LinkedToSequence);
            this.Controls.Add(this.m_GroupGeneral);
            this.Controls.Add(this.m_GroupSpecial);
            this.Controls.Add(this.m_GroupTypes);
            this.Name = "Wizard_06Options";
            this.m_SuperTooltip.SetSuperTooltip(this, ((DevComponents.DotNetBar.SuperTooltipInfo)(resources.GetObject("$this.SuperTooltip"))));
            this.m_GroupTypes.ResumeLayout(false);
            this.m_GroupGeneral.ResumeLayout(false);
            this.m_GroupSpecial.ResumeLayout(false);
            this.m_GroupSpecial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DtMailFilterEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DtMailFilterStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.GroupPanel m_GroupTypes;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Mail;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Fax;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Contact;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Task;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Calendar;
        private DevComponents.DotNetBar.Controls.GroupPanel m_GroupGeneral;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_CreateEmptyFolders;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Contacts_SalutationBeforeTitle;
        private DevComponents.DotNetBar.Controls.GroupPanel m_GroupSpecial;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_DeleteTargetFolder;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_IncrementalMigration;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Video;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_TvProgram;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Tmail;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Sms;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Audio;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Voice;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_Link;
        private DevComponents.DotNetBar.SuperTooltip m_SuperTooltip;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Check_MigrateSystemArchives;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_Cb_MigrateTrashFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX m_TbLimitReceipientsAtEmailsCount;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_CbLimitReceipientsAtEmails;
        private DevComponents.DotNetBar.ButtonX m_BtnOptions1LinkedToSequence;
        private DevComponents.DotNetBar.ButtonX m_BtnOptions2LinkedToSequence;
        private DevComponents.DotNetBar.ButtonX m_BtnOptions3LinkedToSequence;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_CbContactReplacePlusFromPhoneNumbers;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_CbUseMailFilter;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput m_DtMailFilterStart;
        private DevComponents.DotNetBar.LabelX m_LbBis;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput m_DtMailFilterEnd;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_CbMigrateSentObjectsFolders;
        private DevComponents.DotNetBar.Controls.CheckBoxX m_CbMigrateAllCalItemsInStandCal;
    }
}
