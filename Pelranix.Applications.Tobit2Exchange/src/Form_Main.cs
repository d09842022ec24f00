/*
 * Builds the main ribbon window's controls and event handlers from localized resources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;


namespace Pelranix.Applications.Tobit2Exchange
{
     
      public partial class Form_Main : Office2007RibbonForm
      {
          /// <summary>
          /// Layout stays suspended until all resources are applied.
          /// </summary>
          private void InitializeComponent()
          {
              this.components = new System.ComponentModel.Container();
              System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelranix.Applications.Tobit2Exchange.Form_Main));
              this.m_SaveFileDialog_Link = new System.Windows.Forms.SaveFileDialog();
              this.m_OpenFileDialog_TakeLicense = new System.Windows.Forms.OpenFileDialog();
              this.m_TabItem_UserAssignment = new DevComponents.DotNetBar.TabItem(this.components);
              this.m_RibbonControlMain = new DevComponents.DotNetBar.RibbonControl();
              this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
              this.m_RbLogin = new DevComponents.DotNetBar.RibbonBar();
              this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
              this.m_CbIsEx2013 = new DevComponents.DotNetBar.CheckBoxItem();
              this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
              this.m_LbUsername = new DevComponents.DotNetBar.LabelItem();
              this.m_TbUsername = new DevComponents.DotNetBar.TextBoxItem();
              this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
              this.m_LbPassword = new DevComponents.DotNetBar.LabelItem();
              this.m_TbPassword = new DevComponents.DotNetBar.TextBoxItem();
              this.m_BtnTestAndSave = new DevComponents.DotNetBar.ButtonItem();
              this.m_RibbonPaneDatabase = new DevComponents.DotNetBar.RibbonPanel();
              this.m_RibbonBarMigratedFolderOptions = new DevComponents.DotNetBar.RibbonBar();
              this.m_BtnMigratedFoldersSelectRootTobitFolders = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigratedFolderShowSubFolders = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigratedFoldersSelectAllMigrationExecutions = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigratedFoldersShowOnlyElementsWithErrors = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigratedFoldersShowSheetMigratedElements = new DevComponents.DotNetBar.ButtonItem();
              this.m_RibbonBarLicensing = new DevComponents.DotNetBar.RibbonBar();
              this.m_BtnRequestLicense = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnInstallLicense = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnShowLicenseState = new DevComponents.DotNetBar.ButtonItem();
              this.m_RibbonBarMapi = new DevComponents.DotNetBar.RibbonBar();
              this.m_BtnAutoAssignUsers = new DevComponents.DotNetBar.ButtonItem();
              this.m_RibbonBarTobitServer = new DevComponents.DotNetBar.RibbonBar();
              this.m_BtnStartTobitFolderInventory = new DevComponents.DotNetBar.ButtonItem();
              this.m_RibbonBarMigrationTask = new DevComponents.DotNetBar.RibbonBar();
              this.m_BtnMigrationTaskNew = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationTaskEditWithWizard = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationTaskOption = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationTaskEditSource = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationTaskEditTarget = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationTaskEditStandardAssignment = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationTaskEditOptions = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationTaskEditCommon = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationTaskDelete = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationTaskIsActive = new DevComponents.DotNetBar.ButtonItem();
              this.m_RibbonBarMigrationSzenario = new DevComponents.DotNetBar.RibbonBar();
              this.m_BtnCreateMigrationSequence = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnEditMigrationSzenario = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationSequenceEditCommon = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationSequenceEditOptions = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationSequenceEditSfa = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnMigrationSequenceDelete = new DevComponents.DotNetBar.ButtonItem();
              this.m_RibbonBarMigration = new DevComponents.DotNetBar.RibbonBar();
              this.m_BtnStartMigration = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnCancelMigration = new DevComponents.DotNetBar.ButtonItem();
              this.m_RibbonTabDatabase = new DevComponents.DotNetBar.RibbonTabItem();
              this.m_RbtEx2013Settings = new DevComponents.DotNetBar.RibbonTabItem();
              this.m_Office2007StartButton = new DevComponents.DotNetBar.Office2007StartButton();
              this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
              this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
              this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
              this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
              this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
              this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnShowInfoDlg = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnShowStartWizard = new DevComponents.DotNetBar.ButtonItem();
              this.buttonItem20 = new DevComponents.DotNetBar.ButtonItem();
              this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
              this.buttonItem23 = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnCloseApplication = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnSaveQat = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnRejectChanges = new DevComponents.DotNetBar.ButtonItem();
              this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
              this.m_StatusBar = new DevComponents.DotNetBar.Bar();
              this.m_LblVersionInfo = new DevComponents.DotNetBar.LabelItem();
              this.m_LblStatus = new DevComponents.DotNetBar.LabelItem();
              this.m_LblUpdateState = new DevComponents.DotNetBar.LabelItem();
              this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
              this.m_StatusContainerCountry = new DevComponents.DotNetBar.ItemContainer();
              this.m_BtnSelectLanguageGermany = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnSelectLanguageUnitedKingdom = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnSelectLanguagePoland = new DevComponents.DotNetBar.ButtonItem();
              this.m_BtnSelectLanguageNetherland = new DevComponents.DotNetBar.ButtonItem();
              this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
              this.m_ExpandableSplitterNavPaneAndMainContent = new DevComponents.DotNetBar.ExpandableSplitter();
              this.m_NavigationPane = new DevComponents.DotNetBar.NavigationPane();
              this.m_NavigationPanePanelMigratedFolders = new DevComponents.DotNetBar.NavigationPanePanel();
              this.m_PanelNavPaneContainer = new System.Windows.Forms.Panel();
              this.m_PanelMigratedFolderTreeViewMigratedFolders = new DevComponents.DotNetBar.PanelEx();
              this.m_NavPaneBtnMigrationElements = new DevComponents.DotNetBar.ButtonItem();
              this.m_NavigationPanePanelMigrationDefinitions = new DevComponents.DotNetBar.NavigationPanePanel();
              this.m_NavPaneBtnMigrationDefinitions = new DevComponents.DotNetBar.ButtonItem();
              this.m_SuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
              this.m_ContextMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
              this.m_ContextTreeView = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTreeViewHeadline = new DevComponents.DotNetBar.LabelItem();
              this.m_ContextStartMigration = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextSequenceNew = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextSequenceEdit = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextSequenceDelete = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskNew = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskWizard = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskOptions = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskOptionsSource = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskOptionsTarget = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskOptionsSfa = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskOptionsOptions = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskOptionsCommon = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskDelete = new DevComponents.DotNetBar.ButtonItem();
              this.m_ContextTaskActive = new DevComponents.DotNetBar.ButtonItem();
              this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
              this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
              this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
              this.checkBoxItem2 = new DevComponents.DotNetBar.CheckBoxItem();
              this.m_RibbonControlMain.SuspendLayout();
              this.ribbonPanel1.SuspendLayout();
              this.m_RibbonPaneDatabase.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)(this.m_StatusBar)).BeginInit();
              this.m_NavigationPane.SuspendLayout();
              this.m_NavigationPanePanelMigratedFolders.SuspendLayout();
              this.m_PanelNavPaneContainer.SuspendLayout();
              ((System.ComponentModel.ISupportInitialize)(this.m_ContextMenuBar)).BeginInit();
              this.SuspendLayout();
              // 
              // m_SaveFileDialog_Link
              // 
              this.m_SaveFileDialog_Link.DefaultExt = "lnk";
              this.m_SaveFileDialog_Link.DereferenceLinks = false;
              resources.ApplyResources(this.m_SaveFileDialog_Link, "m_SaveFileDialog_Link");
              // 
              // m_OpenFileDialog_TakeLicense
              // 
              this.m_OpenFileDialog_TakeLicense.DefaultExt = "t2ex.lic";
              resources.ApplyResources(this.m_OpenFileDialog_TakeLicense, "m_OpenFileDialog_TakeLicense");
              // 
              // m_TabItem_UserAssignment
              // 
              this.m_TabItem_UserAssignment.Icon = ((System.Drawing.Icon)(resources.GetObject("m_TabItem_UserAssignment.Icon")));
              this.m_TabItem_UserAssignment.Name = "m_TabItem_UserAssignment";
              resources.ApplyResources(this.m_TabItem_UserAssignment, "m_TabItem_UserAssignment");
              // 
              // m_RibbonControlMain
              // 
              // 
              // 
              // 
              this.m_RibbonControlMain.BackgroundStyle.Class = "";
              this.m_RibbonControlMain.CanCustomize = false;
              this.m_RibbonControlMain.CaptionVisible = true;
              this.m_RibbonControlMain.Controls.Add(this.m_RibbonPaneDatabase);
              this.m_RibbonControlMain.Controls.Add(this.ribbonPanel1);
              resources.ApplyResources(this.m_RibbonControlMain, "m_RibbonControlMain");
              this.m_RibbonControlMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_RibbonTabDatabase,
            this.m_RbtEx2013Settings});
              this.m_RibbonControlMain.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
              this.m_RibbonControlMain.Name = "m_RibbonControlMain";
              this.m_RibbonControlMain.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_Office2007StartButton,
            this.m_BtnSaveQat,
            this.m_BtnRejectChanges});
              this.m_RibbonControlMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.m_RibbonControlMain.TabGroupHeight = 14;
              // 
              // ribbonPanel1
              // 
              this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.ribbonPanel1.Controls.Add(this.m_RbLogin);
              resources.ApplyResources(this.ribbonPanel1, "ribbonPanel1");
              this.ribbonPanel1.Name = "ribbonPanel1";
              // 
              // 
              // 
              this.ribbonPanel1.Style.Class = "";
              // 
              // 
              // 
              this.ribbonPanel1.StyleMouseDown.Class = "";
              // 
              // 
              // 
              this.ribbonPanel1.StyleMouseOver.Class = "";
              // 
              // m_RbLogin
              // 
              this.m_RbLogin.AutoOverflowEnabled = true;
              // 
              // 
              // 
              this.m_RbLogin.BackgroundMouseOverStyle.Class = "";
              // 
              // 
              // 
              this.m_RbLogin.BackgroundStyle.Class = "";
              this.m_RbLogin.ContainerControlProcessDialogKey = true;
              resources.ApplyResources(this.m_RbLogin, "m_RbLogin");
              this.m_RbLogin.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer4,
            this.m_BtnTestAndSave});
              this.m_RbLogin.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.m_RbLogin.Name = "m_RbLogin";
              this.m_RbLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              // 
              // 
              // 
              this.m_RbLogin.TitleStyle.Class = "";
              // 
              // 
              // 
              this.m_RbLogin.TitleStyleMouseOver.Class = "";
              // 
              // itemContainer4
              // 
              // 
              // 
              // 
              this.itemContainer4.BackgroundStyle.Class = "";
              this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
              this.itemContainer4.Name = "itemContainer4";
              this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_CbIsEx2013,
            this.itemContainer6,
            this.itemContainer7});
              // 
              // m_CbIsEx2013
              // 
              this.m_CbIsEx2013.Name = "m_CbIsEx2013";
              resources.ApplyResources(this.m_CbIsEx2013, "m_CbIsEx2013");
              this.m_CbIsEx2013.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.m_CbIsEx2013_CheckedChanged);
              // 
              // itemContainer6
              // 
              // 
              // 
              // 
              this.itemContainer6.BackgroundStyle.Class = "";
              this.itemContainer6.Name = "itemContainer6";
              this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LbUsername,
            this.m_TbUsername});
              // 
              // m_LbUsername
              // 
              this.m_LbUsername.Enabled = false;
              this.m_LbUsername.Name = "m_LbUsername";
              resources.ApplyResources(this.m_LbUsername, "m_LbUsername");
              this.m_LbUsername.Width = 80;
              // 
              // m_TbUsername
              // 
              this.m_TbUsername.Enabled = false;
              this.m_TbUsername.Name = "m_TbUsername";
              this.m_TbUsername.TextBoxWidth = 150;
              this.m_TbUsername.WatermarkColor = System.Drawing.SystemColors.GrayText;
              this.m_TbUsername.InputTextChanged += new DevComponents.DotNetBar.TextBoxItem.TextChangedEventHandler(this.m_TbUsername_InputTextChanged);
              // 
              // itemContainer7
              // 
              // 
              // 
              // 
              this.itemContainer7.BackgroundStyle.Class = "";
              this.itemContainer7.Name = "itemContainer7";
              this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LbPassword,
            this.m_TbPassword});
              // 
              // m_LbPassword
              // 
              this.m_LbPassword.Enabled = false;
              this.m_LbPassword.Name = "m_LbPassword";
              resources.ApplyResources(this.m_LbPassword, "m_LbPassword");
              this.m_LbPassword.Width = 80;
              // 
              // m_TbPassword
              // 
              this.m_TbPassword.Enabled = false;
              this.m_TbPassword.Name = "m_TbPassword";
              resources.ApplyResources(this.m_TbPassword, "m_TbPassword");
              this.m_TbPassword.TextBoxWidth = 150;
              this.m_TbPassword.WatermarkColor = System.Drawing.SystemColors.GrayText;
              this.m_TbPassword.TextChanged += new System.EventHandler(this.m_TbPassword_TextChanged);
              // 
              // m_BtnTestAndSave
              // 
              this.m_BtnTestAndSave.BeginGroup = true;
              this.m_BtnTestAndSave.Enabled = false;
              this.m_BtnTestAndSave.FixedSize = new System.Drawing.Size(60, 1);
              this.m_BtnTestAndSave.Image = global::Pelranix.Applications.Tobit2Exchange.Properties.Resources.Save;
              this.m_BtnTestAndSave.ImageFixedSize = new System.Drawing.Size(30, 30);
              this.m_BtnTestAndSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnTestAndSave.KeyTips = "CA";
              this.m_BtnTestAndSave.Name = "m_BtnTestAndSave";
              resources.ApplyResources(this.m_BtnTestAndSave, "m_BtnTestAndSave");
              this.m_BtnTestAndSave.Click += new System.EventHandler(this.m_BtnTestAndSave_Click);
              // 
              // m_RibbonPaneDatabase
              // 
              this.m_RibbonPaneDatabase.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.m_RibbonPaneDatabase.Controls.Add(this.m_RibbonBarMigratedFolderOptions);
              this.m_RibbonPaneDatabase.Controls.Add(this.m_RibbonBarLicensing);
              this.m_RibbonPaneDatabase.Controls.Add(this.m_RibbonBarMapi);
              this.m_RibbonPaneDatabase.Controls.Add(this.m_RibbonBarTobitServer);
              this.m_RibbonPaneDatabase.Controls.Add(this.m_RibbonBarMigrationTask);
              this.m_RibbonPaneDatabase.Controls.Add(this.m_RibbonBarMigrationSzenario);
              this.m_RibbonPaneDatabase.Controls.Add(this.m_RibbonBarMigration);
              resources.ApplyResources(this.m_RibbonPaneDatabase, "m_RibbonPaneDatabase");
              this.m_RibbonPaneDatabase.Name = "m_RibbonPaneDatabase";
              // 
              // 
              // 
              this.m_RibbonPaneDatabase.Style.Class = "";
              // 
              // 
              // 
              this.m_RibbonPaneDatabase.StyleMouseDown.Class = "";
              // 
              // 
              // 
              this.m_RibbonPaneDatabase.StyleMouseOver.Class = "";
              // 
              // m_RibbonBarMigratedFolderOptions
              // 
              this.m_RibbonBarMigratedFolderOptions.AutoOverflowEnabled = true;
              // 
              // 
              // 
              this.m_RibbonBarMigratedFolderOptions.BackgroundMouseOverStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMigratedFolderOptions.BackgroundStyle.Class = "";
              this.m_RibbonBarMigratedFolderOptions.ContainerControlProcessDialogKey = true;
              resources.ApplyResources(this.m_RibbonBarMigratedFolderOptions, "m_RibbonBarMigratedFolderOptions");
              this.m_RibbonBarMigratedFolderOptions.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnMigratedFoldersSelectRootTobitFolders,
            this.m_BtnMigratedFolderShowSubFolders,
            this.m_BtnMigratedFoldersSelectAllMigrationExecutions,
            this.m_BtnMigratedFoldersShowOnlyElementsWithErrors,
            this.m_BtnMigratedFoldersShowSheetMigratedElements});
              this.m_RibbonBarMigratedFolderOptions.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.m_RibbonBarMigratedFolderOptions.Name = "m_RibbonBarMigratedFolderOptions";
              this.m_RibbonBarMigratedFolderOptions.ResizeOrderIndex = 6;
              this.m_RibbonBarMigratedFolderOptions.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              // 
              // 
              // 
              this.m_RibbonBarMigratedFolderOptions.TitleStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMigratedFolderOptions.TitleStyleMouseOver.Class = "";
              // 
              // m_BtnMigratedFoldersSelectRootTobitFolders
              // 
              this.m_BtnMigratedFoldersSelectRootTobitFolders.FixedSize = new System.Drawing.Size(90, 1);
              this.m_BtnMigratedFoldersSelectRootTobitFolders.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigratedFoldersSelectRootTobitFolders.Image")));
              this.m_BtnMigratedFoldersSelectRootTobitFolders.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigratedFoldersSelectRootTobitFolders.Name = "m_BtnMigratedFoldersSelectRootTobitFolders";
              this.m_BtnMigratedFoldersSelectRootTobitFolders.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnMigratedFoldersSelectRootTobitFolders, "m_BtnMigratedFoldersSelectRootTobitFolders");
              this.m_BtnMigratedFoldersSelectRootTobitFolders.Click += new System.EventHandler(this.m_BtnMigratedFoldersSelectRootTobitFolders_Click);
              // 
              // m_BtnMigratedFolderShowSubFolders
              // 
              this.m_BtnMigratedFolderShowSubFolders.AutoCheckOnClick = true;
              this.m_BtnMigratedFolderShowSubFolders.Checked = true;
              this.m_BtnMigratedFolderShowSubFolders.FixedSize = new System.Drawing.Size(90, 1);
              this.m_BtnMigratedFolderShowSubFolders.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigratedFolderShowSubFolders.Image")));
              this.m_BtnMigratedFolderShowSubFolders.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigratedFolderShowSubFolders.Name = "m_BtnMigratedFolderShowSubFolders";
              this.m_BtnMigratedFolderShowSubFolders.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnMigratedFolderShowSubFolders, "m_BtnMigratedFolderShowSubFolders");
              // 
              // m_BtnMigratedFoldersSelectAllMigrationExecutions
              // 
              this.m_BtnMigratedFoldersSelectAllMigrationExecutions.BeginGroup = true;
              this.m_BtnMigratedFoldersSelectAllMigrationExecutions.FixedSize = new System.Drawing.Size(90, 1);
              this.m_BtnMigratedFoldersSelectAllMigrationExecutions.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigratedFoldersSelectAllMigrationExecutions.Image")));
              this.m_BtnMigratedFoldersSelectAllMigrationExecutions.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigratedFoldersSelectAllMigrationExecutions.Name = "m_BtnMigratedFoldersSelectAllMigrationExecutions";
              this.m_BtnMigratedFoldersSelectAllMigrationExecutions.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnMigratedFoldersSelectAllMigrationExecutions, "m_BtnMigratedFoldersSelectAllMigrationExecutions");
              this.m_BtnMigratedFoldersSelectAllMigrationExecutions.Click += new System.EventHandler(this.m_BtnMigratedFoldersSelectAllMigrationExecutions_Click);
              // 
              // m_BtnMigratedFoldersShowOnlyElementsWithErrors
              // 
              this.m_BtnMigratedFoldersShowOnlyElementsWithErrors.AutoCheckOnClick = true;
              this.m_BtnMigratedFoldersShowOnlyElementsWithErrors.BeginGroup = true;
              this.m_BtnMigratedFoldersShowOnlyElementsWithErrors.FixedSize = new System.Drawing.Size(110, 1);
              this.m_BtnMigratedFoldersShowOnlyElementsWithErrors.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigratedFoldersShowOnlyElementsWithErrors.Image")));
              this.m_BtnMigratedFoldersShowOnlyElementsWithErrors.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigratedFoldersShowOnlyElementsWithErrors.Name = "m_BtnMigratedFoldersShowOnlyElementsWithErrors";
              this.m_BtnMigratedFoldersShowOnlyElementsWithErrors.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnMigratedFoldersShowOnlyElementsWithErrors, "m_BtnMigratedFoldersShowOnlyElementsWithErrors");
              this.m_BtnMigratedFoldersShowOnlyElementsWithErrors.Click += new System.EventHandler(this.m_BtnMigratedElementsShowOnlyElementsWithErrors_Click);
              // 
              // m_BtnMigratedFoldersShowSheetMigratedElements
              // 
              this.m_BtnMigratedFoldersShowSheetMigratedElements.AutoCheckOnClick = true;
              this.m_BtnMigratedFoldersShowSheetMigratedElements.Checked = true;
              this.m_BtnMigratedFoldersShowSheetMigratedElements.FixedSize = new System.Drawing.Size(100, 1);
              this.m_BtnMigratedFoldersShowSheetMigratedElements.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigratedFoldersShowSheetMigratedElements.Image")));
              this.m_BtnMigratedFoldersShowSheetMigratedElements.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigratedFoldersShowSheetMigratedElements.Name = "m_BtnMigratedFoldersShowSheetMigratedElements";
              this.m_BtnMigratedFoldersShowSheetMigratedElements.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnMigratedFoldersShowSheetMigratedElements, "m_BtnMigratedFoldersShowSheetMigratedElements");
              this.m_BtnMigratedFoldersShowSheetMigratedElements.Click += new System.EventHandler(this.m_BtnMigratedFoldersShowSheetMigratedElements_CheckedChanged);
              // 
              // m_RibbonBarLicensing
              // 
              this.m_RibbonBarLicensing.AutoOverflowEnabled = true;
              // 
              // 
              // 
              this.m_RibbonBarLicensing.BackgroundMouseOverStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarLicensing.BackgroundStyle.Class = "";
              this.m_RibbonBarLicensing.ContainerControlProcessDialogKey = true;
              resources.ApplyResources(this.m_RibbonBarLicensing, "m_RibbonBarLicensing");
              this.m_RibbonBarLicensing.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnRequestLicense,
            this.m_BtnInstallLicense,
            this.m_BtnShowLicenseState});
              this.m_RibbonBarLicensing.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.m_RibbonBarLicensing.Name = "m_RibbonBarLicensing";
              this.m_RibbonBarLicensing.ResizeOrderIndex = 5;
              this.m_RibbonBarLicensing.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              // 
              // 
              // 
              this.m_RibbonBarLicensing.TitleStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarLicensing.TitleStyleMouseOver.Class = "";
              this.m_RibbonBarLicensing.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
              // 
              // m_BtnRequestLicense
              // 
              this.m_BtnRequestLicense.BeginGroup = true;
              this.m_BtnRequestLicense.GlobalName = "Btn_RequestLizenz";
              this.m_BtnRequestLicense.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnRequestLicense.Image")));
              this.m_BtnRequestLicense.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnRequestLicense.KeyTips = "LR";
              this.m_BtnRequestLicense.Name = "m_BtnRequestLicense";
              resources.ApplyResources(this.m_BtnRequestLicense, "m_BtnRequestLicense");
              this.m_BtnRequestLicense.Click += new System.EventHandler(this.m_BtnRequestLicense_Click);
              // 
              // m_BtnInstallLicense
              // 
              this.m_BtnInstallLicense.GlobalName = "Btn_TakeLizenz";
              this.m_BtnInstallLicense.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnInstallLicense.Image")));
              this.m_BtnInstallLicense.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnInstallLicense.KeyTips = "LI";
              this.m_BtnInstallLicense.Name = "m_BtnInstallLicense";
              resources.ApplyResources(this.m_BtnInstallLicense, "m_BtnInstallLicense");
              this.m_BtnInstallLicense.Click += new System.EventHandler(this.m_BtnInstallLicense_Click);
              // 
              // m_BtnShowLicenseState
              // 
              this.m_BtnShowLicenseState.BeginGroup = true;
              this.m_BtnShowLicenseState.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnShowLicenseState.Image")));
              this.m_BtnShowLicenseState.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnShowLicenseState.Name = "m_BtnShowLicenseState";
              this.m_BtnShowLicenseState.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnShowLicenseState, "m_BtnShowLicenseState");
              this.m_BtnShowLicenseState.Click += new System.EventHandler(this.m_BtnShowLicenseState_Click);
              // 
              // m_RibbonBarMapi
              // 
              this.m_RibbonBarMapi.AutoOverflowEnabled = true;
              // 
              // 
              // 
              this.m_RibbonBarMapi.BackgroundMouseOverStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMapi.BackgroundStyle.Class = "";
              this.m_RibbonBarMapi.ContainerControlProcessDialogKey = true;
              resources.ApplyResources(this.m_RibbonBarMapi, "m_RibbonBarMapi");
              this.m_RibbonBarMapi.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnAutoAssignUsers});
              this.m_RibbonBarMapi.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.m_RibbonBarMapi.Name = "m_RibbonBarMapi";
              this.m_RibbonBarMapi.ResizeOrderIndex = 4;
              this.m_RibbonBarMapi.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              // 
              // 
              // 
              this.m_RibbonBarMapi.TitleStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMapi.TitleStyleMouseOver.Class = "";
              this.m_RibbonBarMapi.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
              // 
              // m_BtnAutoAssignUsers
              // 
              this.m_BtnAutoAssignUsers.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.m_BtnAutoAssignUsers.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnAutoAssignUsers.Image")));
              this.m_BtnAutoAssignUsers.KeyTips = "E";
              this.m_BtnAutoAssignUsers.Name = "m_BtnAutoAssignUsers";
              resources.ApplyResources(this.m_BtnAutoAssignUsers, "m_BtnAutoAssignUsers");
              this.m_BtnAutoAssignUsers.Click += new System.EventHandler(this.m_BtnAutoAssignUsers_Click);
              // 
              // m_RibbonBarTobitServer
              // 
              this.m_RibbonBarTobitServer.AutoOverflowEnabled = true;
              // 
              // 
              // 
              this.m_RibbonBarTobitServer.BackgroundMouseOverStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarTobitServer.BackgroundStyle.Class = "";
              this.m_RibbonBarTobitServer.ContainerControlProcessDialogKey = true;
              resources.ApplyResources(this.m_RibbonBarTobitServer, "m_RibbonBarTobitServer");
              this.m_RibbonBarTobitServer.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnStartTobitFolderInventory});
              this.m_RibbonBarTobitServer.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.m_RibbonBarTobitServer.Name = "m_RibbonBarTobitServer";
              this.m_RibbonBarTobitServer.ResizeOrderIndex = 3;
              this.m_RibbonBarTobitServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              // 
              // 
              // 
              this.m_RibbonBarTobitServer.TitleStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarTobitServer.TitleStyleMouseOver.Class = "";
              this.m_RibbonBarTobitServer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
              // 
              // m_BtnStartTobitFolderInventory
              // 
              this.m_BtnStartTobitFolderInventory.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnStartTobitFolderInventory.Image")));
              this.m_BtnStartTobitFolderInventory.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnStartTobitFolderInventory.KeyTips = "I";
              this.m_BtnStartTobitFolderInventory.Name = "m_BtnStartTobitFolderInventory";
              resources.ApplyResources(this.m_BtnStartTobitFolderInventory, "m_BtnStartTobitFolderInventory");
              this.m_BtnStartTobitFolderInventory.Click += new System.EventHandler(this.m_BtnStartTobitFolderInventory_Click);
              // 
              // m_RibbonBarMigrationTask
              // 
              this.m_RibbonBarMigrationTask.AutoOverflowEnabled = true;
              // 
              // 
              // 
              this.m_RibbonBarMigrationTask.BackgroundMouseOverStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMigrationTask.BackgroundStyle.Class = "";
              this.m_RibbonBarMigrationTask.ContainerControlProcessDialogKey = true;
              resources.ApplyResources(this.m_RibbonBarMigrationTask, "m_RibbonBarMigrationTask");
              this.m_RibbonBarMigrationTask.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnMigrationTaskNew,
            this.m_BtnMigrationTaskEditWithWizard,
            this.m_BtnMigrationTaskOption,
            this.m_BtnMigrationTaskDelete,
            this.m_BtnMigrationTaskIsActive});
              this.m_RibbonBarMigrationTask.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.m_RibbonBarMigrationTask.Name = "m_RibbonBarMigrationTask";
              this.m_RibbonBarMigrationTask.ResizeOrderIndex = 2;
              this.m_RibbonBarMigrationTask.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              // 
              // 
              // 
              this.m_RibbonBarMigrationTask.TitleStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMigrationTask.TitleStyleMouseOver.Class = "";
              this.m_RibbonBarMigrationTask.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
              // 
              // m_BtnMigrationTaskNew
              // 
              this.m_BtnMigrationTaskNew.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.m_BtnMigrationTaskNew.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskNew.Image")));
              this.m_BtnMigrationTaskNew.KeyTips = "TN";
              this.m_BtnMigrationTaskNew.Name = "m_BtnMigrationTaskNew";
              resources.ApplyResources(this.m_BtnMigrationTaskNew, "m_BtnMigrationTaskNew");
              this.m_BtnMigrationTaskNew.Click += new System.EventHandler(this.m_BtnMigrationTaskNew_Click);
              // 
              // m_BtnMigrationTaskEditWithWizard
              // 
              this.m_BtnMigrationTaskEditWithWizard.BeginGroup = true;
              this.m_BtnMigrationTaskEditWithWizard.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskEditWithWizard.Image")));
              this.m_BtnMigrationTaskEditWithWizard.ImageFixedSize = new System.Drawing.Size(24, 24);
              this.m_BtnMigrationTaskEditWithWizard.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigrationTaskEditWithWizard.KeyTips = "TW";
              this.m_BtnMigrationTaskEditWithWizard.Name = "m_BtnMigrationTaskEditWithWizard";
              resources.ApplyResources(this.m_BtnMigrationTaskEditWithWizard, "m_BtnMigrationTaskEditWithWizard");
              this.m_BtnMigrationTaskEditWithWizard.Click += new System.EventHandler(this.m_BtnMigrationTaskEditWithWizard_Click);
              // 
              // m_BtnMigrationTaskOption
              // 
              this.m_BtnMigrationTaskOption.AutoExpandOnClick = true;
              this.m_BtnMigrationTaskOption.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.m_BtnMigrationTaskOption.FixedSize = new System.Drawing.Size(70, 1);
              this.m_BtnMigrationTaskOption.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskOption.Image")));
              this.m_BtnMigrationTaskOption.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigrationTaskOption.Name = "m_BtnMigrationTaskOption";
              this.m_BtnMigrationTaskOption.KeyTips = "TE";
              this.m_BtnMigrationTaskOption.SplitButton = true;
              this.m_BtnMigrationTaskOption.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnMigrationTaskEditSource,
            this.m_BtnMigrationTaskEditTarget,
            this.m_BtnMigrationTaskEditStandardAssignment,
            this.m_BtnMigrationTaskEditOptions,
            this.m_BtnMigrationTaskEditCommon});
              this.m_BtnMigrationTaskOption.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnMigrationTaskOption, "m_BtnMigrationTaskOption");
              // 
              // m_BtnMigrationTaskEditSource
              // 
              this.m_BtnMigrationTaskEditSource.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskEditSource.Image")));
              this.m_BtnMigrationTaskEditSource.KeyTips = "1";
              this.m_BtnMigrationTaskEditSource.Name = "m_BtnMigrationTaskEditSource";
              resources.ApplyResources(this.m_BtnMigrationTaskEditSource, "m_BtnMigrationTaskEditSource");
              this.m_BtnMigrationTaskEditSource.Click += new System.EventHandler(this.m_BtnMigrationTaskEditSource_Click);
              // 
              // m_BtnMigrationTaskEditTarget
              // 
              this.m_BtnMigrationTaskEditTarget.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskEditTarget.Image")));
              this.m_BtnMigrationTaskEditTarget.KeyTips = "2";
              this.m_BtnMigrationTaskEditTarget.Name = "m_BtnMigrationTaskEditTarget";
              resources.ApplyResources(this.m_BtnMigrationTaskEditTarget, "m_BtnMigrationTaskEditTarget");
              this.m_BtnMigrationTaskEditTarget.Click += new System.EventHandler(this.m_BtnMigrationTaskEditTarget_Click);
              // 
              // m_BtnMigrationTaskEditStandardAssignment
              // 
              this.m_BtnMigrationTaskEditStandardAssignment.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskEditStandardAssignment.Image")));
              this.m_BtnMigrationTaskEditStandardAssignment.KeyTips = "3";
              this.m_BtnMigrationTaskEditStandardAssignment.Name = "m_BtnMigrationTaskEditStandardAssignment";
              resources.ApplyResources(this.m_BtnMigrationTaskEditStandardAssignment, "m_BtnMigrationTaskEditStandardAssignment");
              this.m_BtnMigrationTaskEditStandardAssignment.Click += new System.EventHandler(this.m_BtnMigrationTaskEditStandardAssignment_Click);
              // 
              // m_BtnMigrationTaskEditOptions
              // 
              this.m_BtnMigrationTaskEditOptions.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskEditOptions.Image")));
              this.m_BtnMigrationTaskEditOptions.KeyTips = "4";
              this.m_BtnMigrationTaskEditOptions.Name = "m_BtnMigrationTaskEditOptions";
              resources.ApplyResources(this.m_BtnMigrationTaskEditOptions, "m_BtnMigrationTaskEditOptions");
              this.m_BtnMigrationTaskEditOptions.Click += new System.EventHandler(this.m_BtnMigrationTaskEditOptions_Click);
              // 
              // m_BtnMigrationTaskEditCommon
              // 
              this.m_BtnMigrationTaskEditCommon.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskEditCommon.Image")));
              this.m_BtnMigrationTaskEditCommon.KeyTips = "5";
              this.m_BtnMigrationTaskEditCommon.Name = "m_BtnMigrationTaskEditCommon";
              resources.ApplyResources(this.m_BtnMigrationTaskEditCommon, "m_BtnMigrationTaskEditCommon");
              this.m_BtnMigrationTaskEditCommon.Click += new System.EventHandler(this.m_BtnMigrationTaskEditCommon_Click);
              // 
              // m_BtnMigrationTaskDelete
              // 
              this.m_BtnMigrationTaskDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskDelete.Image")));
              this.m_BtnMigrationTaskDelete.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigrationTaskDelete.KeyTips = "TD";
              this.m_BtnMigrationTaskDelete.Name = "m_BtnMigrationTaskDelete";
              this.m_BtnMigrationTaskDelete.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnMigrationTaskDelete, "m_BtnMigrationTaskDelete");
              this.m_BtnMigrationTaskDelete.Click += new System.EventHandler(this.m_BtnMigrationTaskDelete_Click);
              // 
              // m_BtnMigrationTaskIsActive
              // 
              this.m_BtnMigrationTaskIsActive.AutoCheckOnClick = true;
              this.m_BtnMigrationTaskIsActive.BeginGroup = true;
              this.m_BtnMigrationTaskIsActive.FixedSize = new System.Drawing.Size(60, 1);
              this.m_BtnMigrationTaskIsActive.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskIsActive.Image")));
              this.m_BtnMigrationTaskIsActive.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigrationTaskIsActive.KeyTips = "TA";
              this.m_BtnMigrationTaskIsActive.Name = "m_BtnMigrationTaskIsActive";
              this.m_BtnMigrationTaskIsActive.PressedImage = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationTaskIsActive.PressedImage")));
              this.m_BtnMigrationTaskIsActive.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnMigrationTaskIsActive, "m_BtnMigrationTaskIsActive");
              this.m_BtnMigrationTaskIsActive.Click += new System.EventHandler(this.m_BtnMigrationTaskIsActive_Click);
              // 
              // m_RibbonBarMigrationSzenario
              // 
              this.m_RibbonBarMigrationSzenario.AutoOverflowEnabled = true;
              // 
              // 
              // 
              this.m_RibbonBarMigrationSzenario.BackgroundMouseOverStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMigrationSzenario.BackgroundStyle.Class = "";
              this.m_RibbonBarMigrationSzenario.ContainerControlProcessDialogKey = true;
              resources.ApplyResources(this.m_RibbonBarMigrationSzenario, "m_RibbonBarMigrationSzenario");
              this.m_RibbonBarMigrationSzenario.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnCreateMigrationSequence,
            this.m_BtnEditMigrationSzenario,
            this.m_BtnMigrationSequenceDelete});
              this.m_RibbonBarMigrationSzenario.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.m_RibbonBarMigrationSzenario.Name = "m_RibbonBarMigrationSzenario";
              this.m_RibbonBarMigrationSzenario.ResizeOrderIndex = 1;
              this.m_RibbonBarMigrationSzenario.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              // 
              // 
              // 
              this.m_RibbonBarMigrationSzenario.TitleStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMigrationSzenario.TitleStyleMouseOver.Class = "";
              this.m_RibbonBarMigrationSzenario.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
              // 
              // m_BtnCreateMigrationSequence
              // 
              this.m_BtnCreateMigrationSequence.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.m_BtnCreateMigrationSequence.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnCreateMigrationSequence.Image")));
              this.m_BtnCreateMigrationSequence.KeyTips = "SN";
              this.m_BtnCreateMigrationSequence.Name = "m_BtnCreateMigrationSequence";
              resources.ApplyResources(this.m_BtnCreateMigrationSequence, "m_BtnCreateMigrationSequence");
              this.m_BtnCreateMigrationSequence.Click += new System.EventHandler(this.m_BtnCreateMigrationSequence_Click);
              // 
              // m_BtnEditMigrationSzenario
              // 
              this.m_BtnEditMigrationSzenario.AutoExpandOnClick = true;
              this.m_BtnEditMigrationSzenario.BeginGroup = true;
              this.m_BtnEditMigrationSzenario.FixedSize = new System.Drawing.Size(70, 1);
              this.m_BtnEditMigrationSzenario.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnEditMigrationSzenario.Image")));
              this.m_BtnEditMigrationSzenario.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnEditMigrationSzenario.KeyTips = "SE";
              this.m_BtnEditMigrationSzenario.Name = "m_BtnEditMigrationSzenario";
              this.m_BtnEditMigrationSzenario.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnMigrationSequenceEditCommon,
            this.m_BtnMigrationSequenceEditOptions,
            this.m_BtnMigrationSequenceEditSfa});
              resources.ApplyResources(this.m_BtnEditMigrationSzenario, "m_BtnEditMigrationSzenario");
              // 
              // m_BtnMigrationSequenceEditCommon
              // 
              this.m_BtnMigrationSequenceEditCommon.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationSequenceEditCommon.Image")));
              this.m_BtnMigrationSequenceEditCommon.Name = "m_BtnMigrationSequenceEditCommon";
              resources.ApplyResources(this.m_BtnMigrationSequenceEditCommon, "m_BtnMigrationSequenceEditCommon");
              this.m_BtnMigrationSequenceEditCommon.Click += new System.EventHandler(this.m_BtnMigrationSequenceEditCommon_Click);
              // 
              // m_BtnMigrationSequenceEditOptions
              // 
              this.m_BtnMigrationSequenceEditOptions.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationSequenceEditOptions.Image")));
              this.m_BtnMigrationSequenceEditOptions.Name = "m_BtnMigrationSequenceEditOptions";
              resources.ApplyResources(this.m_BtnMigrationSequenceEditOptions, "m_BtnMigrationSequenceEditOptions");
              this.m_BtnMigrationSequenceEditOptions.Click += new System.EventHandler(this.m_BtnMigrationSequenceEditOptions_Click);
              // 
              // m_BtnMigrationSequenceEditSfa
              // 
              this.m_BtnMigrationSequenceEditSfa.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationSequenceEditSfa.Image")));
              this.m_BtnMigrationSequenceEditSfa.Name = "m_BtnMigrationSequenceEditSfa";
              resources.ApplyResources(this.m_BtnMigrationSequenceEditSfa, "m_BtnMigrationSequenceEditSfa");
              this.m_BtnMigrationSequenceEditSfa.Click += new System.EventHandler(this.m_BtnMigrationSequenceEditSfa_Click);
              // 
              // m_BtnMigrationSequenceDelete
              // 
              this.m_BtnMigrationSequenceDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnMigrationSequenceDelete.Image")));
              this.m_BtnMigrationSequenceDelete.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnMigrationSequenceDelete.KeyTips = "SD";
              this.m_BtnMigrationSequenceDelete.Name = "m_BtnMigrationSequenceDelete";
              this.m_BtnMigrationSequenceDelete.SubItemsExpandWidth = 14;
              resources.ApplyResources(this.m_BtnMigrationSequenceDelete, "m_BtnMigrationSequenceDelete");
              this.m_BtnMigrationSequenceDelete.Click += new System.EventHandler(this.m_BtnSequenceDelete_Click);
              // 
              // m_RibbonBarMigration
              // 
              this.m_RibbonBarMigration.AutoOverflowEnabled = true;
              // 
              // 
              // 
              this.m_RibbonBarMigration.BackgroundMouseOverStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMigration.BackgroundStyle.Class = "";
              this.m_RibbonBarMigration.ContainerControlProcessDialogKey = true;
              resources.ApplyResources(this.m_RibbonBarMigration, "m_RibbonBarMigration");
              this.m_RibbonBarMigration.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnStartMigration,
            this.m_BtnCancelMigration});
              this.m_RibbonBarMigration.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.m_RibbonBarMigration.Name = "m_RibbonBarMigration";
              this.m_RibbonBarMigration.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              // 
              // 
              // 
              this.m_RibbonBarMigration.TitleStyle.Class = "";
              // 
              // 
              // 
              this.m_RibbonBarMigration.TitleStyleMouseOver.Class = "";
              this.m_RibbonBarMigration.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
              // 
              // m_BtnStartMigration
              // 
              this.m_BtnStartMigration.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.m_BtnStartMigration.FixedSize = new System.Drawing.Size(145, 1);
              this.m_BtnStartMigration.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnStartMigration.Image")));
              this.m_BtnStartMigration.ImageFixedSize = new System.Drawing.Size(32, 32);
              this.m_BtnStartMigration.KeyTips = "M";
              this.m_BtnStartMigration.Name = "m_BtnStartMigration";
              this.m_SuperTooltip.SetSuperTooltip(this.m_BtnStartMigration, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("m_BtnStartMigration.SuperTooltip"), resources.GetString("m_BtnStartMigration.SuperTooltip1"), resources.GetString("m_BtnStartMigration.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("m_BtnStartMigration.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("m_BtnStartMigration.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("m_BtnStartMigration.SuperTooltip5")))));
              resources.ApplyResources(this.m_BtnStartMigration, "m_BtnStartMigration");
              this.m_BtnStartMigration.Click += new System.EventHandler(this.m_BtnStartMigration_Click);
              // 
              // m_BtnCancelMigration
              // 
              this.m_BtnCancelMigration.BeginGroup = true;
              this.m_BtnCancelMigration.FixedSize = new System.Drawing.Size(55, 1);
              this.m_BtnCancelMigration.GlobalName = "Btn_Break_Migration";
              this.m_BtnCancelMigration.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnCancelMigration.Image")));
              this.m_BtnCancelMigration.ImageFixedSize = new System.Drawing.Size(24, 24);
              this.m_BtnCancelMigration.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.m_BtnCancelMigration.KeyTips = "CA";
              this.m_BtnCancelMigration.Name = "m_BtnCancelMigration";
              resources.ApplyResources(this.m_BtnCancelMigration, "m_BtnCancelMigration");
              this.m_BtnCancelMigration.Click += new System.EventHandler(this.m_BtnCancelMigration_Click);
              // 
              // m_RibbonTabDatabase
              // 
              this.m_RibbonTabDatabase.CanCustomize = false;
              this.m_RibbonTabDatabase.Checked = true;
              this.m_RibbonTabDatabase.KeyTips = "A";
              this.m_RibbonTabDatabase.Name = "m_RibbonTabDatabase";
              this.m_RibbonTabDatabase.Panel = this.m_RibbonPaneDatabase;
              resources.ApplyResources(this.m_RibbonTabDatabase, "m_RibbonTabDatabase");
              // 
              // m_RbtEx2013Settings
              // 
              this.m_RbtEx2013Settings.AutoCheckOnClick = true;
              this.m_RbtEx2013Settings.Name = "m_RbtEx2013Settings";
              this.m_RbtEx2013Settings.Panel = this.ribbonPanel1;
              resources.ApplyResources(this.m_RbtEx2013Settings, "m_RbtEx2013Settings");
              this.m_RbtEx2013Settings.Visible = false;
              // 
              // m_Office2007StartButton
              // 
              this.m_Office2007StartButton.AutoExpandOnClick = true;
              this.m_Office2007StartButton.CanCustomize = false;
              this.m_Office2007StartButton.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
              this.m_Office2007StartButton.Image = ((System.Drawing.Image)(resources.GetObject("m_Office2007StartButton.Image")));
              this.m_Office2007StartButton.ImageFixedSize = new System.Drawing.Size(24, 24);
              this.m_Office2007StartButton.ImagePaddingHorizontal = 2;
              this.m_Office2007StartButton.ImagePaddingVertical = 2;
              this.m_Office2007StartButton.Name = "m_Office2007StartButton";
              this.m_Office2007StartButton.ShowSubItems = false;
              this.m_Office2007StartButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
              resources.ApplyResources(this.m_Office2007StartButton, "m_Office2007StartButton");
              // 
              // itemContainer1
              // 
              // 
              // 
              // 
              this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
              this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
              this.itemContainer1.MinimumSize = new System.Drawing.Size(200, 0);
              this.itemContainer1.Name = "itemContainer1";
              this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.itemContainer5});
              // 
              // itemContainer2
              // 
              // 
              // 
              // 
              this.itemContainer2.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
              this.itemContainer2.ItemSpacing = 0;
              this.itemContainer2.Name = "itemContainer2";
              this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3});
              // 
              // itemContainer3
              // 
              // 
              // 
              // 
              this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
              this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
              this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
              this.itemContainer3.Name = "itemContainer3";
              this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem14,
            this.buttonItem15,
            this.buttonItem17,
            this.m_BtnShowInfoDlg,
            this.m_BtnShowStartWizard,
            this.buttonItem20});
              // 
              // buttonItem14
              // 
              this.buttonItem14.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.buttonItem14.GlobalItem = false;
              this.buttonItem14.GlobalName = "BtnOpenReport";
              this.buttonItem14.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem14.Image")));
              this.buttonItem14.KeyTips = "1";
              this.buttonItem14.Name = "buttonItem14";
              this.buttonItem14.SubItemsExpandWidth = 24;
              resources.ApplyResources(this.buttonItem14, "buttonItem14");
              // 
              // buttonItem15
              // 
              this.buttonItem15.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.buttonItem15.GlobalItem = false;
              this.buttonItem15.GlobalName = "BtnSaveSettings";
              this.buttonItem15.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem15.Image")));
              this.buttonItem15.KeyTips = "2";
              this.buttonItem15.Name = "buttonItem15";
              this.buttonItem15.SubItemsExpandWidth = 24;
              resources.ApplyResources(this.buttonItem15, "buttonItem15");
              // 
              // buttonItem17
              // 
              this.buttonItem17.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.buttonItem17.Enabled = false;
              this.buttonItem17.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem17.Image")));
              this.buttonItem17.KeyTips = "3";
              this.buttonItem17.Name = "buttonItem17";
              this.buttonItem17.SubItemsExpandWidth = 24;
              resources.ApplyResources(this.buttonItem17, "buttonItem17");
              // 
              // m_BtnShowInfoDlg
              // 
              this.m_BtnShowInfoDlg.BeginGroup = true;
              this.m_BtnShowInfoDlg.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.m_BtnShowInfoDlg.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnShowInfoDlg.Image")));
              this.m_BtnShowInfoDlg.KeyTips = "4";
              this.m_BtnShowInfoDlg.Name = "m_BtnShowInfoDlg";
              resources.ApplyResources(this.m_BtnShowInfoDlg, "m_BtnShowInfoDlg");
              this.m_BtnShowInfoDlg.Click += new System.EventHandler(this.m_BtnShowInfoDlg_Click);
              // 
              // m_BtnShowStartWizard
              // 
              this.m_BtnShowStartWizard.BeginGroup = true;
              this.m_BtnShowStartWizard.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.m_BtnShowStartWizard.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnShowStartWizard.Image")));
              this.m_BtnShowStartWizard.Name = "m_BtnShowStartWizard";
              resources.ApplyResources(this.m_BtnShowStartWizard, "m_BtnShowStartWizard");
              this.m_BtnShowStartWizard.Click += new System.EventHandler(this.m_BtnShowStartWizard_Click);
              // 
              // buttonItem20
              // 
              this.buttonItem20.BeginGroup = true;
              this.buttonItem20.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.buttonItem20.Enabled = false;
              this.buttonItem20.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem20.Image")));
              this.buttonItem20.KeyTips = "5";
              this.buttonItem20.Name = "buttonItem20";
              resources.ApplyResources(this.buttonItem20, "buttonItem20");
              // 
              // itemContainer5
              // 
              // 
              // 
              // 
              this.itemContainer5.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
              this.itemContainer5.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
              this.itemContainer5.Name = "itemContainer5";
              this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem23,
            this.m_BtnCloseApplication});
              // 
              // buttonItem23
              // 
              this.buttonItem23.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.buttonItem23.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
              this.buttonItem23.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem23.Image")));
              this.buttonItem23.Name = "buttonItem23";
              this.buttonItem23.SubItemsExpandWidth = 24;
              resources.ApplyResources(this.buttonItem23, "buttonItem23");
              this.buttonItem23.Click += new System.EventHandler(this.buttonItem23_Click);
              // 
              // m_BtnCloseApplication
              // 
              this.m_BtnCloseApplication.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.m_BtnCloseApplication.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
              this.m_BtnCloseApplication.FixedSize = new System.Drawing.Size(150, 0);
              this.m_BtnCloseApplication.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnCloseApplication.Image")));
              this.m_BtnCloseApplication.Name = "m_BtnCloseApplication";
              this.m_BtnCloseApplication.SubItemsExpandWidth = 24;
              resources.ApplyResources(this.m_BtnCloseApplication, "m_BtnCloseApplication");
              this.m_BtnCloseApplication.Click += new System.EventHandler(this.m_BtnCloseApplication_Click);
              // 
              // m_BtnSaveQat
              // 
              this.m_BtnSaveQat.Enabled = false;
              this.m_BtnSaveQat.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSaveQat.Image")));
              this.m_BtnSaveQat.Name = "m_BtnSaveQat";
              this.m_SuperTooltip.SetSuperTooltip(this.m_BtnSaveQat, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("m_BtnSaveQat.SuperTooltip"), resources.GetString("m_BtnSaveQat.SuperTooltip1"), resources.GetString("m_BtnSaveQat.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("m_BtnSaveQat.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("m_BtnSaveQat.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("m_BtnSaveQat.SuperTooltip5")))));
              resources.ApplyResources(this.m_BtnSaveQat, "m_BtnSaveQat");
              this.m_BtnSaveQat.Click += new System.EventHandler(this.m_BtnSaveQat_Click);
              // 
              // m_BtnRejectChanges
              // 
              this.m_BtnRejectChanges.Enabled = false;
              this.m_BtnRejectChanges.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnRejectChanges.Image")));
              this.m_BtnRejectChanges.Name = "m_BtnRejectChanges";
              this.m_SuperTooltip.SetSuperTooltip(this.m_BtnRejectChanges, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("m_BtnRejectChanges.SuperTooltip"), resources.GetString("m_BtnRejectChanges.SuperTooltip1"), resources.GetString("m_BtnRejectChanges.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("m_BtnRejectChanges.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("m_BtnRejectChanges.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("m_BtnRejectChanges.SuperTooltip5")))));
              resources.ApplyResources(this.m_BtnRejectChanges, "m_BtnRejectChanges");
              this.m_BtnRejectChanges.Click += new System.EventHandler(this.m_BtnRejectChanges_Click);
              // 
              // buttonItem16
              // 
              this.buttonItem16.BeginGroup = true;
              this.buttonItem16.GlobalItem = false;
              this.buttonItem16.GlobalName = "Btn_CreateLink";
              this.buttonItem16.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonItem16.Icon")));
              this.buttonItem16.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.buttonItem16.Name = "buttonItem16";
              resources.ApplyResources(this.buttonItem16, "buttonItem16");
              // 
              // m_StatusBar
              // 
              resources.ApplyResources(this.m_StatusBar, "m_StatusBar");
              this.m_StatusBar.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
              this.m_StatusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
              this.m_StatusBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
              this.m_StatusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LblVersionInfo,
            this.m_LblStatus,
            this.m_LblUpdateState,
            this.labelItem4,
            this.m_StatusContainerCountry});
              this.m_StatusBar.Name = "m_StatusBar";
              this.m_StatusBar.Stretch = true;
              this.m_StatusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.m_StatusBar.TabStop = false;
              // 
              // m_LblVersionInfo
              // 
              this.m_LblVersionInfo.Name = "m_LblVersionInfo";
              resources.ApplyResources(this.m_LblVersionInfo, "m_LblVersionInfo");
              this.m_LblVersionInfo.Width = 420;
              // 
              // m_LblStatus
              // 
              this.m_LblStatus.BeginGroup = true;
              this.m_LblStatus.Name = "m_LblStatus";
              resources.ApplyResources(this.m_LblStatus, "m_LblStatus");
              // 
              // m_LblUpdateState
              // 
              this.m_LblUpdateState.Name = "m_LblUpdateState";
              resources.ApplyResources(this.m_LblUpdateState, "m_LblUpdateState");
              // 
              // labelItem4
              // 
              this.labelItem4.BeginGroup = true;
              this.labelItem4.Name = "labelItem4";
              this.labelItem4.Stretch = true;
              resources.ApplyResources(this.labelItem4, "labelItem4");
              // 
              // m_StatusContainerCountry
              // 
              // 
              // 
              // 
              this.m_StatusContainerCountry.BackgroundStyle.Class = "";
              this.m_StatusContainerCountry.BeginGroup = true;
              this.m_StatusContainerCountry.Name = "m_StatusContainerCountry";
              this.m_StatusContainerCountry.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnSelectLanguageGermany,
            this.m_BtnSelectLanguageUnitedKingdom,
            this.m_BtnSelectLanguagePoland,
            this.m_BtnSelectLanguageNetherland});
              // 
              // m_BtnSelectLanguageGermany
              // 
              this.m_BtnSelectLanguageGermany.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSelectLanguageGermany.Image")));
              this.m_BtnSelectLanguageGermany.ImageFixedSize = new System.Drawing.Size(28, 14);
              this.m_BtnSelectLanguageGermany.Name = "m_BtnSelectLanguageGermany";
              resources.ApplyResources(this.m_BtnSelectLanguageGermany, "m_BtnSelectLanguageGermany");
              this.m_BtnSelectLanguageGermany.Click += new System.EventHandler(this.m_BtnSelectLanguageGermany_Click);
              // 
              // m_BtnSelectLanguageUnitedKingdom
              // 
              this.m_BtnSelectLanguageUnitedKingdom.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSelectLanguageUnitedKingdom.Image")));
              this.m_BtnSelectLanguageUnitedKingdom.ImageFixedSize = new System.Drawing.Size(32, 16);
              this.m_BtnSelectLanguageUnitedKingdom.Name = "m_BtnSelectLanguageUnitedKingdom";
              resources.ApplyResources(this.m_BtnSelectLanguageUnitedKingdom, "m_BtnSelectLanguageUnitedKingdom");
              this.m_BtnSelectLanguageUnitedKingdom.Click += new System.EventHandler(this.m_BtnSelectLanguageUnitedKingdom_Click);
              // 
              // m_BtnSelectLanguagePoland
              // 
              this.m_BtnSelectLanguagePoland.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSelectLanguagePoland.Image")));
              this.m_BtnSelectLanguagePoland.ImageFixedSize = new System.Drawing.Size(28, 16);
              this.m_BtnSelectLanguagePoland.Name = "m_BtnSelectLanguagePoland";
              resources.ApplyResources(this.m_BtnSelectLanguagePoland, "m_BtnSelectLanguagePoland");
              this.m_BtnSelectLanguagePoland.Visible = false;
              this.m_BtnSelectLanguagePoland.Click += new System.EventHandler(this.m_BtnSelectLanguagePoland_Click);
              // 
              // m_BtnSelectLanguageNetherland
              // 
              this.m_BtnSelectLanguageNetherland.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnSelectLanguageNetherland.Image")));
              this.m_BtnSelectLanguageNetherland.ImageFixedSize = new System.Drawing.Size(28, 16);
              this.m_BtnSelectLanguageNetherland.Name = "m_BtnSelectLanguageNetherland";
              resources.ApplyResources(this.m_BtnSelectLanguageNetherland, "m_BtnSelectLanguageNetherland");
              this.m_BtnSelectLanguageNetherland.Visible = false;
              this.m_BtnSelectLanguageNetherland.Click += new System.EventHandler(this.m_BtnSelectLanguageNetherland_Click);
              // 
              // labelItem2
              // 
              this.labelItem2.Name = "labelItem2";
              this.labelItem2.Stretch = true;
              resources.ApplyResources(this.labelItem2, "labelItem2");
              // 
              // m_ExpandableSplitterNavPaneAndMainContent
              // 
              this.m_ExpandableSplitterNavPaneAndMainContent.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.m_ExpandableSplitterNavPaneAndMainContent.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
              this.m_ExpandableSplitterNavPaneAndMainContent.ExpandableControl = this.m_NavigationPane;
              this.m_ExpandableSplitterNavPaneAndMainContent.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.m_ExpandableSplitterNavPaneAndMainContent.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
              this.m_ExpandableSplitterNavPaneAndMainContent.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
              this.m_ExpandableSplitterNavPaneAndMainContent.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
              this.m_ExpandableSplitterNavPaneAndMainContent.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
              this.m_ExpandableSplitterNavPaneAndMainContent.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
              this.m_ExpandableSplitterNavPaneAndMainContent.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.m_ExpandableSplitterNavPaneAndMainContent.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
              this.m_ExpandableSplitterNavPaneAndMainContent.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.m_ExpandableSplitterNavPaneAndMainContent.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
              this.m_ExpandableSplitterNavPaneAndMainContent.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
              resources.ApplyResources(this.m_ExpandableSplitterNavPaneAndMainContent, "m_ExpandableSplitterNavPaneAndMainContent");
              this.m_ExpandableSplitterNavPaneAndMainContent.Name = "m_ExpandableSplitterNavPaneAndMainContent";
              this.m_ExpandableSplitterNavPaneAndMainContent.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
              this.m_ExpandableSplitterNavPaneAndMainContent.TabStop = false;
              // 
              // m_NavigationPane
              // 
              this.m_NavigationPane.ConfigureItemVisible = false;
              this.m_NavigationPane.Controls.Add(this.m_NavigationPanePanelMigratedFolders);
              this.m_NavigationPane.Controls.Add(this.m_NavigationPanePanelMigrationDefinitions);
              resources.ApplyResources(this.m_NavigationPane, "m_NavigationPane");
              this.m_NavigationPane.ItemPaddingBottom = 2;
              this.m_NavigationPane.ItemPaddingTop = 2;
              this.m_NavigationPane.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_NavPaneBtnMigrationDefinitions,
            this.m_NavPaneBtnMigrationElements});
              this.m_NavigationPane.Name = "m_NavigationPane";
              this.m_NavigationPane.NavigationBarHeight = 67;
              // 
              // 
              // 
              this.m_NavigationPane.TitlePanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_NavigationPane.TitlePanel.Dock")));
              this.m_NavigationPane.TitlePanel.Font = ((System.Drawing.Font)(resources.GetObject("m_NavigationPane.TitlePanel.Font")));
              this.m_NavigationPane.TitlePanel.Location = ((System.Drawing.Point)(resources.GetObject("m_NavigationPane.TitlePanel.Location")));
              this.m_NavigationPane.TitlePanel.Name = "panelTitle";
              this.m_NavigationPane.TitlePanel.Size = ((System.Drawing.Size)(resources.GetObject("m_NavigationPane.TitlePanel.Size")));
              this.m_NavigationPane.TitlePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
              this.m_NavigationPane.TitlePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
              this.m_NavigationPane.TitlePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
              this.m_NavigationPane.TitlePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.m_NavigationPane.TitlePanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
              this.m_NavigationPane.TitlePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
              this.m_NavigationPane.TitlePanel.Style.GradientAngle = 90;
              this.m_NavigationPane.TitlePanel.Style.MarginLeft = 4;
              this.m_NavigationPane.TitlePanel.TabIndex = ((int)(resources.GetObject("m_NavigationPane.TitlePanel.TabIndex")));
              this.m_NavigationPane.TitlePanel.Text = resources.GetString("m_NavigationPane.TitlePanel.Text");
              // 
              // m_NavigationPanePanelMigratedFolders
              // 
              this.m_NavigationPanePanelMigratedFolders.Controls.Add(this.m_PanelNavPaneContainer);
              resources.ApplyResources(this.m_NavigationPanePanelMigratedFolders, "m_NavigationPanePanelMigratedFolders");
              this.m_NavigationPanePanelMigratedFolders.Name = "m_NavigationPanePanelMigratedFolders";
              this.m_NavigationPanePanelMigratedFolders.ParentItem = this.m_NavPaneBtnMigrationElements;
              // 
              // 
              // 
              this.m_NavigationPanePanelMigratedFolders.Style.Alignment = System.Drawing.StringAlignment.Center;
              this.m_NavigationPanePanelMigratedFolders.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
              this.m_NavigationPanePanelMigratedFolders.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
              this.m_NavigationPanePanelMigratedFolders.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.m_NavigationPanePanelMigratedFolders.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
              this.m_NavigationPanePanelMigratedFolders.Style.GradientAngle = 90;
              // 
              // m_PanelNavPaneContainer
              // 
              this.m_PanelNavPaneContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
              this.m_PanelNavPaneContainer.Controls.Add(this.m_PanelMigratedFolderTreeViewMigratedFolders);
              resources.ApplyResources(this.m_PanelNavPaneContainer, "m_PanelNavPaneContainer");
              this.m_PanelNavPaneContainer.Name = "m_PanelNavPaneContainer";
              // 
              // m_PanelMigratedFolderTreeViewMigratedFolders
              // 
              // 
              // 
              // 
              this.m_PanelMigratedFolderTreeViewMigratedFolders.CanvasColor = System.Drawing.SystemColors.Control;
              resources.ApplyResources(this.m_PanelMigratedFolderTreeViewMigratedFolders, "m_PanelMigratedFolderTreeViewMigratedFolders");
              this.m_PanelMigratedFolderTreeViewMigratedFolders.Name = "m_PanelMigratedFolderTreeViewMigratedFolders";
              // 
              // 
              // 
              this.m_PanelMigratedFolderTreeViewMigratedFolders.Style.Alignment = System.Drawing.StringAlignment.Center;
              this.m_PanelMigratedFolderTreeViewMigratedFolders.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
              this.m_PanelMigratedFolderTreeViewMigratedFolders.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
              this.m_PanelMigratedFolderTreeViewMigratedFolders.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
              this.m_PanelMigratedFolderTreeViewMigratedFolders.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.m_PanelMigratedFolderTreeViewMigratedFolders.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
              this.m_PanelMigratedFolderTreeViewMigratedFolders.Style.GradientAngle = 90;
              // 
              // m_NavPaneBtnMigrationElements
              // 
              this.m_NavPaneBtnMigrationElements.CanCustomize = false;
              this.m_NavPaneBtnMigrationElements.Checked = true;
              this.m_NavPaneBtnMigrationElements.Image = ((System.Drawing.Image)(resources.GetObject("m_NavPaneBtnMigrationElements.Image")));
              this.m_NavPaneBtnMigrationElements.ImageFixedSize = new System.Drawing.Size(16, 16);
              this.m_NavPaneBtnMigrationElements.Name = "m_NavPaneBtnMigrationElements";
              this.m_NavPaneBtnMigrationElements.OptionGroup = "navBar";
              resources.ApplyResources(this.m_NavPaneBtnMigrationElements, "m_NavPaneBtnMigrationElements");
              this.m_NavPaneBtnMigrationElements.CheckedChanged += new System.EventHandler(this.NavPaneBtnMigrationElements_CheckedChanged);
              // 
              // m_NavigationPanePanelMigrationDefinitions
              // 
              this.m_ContextMenuBar.SetContextMenuEx(this.m_NavigationPanePanelMigrationDefinitions, this.m_ContextTreeView);
              resources.ApplyResources(this.m_NavigationPanePanelMigrationDefinitions, "m_NavigationPanePanelMigrationDefinitions");
              this.m_NavigationPanePanelMigrationDefinitions.Name = "m_NavigationPanePanelMigrationDefinitions";
              this.m_NavigationPanePanelMigrationDefinitions.ParentItem = this.m_NavPaneBtnMigrationDefinitions;
              // 
              // 
              // 
              this.m_NavigationPanePanelMigrationDefinitions.Style.Alignment = System.Drawing.StringAlignment.Center;
              this.m_NavigationPanePanelMigrationDefinitions.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
              this.m_NavigationPanePanelMigrationDefinitions.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
              this.m_NavigationPanePanelMigrationDefinitions.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
              this.m_NavigationPanePanelMigrationDefinitions.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
              this.m_NavigationPanePanelMigrationDefinitions.Style.GradientAngle = 90;
              // 
              // m_NavPaneBtnMigrationDefinitions
              // 
              this.m_NavPaneBtnMigrationDefinitions.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.m_NavPaneBtnMigrationDefinitions.CanCustomize = false;
              this.m_NavPaneBtnMigrationDefinitions.Image = ((System.Drawing.Image)(resources.GetObject("m_NavPaneBtnMigrationDefinitions.Image")));
              this.m_NavPaneBtnMigrationDefinitions.Name = "m_NavPaneBtnMigrationDefinitions";
              this.m_NavPaneBtnMigrationDefinitions.OptionGroup = "navBar";
              resources.ApplyResources(this.m_NavPaneBtnMigrationDefinitions, "m_NavPaneBtnMigrationDefinitions");
              this.m_NavPaneBtnMigrationDefinitions.CheckedChanged += new System.EventHandler(this.NavPaneBtnMigrationDefinitions_CheckedChanged);
              // 
              // m_SuperTooltip
              // 
              this.m_SuperTooltip.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              // 
              // m_ContextMenuBar
              // 
              resources.ApplyResources(this.m_ContextMenuBar, "m_ContextMenuBar");
              this.m_ContextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_ContextTreeView,
            this.buttonItem6,
            this.buttonItem7});
              this.m_ContextMenuBar.Name = "m_ContextMenuBar";
              this.m_ContextMenuBar.Stretch = true;
              this.m_ContextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
              this.m_ContextMenuBar.TabStop = false;
              // 
              // m_ContextTreeView
              // 
              this.m_ContextTreeView.AutoExpandOnClick = true;
              this.m_ContextTreeView.Name = "m_ContextTreeView";
              this.m_ContextTreeView.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_ContextTreeViewHeadline,
            this.m_ContextStartMigration,
            this.m_ContextSequenceNew,
            this.m_ContextSequenceEdit,
            this.m_ContextSequenceDelete,
            this.m_ContextTaskNew,
            this.m_ContextTaskWizard,
            this.m_ContextTaskOptions,
            this.m_ContextTaskDelete,
            this.m_ContextTaskActive});
              resources.ApplyResources(this.m_ContextTreeView, "m_ContextTreeView");
              this.m_ContextTreeView.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.m_ContextTreeView_PopupOpen);
              // 
              // m_ContextTreeViewHeadline
              // 
              this.m_ContextTreeViewHeadline.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
              this.m_ContextTreeViewHeadline.Height = 50;
              this.m_ContextTreeViewHeadline.Name = "m_ContextTreeViewHeadline";
              this.m_ContextTreeViewHeadline.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
              this.m_ContextTreeViewHeadline.TextAlignment = System.Drawing.StringAlignment.Center;
              // 
              // m_ContextStartMigration
              // 
              this.m_ContextStartMigration.Image = ((System.Drawing.Image)(resources.GetObject("m_ContextStartMigration.Image")));
              this.m_ContextStartMigration.Name = "m_ContextStartMigration";
              resources.ApplyResources(this.m_ContextStartMigration, "m_ContextStartMigration");
              this.m_ContextStartMigration.Click += new System.EventHandler(this.m_ContextStartMigration_Click);
              // 
              // m_ContextSequenceNew
              // 
              this.m_ContextSequenceNew.BeginGroup = true;
              this.m_ContextSequenceNew.Image = ((System.Drawing.Image)(resources.GetObject("m_ContextSequenceNew.Image")));
              this.m_ContextSequenceNew.Name = "m_ContextSequenceNew";
              resources.ApplyResources(this.m_ContextSequenceNew, "m_ContextSequenceNew");
              this.m_ContextSequenceNew.Click += new System.EventHandler(this.m_ContextSequenceNew_Click);
              // 
              // m_ContextSequenceEdit
              // 
              this.m_ContextSequenceEdit.Image = ((System.Drawing.Image)(resources.GetObject("m_ContextSequenceEdit.Image")));
              this.m_ContextSequenceEdit.Name = "m_ContextSequenceEdit";
              resources.ApplyResources(this.m_ContextSequenceEdit, "m_ContextSequenceEdit");
              this.m_ContextSequenceEdit.Click += new System.EventHandler(this.m_ContextSequenceEdit_Click);
              // 
              // m_ContextSequenceDelete
              // 
              this.m_ContextSequenceDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_ContextSequenceDelete.Image")));
              this.m_ContextSequenceDelete.Name = "m_ContextSequenceDelete";
              resources.ApplyResources(this.m_ContextSequenceDelete, "m_ContextSequenceDelete");
              this.m_ContextSequenceDelete.Click += new System.EventHandler(this.m_ContextSequenceDelete_Click);
              // 
              // m_ContextTaskNew
              // 
              this.m_ContextTaskNew.BeginGroup = true;
              this.m_ContextTaskNew.Image = ((System.Drawing.Image)(resources.GetObject("m_ContextTaskNew.Image")));
              this.m_ContextTaskNew.Name = "m_ContextTaskNew";
              resources.ApplyResources(this.m_ContextTaskNew, "m_ContextTaskNew");
              this.m_ContextTaskNew.Click += new System.EventHandler(this.m_ContextTaskNew_Click);
              // 
              // m_ContextTaskWizard
              // 
              this.m_ContextTaskWizard.Image = ((System.Drawing.Image)(resources.GetObject("m_ContextTaskWizard.Image")));
              this.m_ContextTaskWizard.Name = "m_ContextTaskWizard";
              resources.ApplyResources(this.m_ContextTaskWizard, "m_ContextTaskWizard");
              this.m_ContextTaskWizard.Click += new System.EventHandler(this.m_ContextTaskWizard_Click);
              // 
              // m_ContextTaskOptions
              // 
              this.m_ContextTaskOptions.Image = ((System.Drawing.Image)(resources.GetObject("m_ContextTaskOptions.Image")));
              this.m_ContextTaskOptions.Name = "m_ContextTaskOptions";
              this.m_ContextTaskOptions.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_ContextTaskOptionsSource,
            this.m_ContextTaskOptionsTarget,
            this.m_ContextTaskOptionsSfa,
            this.m_ContextTaskOptionsOptions,
            this.m_ContextTaskOptionsCommon});
              resources.ApplyResources(this.m_ContextTaskOptions, "m_ContextTaskOptions");
              // 
              // m_ContextTaskOptionsSource
              // 
              this.m_ContextTaskOptionsSource.Name = "m_ContextTaskOptionsSource";
              resources.ApplyResources(this.m_ContextTaskOptionsSource, "m_ContextTaskOptionsSource");
              this.m_ContextTaskOptionsSource.Click += new System.EventHandler(this.m_ContextTaskOptionsSource_Click);
              // 
              // m_ContextTaskOptionsTarget
              // 
              this.m_ContextTaskOptionsTarget.Name = "m_ContextTaskOptionsTarget";
              resources.ApplyResources(this.m_ContextTaskOptionsTarget, "m_ContextTaskOptionsTarget");
              this.m_ContextTaskOptionsTarget.Click += new System.EventHandler(this.m_ContextTaskOptionsTarget_Click);
              // 
              // m_ContextTaskOptionsSfa
              // 
              this.m_ContextTaskOptionsSfa.Name = "m_ContextTaskOptionsSfa";
              resources.ApplyResources(this.m_ContextTaskOptionsSfa, "m_ContextTaskOptionsSfa");
              this.m_ContextTaskOptionsSfa.Click += new System.EventHandler(this.m_ContextTaskOptionsSfa_Click);
              // 
              // m_ContextTaskOptionsOptions
              // 
              this.m_ContextTaskOptionsOptions.Name = "m_ContextTaskOptionsOptions";
              resources.ApplyResources(this.m_ContextTaskOptionsOptions, "m_ContextTaskOptionsOptions");
              this.m_ContextTaskOptionsOptions.Click += new System.EventHandler(this.m_ContextTaskOptionsOptions_Click);
              // 
              // m_ContextTaskOptionsCommon
              // 
              this.m_ContextTaskOptionsCommon.Name = "m_ContextTaskOptionsCommon";
              resources.ApplyResources(this.m_ContextTaskOptionsCommon, "m_ContextTaskOptionsCommon");
              this.m_ContextTaskOptionsCommon.Click += new System.EventHandler(this.m_ContextTaskOptionsCommon_Click);
              // 
              // m_ContextTaskDelete
              // 
              this.m_ContextTaskDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_ContextTaskDelete.Image")));
              this.m_ContextTaskDelete.Name = "m_ContextTaskDelete";
              resources.ApplyResources(this.m_ContextTaskDelete, "m_ContextTaskDelete");
              this.m_ContextTaskDelete.Click += new System.EventHandler(this.m_ContextTaskDelete_Click);
              // 
              // m_ContextTaskActive
              // 
              this.m_ContextTaskActive.Name = "m_ContextTaskActive";
              resources.ApplyResources(this.m_ContextTaskActive, "m_ContextTaskActive");
              this.m_ContextTaskActive.Click += new System.EventHandler(this.m_ContextTaskActive_Click);
              // 
              // buttonItem6
              // 
              this.buttonItem6.AutoExpandOnClick = true;
              this.buttonItem6.Name = "buttonItem6";
              resources.ApplyResources(this.buttonItem6, "buttonItem6");
              // 
              // buttonItem7
              // 
              this.buttonItem7.AutoExpandOnClick = true;
              this.buttonItem7.Name = "buttonItem7";
              resources.ApplyResources(this.buttonItem7, "buttonItem7");
              // 
              // checkBoxItem1
              // 
              this.checkBoxItem1.Name = "checkBoxItem1";
              resources.ApplyResources(this.checkBoxItem1, "checkBoxItem1");
              // 
              // checkBoxItem2
              // 
              this.checkBoxItem2.Name = "checkBoxItem2";
              resources.ApplyResources(this.checkBoxItem2, "checkBoxItem2");
              // 
              // Form_Main
              // 
              resources.ApplyResources(this, "$this");
              this.Controls.Add(this.m_ContextMenuBar);
              this.Controls.Add(this.m_ExpandableSplitterNavPaneAndMainContent);
              this.Controls.Add(this.m_NavigationPane);
              this.Controls.Add(this.m_RibbonControlMain);
              this.Controls.Add(this.m_StatusBar);
              this.Name = "Form_Main";
              this.Activated += new System.EventHandler(this.Form_Main_Activated);
              this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
              this.Load += new System.EventHandler(this.Form_Main_Load);
              this.m_RibbonControlMain.ResumeLayout(false);
              this.m_RibbonControlMain.PerformLayout();
              this.ribbonPanel1.ResumeLayout(false);
              this.m_RibbonPaneDatabase.ResumeLayout(false);
              ((System.ComponentModel.ISupportInitialize)(this.m_StatusBar)).EndInit();
              this.m_NavigationPane.ResumeLayout(false);
              this.m_NavigationPanePanelMigratedFolders.ResumeLayout(false);
              this.m_PanelNavPaneContainer.ResumeLayout(false);
              ((System.ComponentModel.ISupportInitialize)(this.m_ContextMenuBar)).EndInit();
              this.ResumeLayout(false);

          }
      }
}
