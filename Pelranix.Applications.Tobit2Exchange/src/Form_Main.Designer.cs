namespace Pelranix.Applications.Tobit2Exchange
{
    public partial class Form_Main : DevComponents.DotNetBar.Office2007RibbonForm
    {
        private const string ConstEncryptionKey = "PLACEHOLDER-KEY-32-CHARACTERS-00"; // the key FormGeneralOptions encrypts with
        private const string ConstRgbIV = "PLACEHOLDER-IV16";

        private System.Windows.Forms.SaveFileDialog m_SaveFileDialog_Link;
        private System.Windows.Forms.OpenFileDialog m_OpenFileDialog_TakeLicense;
        private DevComponents.DotNetBar.TabItem m_TabItem_UserAssignment;
        private DevComponents.DotNetBar.RibbonControl m_RibbonControlMain;
        private DevComponents.DotNetBar.Office2007StartButton m_Office2007StartButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem buttonItem23;
        private DevComponents.DotNetBar.ButtonItem m_BtnCloseApplication;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.ButtonItem m_BtnShowInfoDlg;
        private DevComponents.DotNetBar.ButtonItem buttonItem20;
        private DevComponents.DotNetBar.Bar m_StatusBar;
        private DevComponents.DotNetBar.LabelItem m_LblVersionInfo;
        private DevComponents.DotNetBar.LabelItem labelItem2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.ItemContainer m_StatusContainerCountry;
        private DevComponents.DotNetBar.ButtonItem m_BtnSelectLanguageGermany;
        private DevComponents.DotNetBar.ButtonItem m_BtnSelectLanguageUnitedKingdom;
        private DevComponents.DotNetBar.ButtonItem m_BtnSelectLanguagePoland;
        private DevComponents.DotNetBar.ButtonItem m_BtnSelectLanguageNetherland;
        private DevComponents.DotNetBar.ButtonItem m_BtnSaveQat;
        private DevComponents.DotNetBar.RibbonPanel m_RibbonPaneDatabase;
        private DevComponents.DotNetBar.RibbonBar m_RibbonBarMigrationSzenario;
        private DevComponents.DotNetBar.ButtonItem m_BtnCreateMigrationSequence;
        private DevComponents.DotNetBar.RibbonTabItem m_RibbonTabDatabase;
        private DevComponents.DotNetBar.ButtonItem m_BtnEditMigrationSzenario;
        private DevComponents.DotNetBar.RibbonBar m_RibbonBarMigrationTask;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskNew;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskEditWithWizard;
        private DevComponents.DotNetBar.RibbonBar m_RibbonBarTobitServer;
        private DevComponents.DotNetBar.ButtonItem m_BtnStartTobitFolderInventory;
        private DevComponents.DotNetBar.ExpandableSplitter m_ExpandableSplitterNavPaneAndMainContent;
        private DevComponents.DotNetBar.NavigationPane m_NavigationPane;
        private DevComponents.DotNetBar.NavigationPanePanel m_NavigationPanePanelMigrationDefinitions;
        private DevComponents.DotNetBar.ButtonItem m_NavPaneBtnMigrationDefinitions;
        private DevComponents.DotNetBar.NavigationPanePanel m_NavigationPanePanelMigratedFolders;
        private DevComponents.DotNetBar.ButtonItem m_NavPaneBtnMigrationElements;
        private DevComponents.DotNetBar.SuperTooltip m_SuperTooltip;
        private DevComponents.DotNetBar.LabelItem m_LblStatus;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskIsActive;
        private DevComponents.DotNetBar.RibbonBar m_RibbonBarLicensing;
        private DevComponents.DotNetBar.ButtonItem m_BtnRequestLicense;
        private DevComponents.DotNetBar.ButtonItem m_BtnInstallLicense;
        private DevComponents.DotNetBar.RibbonBar m_RibbonBarMigration;
        private DevComponents.DotNetBar.ButtonItem m_BtnStartMigration;
        private DevComponents.DotNetBar.ButtonItem m_BtnCancelMigration;
        private DevComponents.DotNetBar.ButtonItem m_BtnShowStartWizard;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskOption;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskEditTarget;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskEditStandardAssignment;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskEditOptions;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskEditCommon;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskEditSource;
        private DevComponents.DotNetBar.ButtonItem m_BtnRejectChanges;
        private DevComponents.DotNetBar.ContextMenuBar m_ContextMenuBar;
        private DevComponents.DotNetBar.ButtonItem m_ContextTreeView;
        private DevComponents.DotNetBar.ButtonItem m_ContextSequenceNew;
        private DevComponents.DotNetBar.ButtonItem m_ContextSequenceEdit;
        private DevComponents.DotNetBar.ButtonItem m_ContextSequenceDelete;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskNew;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskWizard;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskOptions;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskOptionsSource;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskOptionsTarget;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskOptionsSfa;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskOptionsOptions;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskOptionsCommon;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskDelete;
        private DevComponents.DotNetBar.ButtonItem m_ContextTaskActive;
        private DevComponents.DotNetBar.ButtonItem m_ContextStartMigration;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationTaskDelete;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationSequenceDelete;
        private DevComponents.DotNetBar.LabelItem m_ContextTreeViewHeadline;
        private DevComponents.DotNetBar.RibbonBar m_RibbonBarMapi;
        private DevComponents.DotNetBar.ButtonItem m_BtnAutoAssignUsers;
        private DevComponents.DotNetBar.ButtonItem m_BtnShowLicenseState;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationSequenceEditOptions;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationSequenceEditSfa;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigrationSequenceEditCommon;
        private System.Windows.Forms.Panel m_PanelNavPaneContainer;
        private DevComponents.DotNetBar.PanelEx m_PanelMigratedFolderTreeViewMigratedFolders;
        private DevComponents.DotNetBar.RibbonBar m_RibbonBarMigratedFolderOptions;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigratedFoldersSelectRootTobitFolders;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigratedFolderShowSubFolders;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigratedFoldersSelectAllMigrationExecutions;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigratedFoldersShowOnlyElementsWithErrors;
        private DevComponents.DotNetBar.ButtonItem m_BtnMigratedFoldersShowSheetMigratedElements;
        private DevComponents.DotNetBar.LabelItem m_LblUpdateState;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem2;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonTabItem m_RbtEx2013Settings;
        private DevComponents.DotNetBar.RibbonBar m_RbLogin;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.CheckBoxItem m_CbIsEx2013;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.LabelItem m_LbUsername;
        private DevComponents.DotNetBar.TextBoxItem m_TbUsername;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.LabelItem m_LbPassword;
        private DevComponents.DotNetBar.TextBoxItem m_TbPassword;
        private DevComponents.DotNetBar.ButtonItem m_BtnTestAndSave;

        private bool m_IsEx2013;
        private string m_Ex2013Username;
        private string m_Ex2013Password;
        private Pelranix.Components.Tools.UserBreak m_UserbreakMigration;
        private T2exApplication m_Application;
        private bool m_FirstTimeActivated;
        private bool m_ShowProgramStartDialogsExecuted;
        private System.Windows.Forms.Timer m_StartTimer;
        private bool m_IsInSetUI;
        private bool m_ConnectedToTobit;
        private bool m_ConnectedToMapi;
        private Pelranix.Applications.Tobit2Exchange.Database.SheetControls.MigrationSequenceSheet m_SheetMigrationSquence;
        private Pelranix.Applications.Tobit2Exchange.Database.SheetControls.MigrationTaskSheet m_SheetMigrationTask;
        private System.Windows.Forms.Panel m_PanelSheetMigratedElements;
        private Pelranix.Applications.Tobit2Exchange.Database.SheetControls.MigratedElementSheet m_SheetMigratedElements;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.MultiContainerControl m_MultiContainer;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.MultiContainerControl.ControlCollectionDescription m_MultiControlTobitserver;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.MultiContainerControl.ControlCollectionDescription m_MultiControlMigrationSequence;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.MultiContainerControl.ControlCollectionDescription m_MultiControlMigrationTask;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.MultiContainerControl.ControlCollectionDescription m_MultiControlMigratedElements;
        private DevComponents.DotNetBar.PanelEx m_PanelMigratedElementsDeactivated;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.TobitServerDetails m_TobitServerDetails;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.MigrationSequenceDetails m_MigrationSequenceDetails;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.MigrationTaskDetails m_MigrationTaskDetails;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.MigrationTaskDetails m_MigrationElementTaskDetails;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.CurrentMigratedElement m_CurrentMigratedElementDetailsControl;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.MigrationExecutionSelectControl m_MigrationExecutionSelectControl;
        private Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.MigrationSequenceRow m_SelectedMigrationSequence;
        private Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.MigrationTaskRow m_SelectedMigrationTask;
        private Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.TobitServerRow m_SelectedTobitServer;
        private Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.MigrationSequenceRow m_ContextSelectedMigrationSequence;
        private Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.MigrationTaskRow m_ContextSelectedMigrationTask;
        private Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.TobitServerRow m_ContextSelectedTobitServer;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.TreeViewMigrationSequenceTask m_TvMigrationDefinitions;
        private Pelranix.Applications.Tobit2Exchange.Database.Controls.TreeViewGroupwareFolders m_TvMigratedFolders;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
