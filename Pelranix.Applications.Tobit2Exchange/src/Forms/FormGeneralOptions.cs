/*
 * Shows a modal options dialog for debugging, update search and e-mail reports. It loads its
 * values from Settings.Default and TraceX in the constructor and in the Load handler. The category
 * buttons on the left switch between panels of a tab control whose own tabs are hidden. Nothing is
 * applied until the form closes with OK: FormGeneralOptions_FormClosing first checks the proxy
 * inputs, then writes e-mail, debugging and update settings. The e-mail password is stored only in
 * encrypted form through EncryptString and DecryptString, which share two constants. The dialog
 * can also zip the log and database folders into a file the user picks, and it hands "check now"
 * for updates to subscribers of SearchNowForUpdatesClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Pelranix.Diagnostics;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Applications.Tobit2Exchange.Properties;

using Ionic.Zip;

using Directories = Pelranix.Applications.Tobit2Exchange.Directories;
using DevComponents.DotNetBar;
using System.IO;
using System.Security.Cryptography;

namespace Pelranix.Applications.Tobit2Exchange.Forms
{
	/// <summary>
	/// Dialog for the general options: debugging, update search and e-mail reports.
	/// </summary>
	public class FormGeneralOptions : Office2007Form
	{
		#region Fields (14)

		/// <summary>
		/// Its 32 ASCII characters become the 32 key bytes that EncryptString and DecryptString
		/// pass to the symmetric algorithm. Both methods must use the same value, or stored
		/// passwords can no longer be read back.
		/// </summary>
		const string ConstEncryptionKey = "PLACEHOLDER-KEY-32-CHARACTERS-00"; // 32 Caracters for Aes 256
		/// <summary>
		/// Its 16 ASCII characters become the 16-byte initialisation vector used by both
		/// EncryptString and DecryptString. Changing it makes ReportEmailPassword values saved
		/// earlier impossible to decrypt.
		/// </summary>
		const string ConstRgbIV = "PLACEHOLDER-IV16"; // 16 Caracters for Aes 128

		/// <summary>
		/// Contains unused variables or is used in designer environment.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// The tab strip is hidden (TabsVisible is false in InitializeComponent), so panels change
		/// only when a category button sets SelectedPanel.
		/// </summary>
		private DevComponents.DotNetBar.TabControl m_TabControl;
		private DevComponents.DotNetBar.TabControlPanel m_TabControlPanelDebugging;
		private DevComponents.DotNetBar.TabItem tabItem1;
		private DevComponents.DotNetBar.ItemPanel m_ItemPanelCategories;
		private DevComponents.DotNetBar.ButtonItem m_BtnShowDebugging;
		private DevComponents.DotNetBar.ButtonItem m_BtnShowUpdates;
		private DevComponents.DotNetBar.ButtonX m_BtnOk;
		private DevComponents.DotNetBar.ButtonX m_BtnCancel;
		private DevComponents.DotNetBar.TabControlPanel m_TabControlPanelUpdates;
		private DevComponents.DotNetBar.TabItem tabItem2;
		private DevComponents.DotNetBar.ItemPanel m_ItemPanelDebugging;
		private DevComponents.DotNetBar.LabelItem labelItem5;
		private DevComponents.DotNetBar.LabelItem labelItem6;
		private DevComponents.DotNetBar.ItemContainer itemContainer2;
		private DevComponents.DotNetBar.LabelItem labelItem7;
		private DevComponents.DotNetBar.LabelItem labelItem10;
		private DevComponents.DotNetBar.ItemContainer itemContainer3;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;
		private DevComponents.DotNetBar.ItemPanel m_ItemPanelUpdates;
		private DevComponents.DotNetBar.LabelItem labelItem1;
		private DevComponents.DotNetBar.LabelItem labelItem2;
		private DevComponents.DotNetBar.ItemContainer itemContainer1;
		private DevComponents.DotNetBar.LabelItem labelItem3;
		private DevComponents.DotNetBar.LabelItem labelItem4;
		/// <summary>
		/// m_CbUpdatesAutomatic, m_CbUpdatesAlwaysAsk and m_CbUpdatesNever are radio-style items.
		/// The constructor checks one of them from the saved setting, and
		/// SelectedUpdateStartUpSettings reads them back.
		/// </summary>
		private DevComponents.DotNetBar.CheckBoxItem m_CbUpdatesAutomatic;
		private DevComponents.DotNetBar.LabelItem labelItem12;
		private DevComponents.DotNetBar.ItemContainer itemContainer4;
		private DevComponents.DotNetBar.LabelItem labelItem13;
		/// <summary>
		/// Filled with diagnostic levels in the constructor; SelectedDebuggingLevel casts its
		/// selected item back to Level.
		/// </summary>
		private DevComponents.DotNetBar.ComboBoxItem m_ComboDebuggingLevel;
		private DevComponents.DotNetBar.CheckBoxItem m_CbDebuggingStoreTraceIntoMigratedElement;
		private DevComponents.DotNetBar.LabelItem labelItem8;
		private DevComponents.DotNetBar.ButtonItem m_BtnDebuggingSaveLogs;
		private DevComponents.DotNetBar.ItemContainer itemContainer5;
		private System.Windows.Forms.SaveFileDialog m_SaveFileDialogDebugZipFile;
		private DevComponents.DotNetBar.CheckBoxItem m_CbDebuggingOutputStacktrace;
		private DevComponents.DotNetBar.ButtonItem m_BtnUpdatesCheckNow;
		private DevComponents.DotNetBar.CheckBoxItem checkBoxItem2;
		private DevComponents.DotNetBar.CheckBoxItem m_CbUpdatesAlwaysAsk;
		private DevComponents.DotNetBar.CheckBoxItem m_CbUpdatesNever;
		private DevComponents.DotNetBar.LabelItem labelItem9;
		private DevComponents.DotNetBar.ItemContainer itemContainer6;
		private DevComponents.DotNetBar.ItemContainer itemContainer7;
		private DevComponents.DotNetBar.LabelItem labelItem11;
		/// <summary>
		/// Holds only the scheme and host of the proxy. The port lives in
		/// m_TbUpdateProxyServerPort, and FormGeneralOptions_FormClosing joins the two again.
		/// </summary>
		private DevComponents.DotNetBar.TextBoxItem m_TbUpdateProxyserverUrl;
		private DevComponents.DotNetBar.ItemContainer itemContainer8;
		private DevComponents.DotNetBar.LabelItem labelItem14;
		private DevComponents.DotNetBar.TextBoxItem m_TbUpdateProxyServerPort;
		private DevComponents.DotNetBar.ButtonItem m_BtnEMailReports;
		private DevComponents.DotNetBar.TabControlPanel m_TabControlPanelEMailReports;
		private DevComponents.DotNetBar.TabItem m_TabItemEMailReport;
		private DevComponents.DotNetBar.ItemPanel itemPanel1;
		private DevComponents.DotNetBar.LabelItem m_LbEMailSettingTitle;
		private DevComponents.DotNetBar.LabelItem m_LbReportSettingTitle;
		private DevComponents.DotNetBar.LabelItem labelItem17;
		private DevComponents.DotNetBar.LabelItem m_LbEMailReportSettingsIntro;
		private DevComponents.DotNetBar.LabelItem m_LbEMailSettings;
		private DevComponents.DotNetBar.LabelItem labelItem20;
		private DevComponents.DotNetBar.LabelItem m_LbEMailSettingsIntro;
		private DevComponents.DotNetBar.ItemContainer itemContainer9;
		private DevComponents.DotNetBar.ItemContainer itemContainer10;
		private DevComponents.DotNetBar.LabelItem m_LbSender;
		private DevComponents.DotNetBar.TextBoxItem m_TbSender;
		private DevComponents.DotNetBar.ItemContainer itemContainer11;
		private DevComponents.DotNetBar.ItemContainer itemContainer12;
		private DevComponents.DotNetBar.LabelItem m_LbReceiver;
		private DevComponents.DotNetBar.TextBoxItem m_TbReceiver;
		private DevComponents.DotNetBar.CheckBoxItem m_CbUseSSL;
		private DevComponents.DotNetBar.ItemContainer itemContainer13;
		private DevComponents.DotNetBar.ItemContainer itemContainer14;
		private DevComponents.DotNetBar.LabelItem m_LbSmtpServer;
		private DevComponents.DotNetBar.TextBoxItem m_TbSmtpServer;
		private DevComponents.DotNetBar.ItemContainer itemContainer15;
		private DevComponents.DotNetBar.LabelItem m_LbPort;
		private DevComponents.DotNetBar.TextBoxItem m_TbPort;
		private DevComponents.DotNetBar.CheckBoxItem m_CbAuthenticationRequired;
		private DevComponents.DotNetBar.ItemContainer itemContainer16;
		private DevComponents.DotNetBar.ItemContainer itemContainer17;
		private DevComponents.DotNetBar.LabelItem m_LbUsername;
		private DevComponents.DotNetBar.TextBoxItem m_TbUsername;
		private DevComponents.DotNetBar.ButtonItem buttonItem2;
		private DevComponents.DotNetBar.ItemContainer itemContainer21;
		private DevComponents.DotNetBar.CheckBoxItem m_CbMigrationCancel;
		private DevComponents.DotNetBar.CheckBoxItem m_CbMigrationFailure;
		private DevComponents.DotNetBar.CheckBoxItem m_CbMigrationFinish;
		private DevComponents.DotNetBar.LabelItem labelItem18;
		private DevComponents.DotNetBar.ItemContainer itemContainer19;
		private DevComponents.DotNetBar.ItemContainer itemContainer22;
		private DevComponents.DotNetBar.LabelItem m_LbPassword;
		private DevComponents.DotNetBar.TextBoxItem m_TbPassword;
		private DevComponents.DotNetBar.ItemContainer itemContainer23;
		private DevComponents.DotNetBar.ButtonItem m_BtnSendTestmail;
		private DevComponents.DotNetBar.ItemContainer itemContainer18;
		private DevComponents.DotNetBar.ItemContainer itemContainer20;
		
		/// <summary>
		/// Filled only by SaveSettingsToEMailReportSettingsInstance, so a test mail uses the values
		/// currently on screen rather than those in Settings.Default.
		/// </summary>
		private EMailReportSettings m_EMailReportSettings;

		/// <summary>
		/// Set only by the constructor that takes a MigrationDatabase. m_BtnDebuggingSaveLogs_Click
		/// reads license, site and client machine data from it. With the parameterless constructor
		/// it stays null, the lookups throw inside their try blocks, and the fallback strings are
		/// kept.
		/// </summary>
		Pelranix.Applications.Tobit2Exchange.Database.MigrationDatabase m_Db;

		#endregion Fields

		#region Freewill-generated Stuff (15)
		/// <summary>
		/// Releases the resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the tab items created with this.components in InitializeComponent,
			// so disposing it releases them together with the form.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the three tab panels (e-mail reports, updates, debugging), the category buttons
		/// and OK/Cancel, and wires every click handler plus Load and FormClosing. It also
		/// pre-checks the stack-trace and store-trace check boxes from Settings.Default; texts and
		/// layout come from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelranix.Applications.Tobit2Exchange.Forms.FormGeneralOptions));
            this.m_TabControl = new DevComponents.DotNetBar.TabControl();
            this.m_TabControlPanelEMailReports = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.m_LbEMailSettingTitle = new DevComponents.DotNetBar.LabelItem();
            this.m_LbReportSettingTitle = new DevComponents.DotNetBar.LabelItem();
            this.labelItem17 = new DevComponents.DotNetBar.LabelItem();
            this.m_LbEMailReportSettingsIntro = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.m_CbMigrationCancel = new DevComponents.DotNetBar.CheckBoxItem();
            this.m_CbMigrationFailure = new DevComponents.DotNetBar.CheckBoxItem();
            this.m_CbMigrationFinish = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem18 = new DevComponents.DotNetBar.LabelItem();
            this.m_LbEMailSettings = new DevComponents.DotNetBar.LabelItem();
            this.labelItem20 = new DevComponents.DotNetBar.LabelItem();
            this.m_LbEMailSettingsIntro = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.m_LbSender = new DevComponents.DotNetBar.LabelItem();
            this.m_TbSender = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.m_LbReceiver = new DevComponents.DotNetBar.LabelItem();
            this.m_TbReceiver = new DevComponents.DotNetBar.TextBoxItem();
            this.m_CbUseSSL = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.m_LbSmtpServer = new DevComponents.DotNetBar.LabelItem();
            this.m_TbSmtpServer = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.m_LbPort = new DevComponents.DotNetBar.LabelItem();
            this.m_TbPort = new DevComponents.DotNetBar.TextBoxItem();
            this.m_CbAuthenticationRequired = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.m_LbUsername = new DevComponents.DotNetBar.LabelItem();
            this.m_TbUsername = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.m_LbPassword = new DevComponents.DotNetBar.LabelItem();
            this.m_TbPassword = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.m_BtnSendTestmail = new DevComponents.DotNetBar.ButtonItem();
            this.m_TabItemEMailReport = new DevComponents.DotNetBar.TabItem(this.components);
            this.m_TabControlPanelUpdates = new DevComponents.DotNetBar.TabControlPanel();
            this.m_ItemPanelUpdates = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.m_CbUpdatesAutomatic = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.m_CbUpdatesAlwaysAsk = new DevComponents.DotNetBar.CheckBoxItem();
            this.m_CbUpdatesNever = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem13 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.m_BtnUpdatesCheckNow = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
            this.m_TbUpdateProxyserverUrl = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem14 = new DevComponents.DotNetBar.LabelItem();
            this.m_TbUpdateProxyServerPort = new DevComponents.DotNetBar.TextBoxItem();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.m_TabControlPanelDebugging = new DevComponents.DotNetBar.TabControlPanel();
            this.m_ItemPanelDebugging = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.m_CbDebuggingStoreTraceIntoMigratedElement = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.m_ComboDebuggingLevel = new DevComponents.DotNetBar.ComboBoxItem();
            this.m_CbDebuggingOutputStacktrace = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.m_BtnDebuggingSaveLogs = new DevComponents.DotNetBar.ButtonItem();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.m_ItemPanelCategories = new DevComponents.DotNetBar.ItemPanel();
            this.m_BtnShowDebugging = new DevComponents.DotNetBar.ButtonItem();
            this.m_BtnShowUpdates = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.m_BtnEMailReports = new DevComponents.DotNetBar.ButtonItem();
            this.m_BtnOk = new DevComponents.DotNetBar.ButtonX();
            this.m_BtnCancel = new DevComponents.DotNetBar.ButtonX();
            this.m_SaveFileDialogDebugZipFile = new System.Windows.Forms.SaveFileDialog();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            ((System.ComponentModel.ISupportInitialize)(this.m_TabControl)).BeginInit();
            this.m_TabControl.SuspendLayout();
            this.m_TabControlPanelEMailReports.SuspendLayout();
            this.m_TabControlPanelUpdates.SuspendLayout();
            this.m_TabControlPanelDebugging.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TabControl
            // 
            resources.ApplyResources(this.m_TabControl, "m_TabControl");
            this.m_TabControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.m_TabControl.CanReorderTabs = true;
            this.m_TabControl.Controls.Add(this.m_TabControlPanelEMailReports);
            this.m_TabControl.Controls.Add(this.m_TabControlPanelUpdates);
            this.m_TabControl.Controls.Add(this.m_TabControlPanelDebugging);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TabControl.SelectedTabIndex = 0;
            this.m_TabControl.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.m_TabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Right;
            this.m_TabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.m_TabControl.Tabs.Add(this.tabItem1);
            this.m_TabControl.Tabs.Add(this.tabItem2);
            this.m_TabControl.Tabs.Add(this.m_TabItemEMailReport);
            this.m_TabControl.TabsVisible = false;
            // 
            // m_TabControlPanelEMailReports
            // 
            this.m_TabControlPanelEMailReports.Controls.Add(this.itemPanel1);
            resources.ApplyResources(this.m_TabControlPanelEMailReports, "m_TabControlPanelEMailReports");
            this.m_TabControlPanelEMailReports.Name = "m_TabControlPanelEMailReports";
            // 
            // 
            // 
            this.m_TabControlPanelEMailReports.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.m_TabControlPanelEMailReports.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.m_TabControlPanelEMailReports.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.m_TabControlPanelEMailReports.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.m_TabControlPanelEMailReports.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Top)));
            this.m_TabControlPanelEMailReports.Style.GradientAngle = -90;
            this.m_TabControlPanelEMailReports.TabItem = this.m_TabItemEMailReport;
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LbEMailSettingTitle,
            this.m_LbReportSettingTitle,
            this.m_LbEMailReportSettingsIntro,
            this.itemContainer21,
            this.labelItem18,
            this.m_LbEMailSettings,
            this.m_LbEMailSettingsIntro,
            this.itemContainer9,
            this.itemContainer11,
            this.m_CbUseSSL,
            this.itemContainer13,
            this.m_CbAuthenticationRequired,
            this.itemContainer16,
            this.itemContainer19});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.itemPanel1, "itemPanel1");
            this.itemPanel1.Name = "itemPanel1";
            // 
            // m_LbEMailSettingTitle
            // 
            this.m_LbEMailSettingTitle.BackColor = System.Drawing.Color.White;
            this.m_LbEMailSettingTitle.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.m_LbEMailSettingTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LbEMailSettingTitle.Name = "m_LbEMailSettingTitle";
            this.m_LbEMailSettingTitle.PaddingBottom = 10;
            this.m_LbEMailSettingTitle.PaddingLeft = 10;
            this.m_LbEMailSettingTitle.PaddingRight = 10;
            this.m_LbEMailSettingTitle.PaddingTop = 10;
            resources.ApplyResources(this.m_LbEMailSettingTitle, "m_LbEMailSettingTitle");
            this.m_LbEMailSettingTitle.WordWrap = true;
            // 
            // m_LbReportSettingTitle
            // 
            this.m_LbReportSettingTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.m_LbReportSettingTitle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.m_LbReportSettingTitle.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.m_LbReportSettingTitle.Name = "m_LbReportSettingTitle";
            this.m_LbReportSettingTitle.PaddingBottom = 5;
            this.m_LbReportSettingTitle.PaddingLeft = 10;
            this.m_LbReportSettingTitle.PaddingRight = 10;
            this.m_LbReportSettingTitle.PaddingTop = 5;
            this.m_LbReportSettingTitle.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.m_LbReportSettingTitle.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem17});
            resources.ApplyResources(this.m_LbReportSettingTitle, "m_LbReportSettingTitle");
            // 
            // labelItem17
            // 
            this.labelItem17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem17.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem17.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem17.Name = "labelItem17";
            this.labelItem17.PaddingBottom = 5;
            this.labelItem17.PaddingLeft = 10;
            this.labelItem17.PaddingRight = 10;
            this.labelItem17.PaddingTop = 5;
            this.labelItem17.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            resources.ApplyResources(this.labelItem17, "labelItem17");
            // 
            // m_LbEMailReportSettingsIntro
            // 
            this.m_LbEMailReportSettingsIntro.Name = "m_LbEMailReportSettingsIntro";
            this.m_LbEMailReportSettingsIntro.PaddingLeft = 4;
            resources.ApplyResources(this.m_LbEMailReportSettingsIntro, "m_LbEMailReportSettingsIntro");
            // 
            // itemContainer21
            // 
            // 
            // 
            // 
            this.itemContainer21.BackgroundStyle.Class = "";
            this.itemContainer21.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer21.Name = "itemContainer21";
            this.itemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_CbMigrationCancel,
            this.m_CbMigrationFailure,
            this.m_CbMigrationFinish});
            // 
            // m_CbMigrationCancel
            // 
            this.m_CbMigrationCancel.Name = "m_CbMigrationCancel";
            resources.ApplyResources(this.m_CbMigrationCancel, "m_CbMigrationCancel");
            this.m_CbMigrationCancel.Click += new System.EventHandler(this.m_CbMigrationAbort_Click);
            // 
            // m_CbMigrationFailure
            // 
            this.m_CbMigrationFailure.Name = "m_CbMigrationFailure";
            resources.ApplyResources(this.m_CbMigrationFailure, "m_CbMigrationFailure");
            this.m_CbMigrationFailure.Click += new System.EventHandler(this.m_CbMigrationException_Click);
            // 
            // m_CbMigrationFinish
            // 
            this.m_CbMigrationFinish.Name = "m_CbMigrationFinish";
            resources.ApplyResources(this.m_CbMigrationFinish, "m_CbMigrationFinish");
            this.m_CbMigrationFinish.Click += new System.EventHandler(this.m_CbMigrationFinish_Click);
            // 
            // labelItem18
            // 
            this.labelItem18.Name = "labelItem18";
            // 
            // m_LbEMailSettings
            // 
            this.m_LbEMailSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.m_LbEMailSettings.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.m_LbEMailSettings.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.m_LbEMailSettings.Enabled = false;
            this.m_LbEMailSettings.Name = "m_LbEMailSettings";
            this.m_LbEMailSettings.PaddingBottom = 5;
            this.m_LbEMailSettings.PaddingLeft = 10;
            this.m_LbEMailSettings.PaddingRight = 10;
            this.m_LbEMailSettings.PaddingTop = 5;
            this.m_LbEMailSettings.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.m_LbEMailSettings.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem20});
            resources.ApplyResources(this.m_LbEMailSettings, "m_LbEMailSettings");
            // 
            // labelItem20
            // 
            this.labelItem20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem20.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem20.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem20.Name = "labelItem20";
            this.labelItem20.PaddingBottom = 5;
            this.labelItem20.PaddingLeft = 10;
            this.labelItem20.PaddingRight = 10;
            this.labelItem20.PaddingTop = 5;
            this.labelItem20.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            resources.ApplyResources(this.labelItem20, "labelItem20");
            // 
            // m_LbEMailSettingsIntro
            // 
            this.m_LbEMailSettingsIntro.Enabled = false;
            this.m_LbEMailSettingsIntro.Name = "m_LbEMailSettingsIntro";
            this.m_LbEMailSettingsIntro.PaddingLeft = 4;
            resources.ApplyResources(this.m_LbEMailSettingsIntro, "m_LbEMailSettingsIntro");
            // 
            // itemContainer9
            // 
            // 
            // 
            // 
            this.itemContainer9.BackgroundStyle.Class = "";
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer10});
            // 
            // itemContainer10
            // 
            // 
            // 
            // 
            this.itemContainer10.BackgroundStyle.Class = "";
            this.itemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LbSender,
            this.m_TbSender});
            // 
            // m_LbSender
            // 
            this.m_LbSender.Enabled = false;
            this.m_LbSender.Name = "m_LbSender";
            resources.ApplyResources(this.m_LbSender, "m_LbSender");
            // 
            // m_TbSender
            // 
            this.m_TbSender.Enabled = false;
            this.m_TbSender.Name = "m_TbSender";
            this.m_TbSender.TextBoxWidth = 300;
            this.m_TbSender.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // itemContainer11
            // 
            // 
            // 
            // 
            this.itemContainer11.BackgroundStyle.Class = "";
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer12});
            // 
            // itemContainer12
            // 
            // 
            // 
            // 
            this.itemContainer12.BackgroundStyle.Class = "";
            this.itemContainer12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LbReceiver,
            this.m_TbReceiver});
            // 
            // m_LbReceiver
            // 
            this.m_LbReceiver.Enabled = false;
            this.m_LbReceiver.Name = "m_LbReceiver";
            resources.ApplyResources(this.m_LbReceiver, "m_LbReceiver");
            // 
            // m_TbReceiver
            // 
            this.m_TbReceiver.Enabled = false;
            this.m_TbReceiver.Name = "m_TbReceiver";
            this.m_TbReceiver.TextBoxWidth = 300;
            this.m_TbReceiver.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // m_CbUseSSL
            // 
            this.m_CbUseSSL.Enabled = false;
            this.m_CbUseSSL.Name = "m_CbUseSSL";
            resources.ApplyResources(this.m_CbUseSSL, "m_CbUseSSL");
            // 
            // itemContainer13
            // 
            // 
            // 
            // 
            this.itemContainer13.BackgroundStyle.Class = "";
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer14,
            this.itemContainer15});
            // 
            // itemContainer14
            // 
            // 
            // 
            // 
            this.itemContainer14.BackgroundStyle.Class = "";
            this.itemContainer14.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LbSmtpServer,
            this.m_TbSmtpServer});
            // 
            // m_LbSmtpServer
            // 
            this.m_LbSmtpServer.Enabled = false;
            this.m_LbSmtpServer.Name = "m_LbSmtpServer";
            resources.ApplyResources(this.m_LbSmtpServer, "m_LbSmtpServer");
            // 
            // m_TbSmtpServer
            // 
            this.m_TbSmtpServer.Enabled = false;
            this.m_TbSmtpServer.Name = "m_TbSmtpServer";
            this.m_TbSmtpServer.TextBoxWidth = 300;
            this.m_TbSmtpServer.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // itemContainer15
            // 
            // 
            // 
            // 
            this.itemContainer15.BackgroundStyle.Class = "";
            this.itemContainer15.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LbPort,
            this.m_TbPort});
            // 
            // m_LbPort
            // 
            this.m_LbPort.Enabled = false;
            this.m_LbPort.Name = "m_LbPort";
            resources.ApplyResources(this.m_LbPort, "m_LbPort");
            // 
            // m_TbPort
            // 
            this.m_TbPort.Enabled = false;
            this.m_TbPort.Name = "m_TbPort";
            resources.ApplyResources(this.m_TbPort, "m_TbPort");
            this.m_TbPort.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // m_CbAuthenticationRequired
            // 
            this.m_CbAuthenticationRequired.Enabled = false;
            this.m_CbAuthenticationRequired.Name = "m_CbAuthenticationRequired";
            resources.ApplyResources(this.m_CbAuthenticationRequired, "m_CbAuthenticationRequired");
            this.m_CbAuthenticationRequired.Click += new System.EventHandler(this.m_CbAuthenticationRequired_Click);
            // 
            // itemContainer16
            // 
            // 
            // 
            // 
            this.itemContainer16.BackgroundStyle.Class = "";
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer17});
            // 
            // itemContainer17
            // 
            // 
            // 
            // 
            this.itemContainer17.BackgroundStyle.Class = "";
            this.itemContainer17.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LbUsername,
            this.m_TbUsername});
            // 
            // m_LbUsername
            // 
            this.m_LbUsername.Enabled = false;
            this.m_LbUsername.Name = "m_LbUsername";
            resources.ApplyResources(this.m_LbUsername, "m_LbUsername");
            // 
            // m_TbUsername
            // 
            this.m_TbUsername.Enabled = false;
            this.m_TbUsername.Name = "m_TbUsername";
            this.m_TbUsername.TextBoxWidth = 300;
            this.m_TbUsername.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // itemContainer19
            // 
            // 
            // 
            // 
            this.itemContainer19.BackgroundStyle.Class = "";
            this.itemContainer19.Name = "itemContainer19";
            this.itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer22,
            this.itemContainer23});
            // 
            // itemContainer22
            // 
            // 
            // 
            // 
            this.itemContainer22.BackgroundStyle.Class = "";
            this.itemContainer22.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_LbPassword,
            this.m_TbPassword});
            // 
            // m_LbPassword
            // 
            this.m_LbPassword.Enabled = false;
            this.m_LbPassword.Name = "m_LbPassword";
            resources.ApplyResources(this.m_LbPassword, "m_LbPassword");
            // 
            // m_TbPassword
            // 
            this.m_TbPassword.Enabled = false;
            this.m_TbPassword.Name = "m_TbPassword";
            resources.ApplyResources(this.m_TbPassword, "m_TbPassword");
            this.m_TbPassword.TextBoxWidth = 300;
            this.m_TbPassword.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // itemContainer23
            // 
            // 
            // 
            // 
            this.itemContainer23.BackgroundStyle.Class = "";
            this.itemContainer23.Name = "itemContainer23";
            this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnSendTestmail});
            // 
            // m_BtnSendTestmail
            // 
            this.m_BtnSendTestmail.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.m_BtnSendTestmail.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.m_BtnSendTestmail.Enabled = false;
            this.m_BtnSendTestmail.FixedSize = new System.Drawing.Size(140, 45);
            this.m_BtnSendTestmail.Name = "m_BtnSendTestmail";
            resources.ApplyResources(this.m_BtnSendTestmail, "m_BtnSendTestmail");
            this.m_BtnSendTestmail.Click += new System.EventHandler(this.m_BtnSendTestmail_Click);
            // 
            // m_TabItemEMailReport
            // 
            this.m_TabItemEMailReport.AttachedControl = this.m_TabControlPanelEMailReports;
            this.m_TabItemEMailReport.Name = "m_TabItemEMailReport";
            resources.ApplyResources(this.m_TabItemEMailReport, "m_TabItemEMailReport");
            this.m_TabItemEMailReport.Click += new System.EventHandler(this.m_TabItemEMailReport_Click);
            // 
            // m_TabControlPanelUpdates
            // 
            this.m_TabControlPanelUpdates.Controls.Add(this.m_ItemPanelUpdates);
            resources.ApplyResources(this.m_TabControlPanelUpdates, "m_TabControlPanelUpdates");
            this.m_TabControlPanelUpdates.Name = "m_TabControlPanelUpdates";
            // 
            // 
            // 
            this.m_TabControlPanelUpdates.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.m_TabControlPanelUpdates.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.m_TabControlPanelUpdates.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.m_TabControlPanelUpdates.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.m_TabControlPanelUpdates.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Top)));
            this.m_TabControlPanelUpdates.Style.GradientAngle = -90;
            this.m_TabControlPanelUpdates.TabItem = this.tabItem2;
            // 
            // m_ItemPanelUpdates
            // 
            resources.ApplyResources(this.m_ItemPanelUpdates, "m_ItemPanelUpdates");
            // 
            // 
            // 
            this.m_ItemPanelUpdates.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.m_ItemPanelUpdates.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_ItemPanelUpdates.BackgroundStyle.BackColorGradientAngle = 270;
            this.m_ItemPanelUpdates.BackgroundStyle.BorderBottomWidth = 1;
            this.m_ItemPanelUpdates.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.m_ItemPanelUpdates.BackgroundStyle.BorderLeftWidth = 1;
            this.m_ItemPanelUpdates.BackgroundStyle.BorderRightWidth = 1;
            this.m_ItemPanelUpdates.BackgroundStyle.BorderTopWidth = 1;
            this.m_ItemPanelUpdates.BackgroundStyle.Class = "";
            this.m_ItemPanelUpdates.BackgroundStyle.PaddingBottom = 1;
            this.m_ItemPanelUpdates.BackgroundStyle.PaddingLeft = 3;
            this.m_ItemPanelUpdates.BackgroundStyle.PaddingRight = 3;
            this.m_ItemPanelUpdates.BackgroundStyle.PaddingTop = 1;
            this.m_ItemPanelUpdates.BackgroundStyle.WordWrap = true;
            this.m_ItemPanelUpdates.ContainerControlProcessDialogKey = true;
            this.m_ItemPanelUpdates.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.labelItem2,
            this.itemContainer1,
            this.labelItem12,
            this.itemContainer4});
            this.m_ItemPanelUpdates.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.m_ItemPanelUpdates.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.m_ItemPanelUpdates.MultiLine = true;
            this.m_ItemPanelUpdates.Name = "m_ItemPanelUpdates";
            // 
            // labelItem1
            // 
            this.labelItem1.BackColor = System.Drawing.Color.White;
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.labelItem1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem1.Image = ((System.Drawing.Image)(resources.GetObject("labelItem1.Image")));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingBottom = 10;
            this.labelItem1.PaddingLeft = 10;
            this.labelItem1.PaddingRight = 10;
            this.labelItem1.PaddingTop = 10;
            resources.ApplyResources(this.labelItem1, "labelItem1");
            this.labelItem1.WordWrap = true;
            // 
            // labelItem2
            // 
            this.labelItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 5;
            this.labelItem2.PaddingLeft = 10;
            this.labelItem2.PaddingRight = 10;
            this.labelItem2.PaddingTop = 5;
            this.labelItem2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            resources.ApplyResources(this.labelItem2, "labelItem2");
            // 
            // itemContainer1
            // 
            // 
            // 
            // 
            this.itemContainer1.BackgroundStyle.Class = "";
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.labelItem4,
            this.m_CbUpdatesAutomatic,
            this.m_CbUpdatesAlwaysAsk,
            this.m_CbUpdatesNever,
            this.labelItem13});
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingLeft = 4;
            resources.ApplyResources(this.labelItem3, "labelItem3");
            // 
            // labelItem4
            // 
            this.labelItem4.BeginGroup = true;
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.PaddingLeft = 4;
            resources.ApplyResources(this.labelItem4, "labelItem4");
            // 
            // m_CbUpdatesAutomatic
            // 
            this.m_CbUpdatesAutomatic.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.m_CbUpdatesAutomatic.Name = "m_CbUpdatesAutomatic";
            this.m_CbUpdatesAutomatic.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem2});
            resources.ApplyResources(this.m_CbUpdatesAutomatic, "m_CbUpdatesAutomatic");
            // 
            // checkBoxItem2
            // 
            this.checkBoxItem2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem2.Name = "checkBoxItem2";
            resources.ApplyResources(this.checkBoxItem2, "checkBoxItem2");
            // 
            // m_CbUpdatesAlwaysAsk
            // 
            this.m_CbUpdatesAlwaysAsk.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.m_CbUpdatesAlwaysAsk.Name = "m_CbUpdatesAlwaysAsk";
            resources.ApplyResources(this.m_CbUpdatesAlwaysAsk, "m_CbUpdatesAlwaysAsk");
            // 
            // m_CbUpdatesNever
            // 
            this.m_CbUpdatesNever.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.m_CbUpdatesNever.Name = "m_CbUpdatesNever";
            resources.ApplyResources(this.m_CbUpdatesNever, "m_CbUpdatesNever");
            // 
            // labelItem13
            // 
            this.labelItem13.Name = "labelItem13";
            this.labelItem13.PaddingLeft = 4;
            // 
            // labelItem12
            // 
            this.labelItem12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem12.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem12.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem12.Name = "labelItem12";
            this.labelItem12.PaddingBottom = 5;
            this.labelItem12.PaddingLeft = 10;
            this.labelItem12.PaddingRight = 10;
            this.labelItem12.PaddingTop = 5;
            this.labelItem12.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            resources.ApplyResources(this.labelItem12, "labelItem12");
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
            this.labelItem9,
            this.m_BtnUpdatesCheckNow,
            this.itemContainer6});
            // 
            // labelItem9
            // 
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.PaddingLeft = 4;
            // 
            // m_BtnUpdatesCheckNow
            // 
            this.m_BtnUpdatesCheckNow.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.m_BtnUpdatesCheckNow.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.m_BtnUpdatesCheckNow.FixedSize = new System.Drawing.Size(200, 50);
            this.m_BtnUpdatesCheckNow.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnUpdatesCheckNow.Image")));
            this.m_BtnUpdatesCheckNow.Name = "m_BtnUpdatesCheckNow";
            resources.ApplyResources(this.m_BtnUpdatesCheckNow, "m_BtnUpdatesCheckNow");
            this.m_BtnUpdatesCheckNow.Click += new System.EventHandler(this.m_BtnUpdatesCheckNow_Click);
            // 
            // itemContainer6
            // 
            // 
            // 
            // 
            this.itemContainer6.BackgroundStyle.Class = "";
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer7,
            this.itemContainer8});
            // 
            // itemContainer7
            // 
            // 
            // 
            // 
            this.itemContainer7.BackgroundStyle.Class = "";
            this.itemContainer7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem11,
            this.m_TbUpdateProxyserverUrl});
            // 
            // labelItem11
            // 
            this.labelItem11.Name = "labelItem11";
            resources.ApplyResources(this.labelItem11, "labelItem11");
            // 
            // m_TbUpdateProxyserverUrl
            // 
            this.m_TbUpdateProxyserverUrl.Name = "m_TbUpdateProxyserverUrl";
            this.m_TbUpdateProxyserverUrl.TextBoxWidth = 300;
            this.m_TbUpdateProxyserverUrl.WatermarkColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.m_TbUpdateProxyserverUrl, "m_TbUpdateProxyserverUrl");
            // 
            // itemContainer8
            // 
            // 
            // 
            // 
            this.itemContainer8.BackgroundStyle.Class = "";
            this.itemContainer8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem14,
            this.m_TbUpdateProxyServerPort});
            // 
            // labelItem14
            // 
            this.labelItem14.Name = "labelItem14";
            resources.ApplyResources(this.labelItem14, "labelItem14");
            // 
            // m_TbUpdateProxyServerPort
            // 
            this.m_TbUpdateProxyServerPort.Name = "m_TbUpdateProxyServerPort";
            this.m_TbUpdateProxyServerPort.WatermarkColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.m_TbUpdateProxyServerPort, "m_TbUpdateProxyServerPort");
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.m_TabControlPanelUpdates;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // m_TabControlPanelDebugging
            // 
            this.m_TabControlPanelDebugging.Controls.Add(this.m_ItemPanelDebugging);
            resources.ApplyResources(this.m_TabControlPanelDebugging, "m_TabControlPanelDebugging");
            this.m_TabControlPanelDebugging.Name = "m_TabControlPanelDebugging";
            // 
            // 
            // 
            this.m_TabControlPanelDebugging.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.m_TabControlPanelDebugging.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.m_TabControlPanelDebugging.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.m_TabControlPanelDebugging.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.m_TabControlPanelDebugging.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Top)));
            this.m_TabControlPanelDebugging.Style.GradientAngle = -90;
            this.m_TabControlPanelDebugging.TabItem = this.tabItem1;
            // 
            // m_ItemPanelDebugging
            // 
            resources.ApplyResources(this.m_ItemPanelDebugging, "m_ItemPanelDebugging");
            // 
            // 
            // 
            this.m_ItemPanelDebugging.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.m_ItemPanelDebugging.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_ItemPanelDebugging.BackgroundStyle.BackColorGradientAngle = 270;
            this.m_ItemPanelDebugging.BackgroundStyle.BorderBottomWidth = 1;
            this.m_ItemPanelDebugging.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.m_ItemPanelDebugging.BackgroundStyle.BorderLeftWidth = 1;
            this.m_ItemPanelDebugging.BackgroundStyle.BorderRightWidth = 1;
            this.m_ItemPanelDebugging.BackgroundStyle.BorderTopWidth = 1;
            this.m_ItemPanelDebugging.BackgroundStyle.Class = "";
            this.m_ItemPanelDebugging.BackgroundStyle.PaddingBottom = 1;
            this.m_ItemPanelDebugging.BackgroundStyle.PaddingLeft = 3;
            this.m_ItemPanelDebugging.BackgroundStyle.PaddingRight = 3;
            this.m_ItemPanelDebugging.BackgroundStyle.PaddingTop = 1;
            this.m_ItemPanelDebugging.BackgroundStyle.WordWrap = true;
            this.m_ItemPanelDebugging.ContainerControlProcessDialogKey = true;
            this.m_ItemPanelDebugging.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.labelItem6,
            this.itemContainer2,
            this.labelItem10,
            this.itemContainer3});
            this.m_ItemPanelDebugging.ItemSpacing = 5;
            this.m_ItemPanelDebugging.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.m_ItemPanelDebugging.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.m_ItemPanelDebugging.MultiLine = true;
            this.m_ItemPanelDebugging.Name = "m_ItemPanelDebugging";
            // 
            // labelItem5
            // 
            this.labelItem5.BackColor = System.Drawing.Color.White;
            this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.labelItem5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem5.Image = ((System.Drawing.Image)(resources.GetObject("labelItem5.Image")));
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.PaddingBottom = 10;
            this.labelItem5.PaddingLeft = 10;
            this.labelItem5.PaddingRight = 10;
            this.labelItem5.PaddingTop = 10;
            resources.ApplyResources(this.labelItem5, "labelItem5");
            this.labelItem5.WordWrap = true;
            // 
            // labelItem6
            // 
            this.labelItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.PaddingBottom = 5;
            this.labelItem6.PaddingLeft = 10;
            this.labelItem6.PaddingRight = 10;
            this.labelItem6.PaddingTop = 5;
            this.labelItem6.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            resources.ApplyResources(this.labelItem6, "labelItem6");
            // 
            // itemContainer2
            // 
            // 
            // 
            // 
            this.itemContainer2.BackgroundStyle.Class = "";
            this.itemContainer2.ItemSpacing = 2;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_CbDebuggingStoreTraceIntoMigratedElement,
            this.labelItem7,
            this.m_ComboDebuggingLevel,
            this.m_CbDebuggingOutputStacktrace});
            // 
            // m_CbDebuggingStoreTraceIntoMigratedElement
            // 
            this.m_CbDebuggingStoreTraceIntoMigratedElement.Checked = global::Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.CbDebuggingStoreTraceIntoMigratedElement;
            this.m_CbDebuggingStoreTraceIntoMigratedElement.Name = "m_CbDebuggingStoreTraceIntoMigratedElement";
            resources.ApplyResources(this.m_CbDebuggingStoreTraceIntoMigratedElement, "m_CbDebuggingStoreTraceIntoMigratedElement");
            // 
            // labelItem7
            // 
            this.labelItem7.BeginGroup = true;
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.PaddingLeft = 3;
            this.labelItem7.PaddingTop = 5;
            resources.ApplyResources(this.labelItem7, "labelItem7");
            // 
            // m_ComboDebuggingLevel
            // 
            resources.ApplyResources(this.m_ComboDebuggingLevel, "m_ComboDebuggingLevel");
            this.m_ComboDebuggingLevel.ComboWidth = 200;
            this.m_ComboDebuggingLevel.DropDownHeight = 106;
            this.m_ComboDebuggingLevel.Name = "m_ComboDebuggingLevel";
            this.m_ComboDebuggingLevel.Stretch = true;
            // 
            // m_CbDebuggingOutputStacktrace
            // 
            this.m_CbDebuggingOutputStacktrace.Checked = global::Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.TraceXOutputStackTrace;
            this.m_CbDebuggingOutputStacktrace.Name = "m_CbDebuggingOutputStacktrace";
            resources.ApplyResources(this.m_CbDebuggingOutputStacktrace, "m_CbDebuggingOutputStacktrace");
            // 
            // labelItem10
            // 
            this.labelItem10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem10.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem10.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.PaddingBottom = 5;
            this.labelItem10.PaddingLeft = 10;
            this.labelItem10.PaddingRight = 10;
            this.labelItem10.PaddingTop = 5;
            this.labelItem10.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            resources.ApplyResources(this.labelItem10, "labelItem10");
            // 
            // itemContainer3
            // 
            // 
            // 
            // 
            this.itemContainer3.BackgroundStyle.Class = "";
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5});
            // 
            // itemContainer5
            // 
            // 
            // 
            // 
            this.itemContainer5.BackgroundStyle.Class = "";
            this.itemContainer5.ItemSpacing = 10;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem8,
            this.m_BtnDebuggingSaveLogs});
            // 
            // labelItem8
            // 
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingLeft = 3;
            this.labelItem8.PaddingTop = 5;
            resources.ApplyResources(this.labelItem8, "labelItem8");
            // 
            // m_BtnDebuggingSaveLogs
            // 
            this.m_BtnDebuggingSaveLogs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.m_BtnDebuggingSaveLogs.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.m_BtnDebuggingSaveLogs.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnDebuggingSaveLogs.Image")));
            this.m_BtnDebuggingSaveLogs.Name = "m_BtnDebuggingSaveLogs";
            resources.ApplyResources(this.m_BtnDebuggingSaveLogs, "m_BtnDebuggingSaveLogs");
            this.m_BtnDebuggingSaveLogs.Click += new System.EventHandler(this.m_BtnDebuggingSaveLogs_Click);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.m_TabControlPanelDebugging;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // m_ItemPanelCategories
            // 
            resources.ApplyResources(this.m_ItemPanelCategories, "m_ItemPanelCategories");
            this.m_ItemPanelCategories.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.m_ItemPanelCategories.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.m_ItemPanelCategories.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_ItemPanelCategories.BackgroundStyle.BorderBottomWidth = 1;
            this.m_ItemPanelCategories.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.m_ItemPanelCategories.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_ItemPanelCategories.BackgroundStyle.BorderLeftWidth = 1;
            this.m_ItemPanelCategories.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_ItemPanelCategories.BackgroundStyle.BorderRightWidth = 1;
            this.m_ItemPanelCategories.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_ItemPanelCategories.BackgroundStyle.BorderTopWidth = 1;
            this.m_ItemPanelCategories.BackgroundStyle.Class = "";
            this.m_ItemPanelCategories.BackgroundStyle.PaddingBottom = 5;
            this.m_ItemPanelCategories.BackgroundStyle.PaddingLeft = 1;
            this.m_ItemPanelCategories.BackgroundStyle.PaddingRight = 1;
            this.m_ItemPanelCategories.BackgroundStyle.PaddingTop = 2;
            this.m_ItemPanelCategories.ContainerControlProcessDialogKey = true;
            this.m_ItemPanelCategories.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.m_ItemPanelCategories.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_BtnShowDebugging,
            this.m_BtnShowUpdates,
            this.buttonItem1,
            this.m_BtnEMailReports});
            this.m_ItemPanelCategories.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.m_ItemPanelCategories.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.m_ItemPanelCategories.Name = "m_ItemPanelCategories";
            // 
            // m_BtnShowDebugging
            // 
            this.m_BtnShowDebugging.Checked = true;
            this.m_BtnShowDebugging.Name = "m_BtnShowDebugging";
            this.m_BtnShowDebugging.OptionGroup = "options";
            resources.ApplyResources(this.m_BtnShowDebugging, "m_BtnShowDebugging");
            this.m_BtnShowDebugging.Click += new System.EventHandler(this.m_BtnShowDebugging_Click);
            // 
            // m_BtnShowUpdates
            // 
            this.m_BtnShowUpdates.Name = "m_BtnShowUpdates";
            this.m_BtnShowUpdates.OptionGroup = "options";
            resources.ApplyResources(this.m_BtnShowUpdates, "m_BtnShowUpdates");
            this.m_BtnShowUpdates.Click += new System.EventHandler(this.m_BtnShowUpdates_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.BeginGroup = true;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.OptionGroup = "options";
            resources.ApplyResources(this.buttonItem1, "buttonItem1");
            this.buttonItem1.Visible = false;
            // 
            // m_BtnEMailReports
            // 
            this.m_BtnEMailReports.Name = "m_BtnEMailReports";
            this.m_BtnEMailReports.OptionGroup = "options";
            resources.ApplyResources(this.m_BtnEMailReports, "m_BtnEMailReports");
            this.m_BtnEMailReports.Click += new System.EventHandler(this.m_BtnEMailReports_Click);
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnOk, "m_BtnOk");
            this.m_BtnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.m_BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_BtnCancel, "m_BtnCancel");
            this.m_BtnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_BtnCancel.Name = "m_BtnCancel";
            // 
            // m_SaveFileDialogDebugZipFile
            // 
            resources.ApplyResources(this.m_SaveFileDialogDebugZipFile, "m_SaveFileDialogDebugZipFile");
            // 
            // buttonItem2
            // 
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItem2.Enabled = false;
            this.buttonItem2.FixedSize = new System.Drawing.Size(140, 45);
            this.buttonItem2.Name = "buttonItem2";
            resources.ApplyResources(this.buttonItem2, "buttonItem2");
            // 
            // itemContainer18
            // 
            // 
            // 
            // 
            this.itemContainer18.BackgroundStyle.Class = "";
            this.itemContainer18.Name = "itemContainer18";
            this.itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer20});
            // 
            // itemContainer20
            // 
            // 
            // 
            // 
            this.itemContainer20.BackgroundStyle.Class = "";
            this.itemContainer20.Name = "itemContainer20";
            // 
            // FormGeneralOptions
            // 
            this.AcceptButton = this.m_BtnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_BtnCancel;
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOk);
            this.Controls.Add(this.m_ItemPanelCategories);
            this.Controls.Add(this.m_TabControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGeneralOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGeneralOptions_FormClosing);
            this.Load += new System.EventHandler(this.FormGeneralOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_TabControl)).EndInit();
            this.m_TabControl.ResumeLayout(false);
            this.m_TabControlPanelEMailReports.ResumeLayout(false);
            this.m_TabControlPanelUpdates.ResumeLayout(false);
            this.m_TabControlPanelDebugging.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		#endregion
		#endregion

		#endregion Freewill-generated Stuff

		#region Constructors (2)

		/// <summary>
		/// Initializes a new instance of the FormGeneralOptions class.
		/// </summary>
		public FormGeneralOptions()
		{
			// Must run first, because every control filled below is created there.
			InitializeComponent();
			
			#region debug tab
			// The six levels are added as Level values, not strings, so SelectedDebuggingLevel can
			// cast the selection and the current TraceX level below can be selected directly.
			m_ComboDebuggingLevel.Items.Add(Pelranix.Diagnostics.Level.NoOutput);
			m_ComboDebuggingLevel.Items.Add(Pelranix.Diagnostics.Level.Exception);
			m_ComboDebuggingLevel.Items.Add(Pelranix.Diagnostics.Level.Warning);
			m_ComboDebuggingLevel.Items.Add(Pelranix.Diagnostics.Level.Information);
			m_ComboDebuggingLevel.Items.Add(Pelranix.Diagnostics.Level.Debug);
			m_ComboDebuggingLevel.Items.Add(Pelranix.Diagnostics.Level.Verbose);

			m_ComboDebuggingLevel.SelectedItem = Pelranix.Diagnostics.TraceX.TraceOutputLevel;
			// Replaces the value InitializeComponent took from
			// Settings.Default.TraceXOutputStackTrace with TraceX's live setting.
			m_CbDebuggingOutputStacktrace.Checked = Pelranix.Diagnostics.TraceX.OutputStackTrace;
			#endregion
			
			#region update tab
			
			// Any value other than the three named ones falls back to AlwaysAsk, so exactly one
			// radio item starts checked.
			switch (Settings.Default.UpdateStartUpSettings)
			{
				case UpdateStartUpSettingsEnum.DownloadAutomatic:
					m_CbUpdatesAutomatic.Checked = true;
					break;
				case UpdateStartUpSettingsEnum.AlwaysAsk:
					m_CbUpdatesAlwaysAsk.Checked = true;
					break;
				case UpdateStartUpSettingsEnum.Never:
					m_CbUpdatesNever.Checked = true;
					break;
				default:
					m_CbUpdatesAlwaysAsk.Checked = true;
					break;
			}

			if (Settings.Default.UpdateSearchProxyServerUri != null)
			{
				// SchemeAndServer covers scheme, host and port; masking out Port leaves scheme and
				// host. A stored proxy with scheme http, host proxy and port 3128 shows scheme and
				// host in the URL box and 3128 in the port box. Port returns the scheme's default
				// when the URI names none, so the port box is filled whenever a proxy is stored.
				m_TbUpdateProxyserverUrl.Text = Settings.Default.UpdateSearchProxyServerUri.GetComponents(UriComponents.SchemeAndServer & ~UriComponents.Port, UriFormat.UriEscaped); // the port has its own box
				m_TbUpdateProxyServerPort.Text = Settings.Default.UpdateSearchProxyServerUri.Port.ToString();
			}
			
            #endregion
			
			// Left empty here; it receives values only when a test mail is sent.
			m_EMailReportSettings = new EMailReportSettings();
		}
		#endregion Constructors
		
		#region EventHandlers (21)
		
		/// <summary>
		/// Backing delegate for SearchNowForUpdatesClick; the explicit add and remove accessors
		/// only forward to it.
		/// </summary>
		event EventHandler<EventArgs> SearchNowForUpdatesClickEvent;
		public event EventHandler<EventArgs> SearchNowForUpdatesClick
		{
			add
			{
				SearchNowForUpdatesClickEvent += value;
			}
			remove
			{
				SearchNowForUpdatesClickEvent -= value;
			}
		}
		/// <summary>
		/// Raises the event only when at least one handler is attached. The form performs no update
		/// search itself; the subscriber does.
		/// </summary>
		protected void OnSearchNowForUpdatesClick()
		{
			if(this.SearchNowForUpdatesClickEvent != null)
			{
				this.SearchNowForUpdatesClickEvent(this, new EventArgs());
			}
		}
		/// <summary>
		/// Checks AlwaysAsk first, then DownloadAutomatic; if neither radio item is checked, the
		/// result is Never.
		/// </summary>
		public UpdateStartUpSettingsEnum SelectedUpdateStartUpSettings
		{
			get
			{
				if (m_CbUpdatesAlwaysAsk.Checked)
				{
					return UpdateStartUpSettingsEnum.AlwaysAsk;
				}
				else
				{
					if (m_CbUpdatesAutomatic.Checked)
					{
						return UpdateStartUpSettingsEnum.DownloadAutomatic;
					}
					else
					{
						return UpdateStartUpSettingsEnum.Never;
					}
				}
			}
		}
		public Level SelectedDebuggingLevel
		{
			get
			{
				// Unboxes the combo's selected object, which the constructor filled with Level
				// values.
				return (Level) m_ComboDebuggingLevel.SelectedItem;
			}
		}
		
		/// <summary>
		/// Chains to the parameterless constructor, so all controls and saved values are loaded
		/// before the database is stored.
		/// </summary>
		public FormGeneralOptions(MigrationDatabase migrationDatabase)
			: this()
		{
			m_Db = migrationDatabase;
        }

        #region tabs switching events
        /// <summary>
        /// Shows the debugging tab.
        /// </summary>
        private void m_BtnShowDebugging_Click(object sender, EventArgs e)
        {
            // The category buttons share the OptionGroup "options", which keeps only one of them
            // highlighted.
            m_BtnShowDebugging.Checked = true;
            m_TabControl.SelectedPanel = m_TabControlPanelDebugging;
        }
        private void m_BtnShowUpdates_Click(object sender, EventArgs e)
        {
            m_TabControl.SelectedPanel = m_TabControlPanelUpdates;
        }
        #endregion tabs switching events

        /// <summary>
        /// Fills the e-mail widgets at start-up. Their enabled states stay as designed (disabled)
        /// until SetEMailSettingsUi runs from the e-mail category button or a report check box.
        /// </summary>
        private void FormGeneralOptions_Load(object sender, EventArgs e)
        {
            LoadEMailReportSettings();
        }

        #region debug logging
        private void m_BtnDebuggingSaveLogs_Click(object sender, EventArgs e)
        {
			#region generate filename with license,clientmachine and site id
			// DateTime.Now.ToString() follows the current culture. Dots and colons are removed and
			// spaces become hyphens; separators such as slashes from other cultures are turned
			// into dots later by the invalid-character loop.
			string time = DateTime.Now.ToString().Replace(".", string.Empty).Replace(":", string.Empty).Replace(" ", "-");

			// Fallback values that stay in place whenever the matching database lookup below
			// throws.
			string licenseID = "Licenseexception";
			string siteID = "SiteIdException";
			string clientMachine = "ClientMachineException";
			string filename = time + " t2ex debug";

			try
			{
				// A null license leaves the fallback. Otherwise commas and hyphens are stripped
				// from the end-user value so it fits into the file name.
				MigrationInterfaces.License lic = m_Db.CurrentTobitServer.GetLicense();
				if (lic != null)
				{
					licenseID = lic.EndUser.ToString().Replace(",", "").Replace("-", "").Trim();
				}
			}
			catch
			{
				// do not replace initialization
			}
			try
			{
				clientMachine = m_Db.CurrentClientMachine.ClientName;
			}
			catch
			{
				// do not replace initialization
			}

			try
			{
				// The site id appears only in the zip comment, not in the file name.
				siteID = m_Db.CurrentTobitServer.SiteID;
			}
			catch
			{
				// do not replace initialization
			}

			try
			{
				// With license value 12345 and client machine PC01, the name becomes the time
				// followed by " t2ex debug 12345.PC01", and ".zip" is appended after the loop.
				filename = filename + " " + licenseID + "." + clientMachine;

				// Each character that Path.GetInvalidFileNameChars reports, such as a slash, is
				// replaced by a dot so the proposed name is a valid file name.
				foreach (char currentInvalidChar in System.IO.Path.GetInvalidFileNameChars())
				{
					filename = filename.Replace(currentInvalidChar, '.');
				}
			}
			catch
			{
				// ignore exceptions
			}
			filename = filename + ".zip";
			#endregion
			
            m_SaveFileDialogDebugZipFile.FileName = filename;
            // Nothing is zipped when the user cancels the save dialog.
            if (m_SaveFileDialogDebugZipFile.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    using (ZipFile zip = new ZipFile(m_SaveFileDialogDebugZipFile.FileName))
                    {
                        // Temporary files are written into the folder of the target archive.
                        zip.TempFileFolder = System.IO.Path.GetDirectoryName(m_SaveFileDialogDebugZipFile.FileName);
                        // Each directory is added in its own try, so a failure with the logs
                        // folder does not keep the database folder out. Such failures are only
                        // logged.
                        try
                        {
                            zip.AddDirectory(Directories.UserAppLogs.FullName);
                        }
                        catch (Exception exception)
                        {
                            TraceX.WriteLine(Level.Exception, "Debug", "Exception beim zip.AddDirectory(Directories.UserAppLogs.FullName)", exception);
                        }
                        try
                        {
                            zip.AddDirectory(Directories.UserAppDB.FullName);
                        }
                        catch (Exception exception)
                        {
                            TraceX.WriteLine(Level.Exception, "Debug", "Exception beim zip.AddDirectory(Directories.UserAppDB.FullName)", exception);
                        }
                        zip.Comment = "Zipfile with t2ex-debug informations for " + clientMachine + "." + siteID;
						TraceX.SwitchListenerOffline();	// otherwise zip somtimes failes because locked error.logs
                        // The listener is taken offline just before Save, as the comment above
                        // explains, and must be switched back on afterwards.
                        zip.Save();
						TraceX.SwitchListenerOnline();
                        // The success box appears only when Save returned without an exception.
                        Pelranix.Components.TaskBox.Show(this, "ZIP success", "ZIP-Datei erfolgreich erzeugt", "Bitte schicken Sie diese bei Bedarf an support@vendor.example");
                    }
                    
                }
                catch (Exception exception)
                {
					// Errors while zipping are written only to the trace log; the user sees no
					// message. The listener is put back online before logging so that the entry
					// can be written.
					TraceX.SwitchListenerOnline();
					TraceX.WriteLine(Level.Exception, "General", "Problems while zipping debug informations", exception);
                }
				finally
				{
					// Runs on every path, so tracing is switched back on even if Save threw.
					TraceX.SwitchListenerOnline();
				}
            }
        }
		
		#endregion debug logging

        #region General logging
        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so FormGeneralOptions_FormClosing validates and
            // saves. If validation fails, the close is cancelled and the dialog stays open.
            this.Close();
        }

		/// <summary>
		/// Returns false when the proxy port is not an integer or lies outside 0 to 65535, or when
		/// the proxy URL is not an absolute URI. For example, a host name without a scheme makes
		/// the Uri constructor throw and is rejected. Empty boxes are accepted.
		/// </summary>
		private bool CheckUpdateInputvalues()
		{
			try
			{
				int port = 0;
				if (m_TbUpdateProxyServerPort.Text != string.Empty)
				{
					port = Convert.ToInt32(m_TbUpdateProxyServerPort.Text);
					if (port < 0 || port > 65535)
					{
						return false;
					}
				}
				if (m_TbUpdateProxyserverUrl.Text != string.Empty)
				{
					// The Uri is built only to see whether parsing throws; the object itself is
					// discarded.
					Uri uri = new Uri(m_TbUpdateProxyserverUrl.Text);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		private void FormGeneralOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
			// Only an OK close applies changes; Cancel or the window's close box leave every
			// setting untouched.
			if (this.DialogResult == DialogResult.OK)
			{
				// check update inputvalues
				if (!CheckUpdateInputvalues())
				{
					// Keeps the dialog open so the user can correct the update fields. Nothing
					// below, including the e-mail settings, is stored on this path.
					e.Cancel = true;
					Pelranix.Components.TaskBox.Show(this, "Invalid settings in tab: Updates", "Some settings of the update search section are invalid. Please check or cancel", "content");
					return;
				}

				// e-mail reports, saved only once the inputs are accepted
				SaveSettings();

				// debugging
				TraceX.TraceOutputLevel = SelectedDebuggingLevel;
				// TraceX gets the new level and stack-trace flag at once.
				TraceX.OutputStackTrace = m_CbDebuggingOutputStacktrace.Checked;
				Settings.Default.CbDebuggingStoreTraceIntoMigratedElement = m_CbDebuggingStoreTraceIntoMigratedElement.Checked;

				// save updatesettings
				Settings.Default.UpdateStartUpSettings = this.SelectedUpdateStartUpSettings;
				if (m_TbUpdateProxyserverUrl.Text != string.Empty)
				{
					// The URL was already validated, so this Uri constructor does not throw. A
					// port typed in the box replaces the URL's port: scheme http, host proxy and
					// port box 3128 store a URI with port 3128. An empty port box keeps the URL's
					// own or default port.
					UriBuilder uriBuilder = new UriBuilder(new Uri(m_TbUpdateProxyserverUrl.Text));
					if (m_TbUpdateProxyServerPort.Text != string.Empty)
					{
						uriBuilder.Port = Convert.ToInt32(m_TbUpdateProxyServerPort.Text);
					}
					Settings.Default.UpdateSearchProxyServerUri = uriBuilder.Uri;
				}
				else
				{
					// An empty URL box clears the stored proxy, even if a port was typed.
					Settings.Default.UpdateSearchProxyServerUri = null;
				}
			}
        }

        #endregion General logging

        private void m_BtnUpdatesCheckNow_Click(object sender, EventArgs e)
        {
			// Hands the request to subscribers of SearchNowForUpdatesClick.
			OnSearchNowForUpdatesClick();
        }
        #region e mail report logging

		private void m_BtnEMailReports_Click(object sender, EventArgs e)
		{
			// Switches the panel, reloads the saved values (discarding unsaved edits in the e-mail
			// fields), then recomputes which fields are enabled.
			m_TabControl.SelectedPanel = m_TabControlPanelEMailReports;
			LoadEMailReportSettings();
			SetEMailSettingsUi();
		}
		
		/// <summary>
		/// Takes the report settings from the Settings and
		/// applies them to the user interface elelments
		/// of the E-Mail reports tabpage.
		/// </summary>
		private void LoadEMailReportSettings()
		{
			m_CbMigrationCancel.Checked = Settings.Default.ReportEmailIfCanceled;
			m_CbMigrationFailure.Checked = Settings.Default.ReportEmailIfFailed;
			m_CbMigrationFinish.Checked = Settings.Default.ReportEmailIfFinished;
			m_TbSender.Text = Settings.Default.ReportEmailSender;
			m_TbReceiver.Text = Settings.Default.ReportEmailReceiver;
			m_CbUseSSL.Checked = Settings.Default.ReportEmailUseSsl;
			m_TbSmtpServer.Text = Settings.Default.ReportEmailSmtpServer;
			m_CbAuthenticationRequired.Checked = Settings.Default.ReportEmailAuthenticationRequired;
			m_TbPort.Text = Settings.Default.ReportEmailSmtpPort.ToString();
			m_TbUsername.Text = Settings.Default.ReportEmailUsername;
			// A null or empty stored password leaves the password box as it is. Otherwise the
			// stored Base64 text is decrypted, and any exception from DecryptString reaches the
			// caller.
			if (Settings.Default.ReportEmailPassword != null && Settings.Default.ReportEmailPassword != string.Empty)
			{
				m_TbPassword.Text = DecryptString(Settings.Default.ReportEmailPassword);
			}
		}
		
		/// <summary>
		/// Sets UI elelments enabled or disabled corresponding
		/// to the chosen checkboxes.
		/// Activates the configuration widgets only when at least
		/// one reports option has been chosen.
		/// When one reports option is chosen and authentification is
		/// needed, user and password widgets are activated.
		/// </summary>
		private void SetEMailSettingsUi()
		{
			bool CheckBoxesAreChecked;
			// Any one of the three report triggers enables the whole configuration block.
			if (m_CbMigrationCancel.Checked || m_CbMigrationFailure.Checked || m_CbMigrationFinish.Checked)
			{
				CheckBoxesAreChecked = true;
			}
			else
			{
				CheckBoxesAreChecked = false;
			}
			SetEMailSettingsEnableState(CheckBoxesAreChecked);
			// Runs after SetEMailSettingsEnableState so the authentication check box can narrow
			// what that call enabled. With no trigger checked, everything stays disabled,
			// including user name and password.
			if (CheckBoxesAreChecked)
			{
				m_LbUsername.Enabled = m_CbAuthenticationRequired.Checked;
				m_TbUsername.Enabled = m_CbAuthenticationRequired.Checked;
				m_LbPassword.Enabled = m_CbAuthenticationRequired.Checked;
				m_TbPassword.Enabled = m_CbAuthenticationRequired.Checked;
			}
		}

		/// <summary>
		/// Activates or deactivates all E-mail report configuration
		/// widgets and headers.
		/// </summary>
		/// <param name="enabled">
		/// "True" when widgets shall be activated,
		/// "False" when widgets shall be deactivated.
		/// </param>
		private void SetEMailSettingsEnableState(bool enabled)
		{
			m_LbEMailSettings.Enabled = enabled;
			m_LbEMailSettingsIntro.Enabled = enabled;
			m_LbSender.Enabled = enabled;
			m_TbSender.Enabled = enabled;
			m_LbReceiver.Enabled = enabled;
			m_TbReceiver.Enabled = enabled;
			m_CbUseSSL.Enabled = enabled;
			m_LbSmtpServer.Enabled = enabled;
			m_TbSmtpServer.Enabled = enabled;
			m_LbPort.Enabled = enabled;
			m_TbPort.Enabled = enabled;
			m_CbAuthenticationRequired.Enabled = enabled;
			m_LbUsername.Enabled = enabled;
			m_TbUsername.Enabled = enabled;
			m_LbPassword.Enabled = enabled;
			m_TbPassword.Enabled = enabled;
			m_BtnSendTestmail.Enabled = enabled;
		}

		/// <summary>
		/// Saves the states of the UI widgets
		/// of the E-Mail report tabpage.
		/// </summary>
		private void SaveSettings()
		{
			Settings.Default.ReportEmailSender = m_TbSender.Text;
			Settings.Default.ReportEmailReceiver = m_TbReceiver.Text;
			// The password is always stored encrypted, even when the box is empty.
			Settings.Default.ReportEmailPassword = EncryptString(m_TbPassword.Text);
			Settings.Default.ReportEmailSmtpServer = m_TbSmtpServer.Text;
			Settings.Default.ReportEmailAuthenticationRequired = m_CbAuthenticationRequired.Checked;
			Settings.Default.ReportEmailUsername = m_TbUsername.Text;
			int port;
			// A port that does not parse leaves the previously stored port unchanged.
			if (int.TryParse(m_TbPort.Text, out port))
			{
				Settings.Default.ReportEmailSmtpPort = port;
			}
			Settings.Default.ReportEmailIfCanceled = m_CbMigrationCancel.Checked;
			Settings.Default.ReportEmailIfFailed = m_CbMigrationFailure.Checked;
			Settings.Default.ReportEmailIfFinished = m_CbMigrationFinish.Checked;
			Settings.Default.ReportEmailUseSsl = m_CbUseSSL.Checked;
			// Persists Settings.Default as it stands at this moment.
			Settings.Default.Save();
		}
		
		
		/// <summary>
		/// Takes only for mail-sending relevant UI widget settings
		/// from the E-Mail report configuration page
		/// and applies them to the member "m_EMailReportSettings".
		/// This is needed for sending a report only when the states
		/// of the UI widgets differ from the states of the widgets stored in Settings.
		/// </summary>
		private void SaveSettingsToEMailReportSettingsInstance()
		{
			if (m_EMailReportSettings != null)
			{
				m_EMailReportSettings.Sender = m_TbSender.Text;
				m_EMailReportSettings.Receiver = m_TbReceiver.Text;
				// Unlike SaveSettings, this copies the password as plain text, because the
				// instance goes straight to the mail sender.
				m_EMailReportSettings.Password = m_TbPassword.Text;
				m_EMailReportSettings.SmtpServer = m_TbSmtpServer.Text;
				m_EMailReportSettings.Username = m_TbUsername.Text;
				m_EMailReportSettings.AuthenticationRequired = m_CbAuthenticationRequired.Checked;
				int port;
				// An unparsable port leaves whatever port the instance already holds.
				if (int.TryParse(m_TbPort.Text, out port))
				{
					m_EMailReportSettings.Port = port;
				}
				m_EMailReportSettings.EMailIfCanceled = m_CbMigrationCancel.Checked;
				m_EMailReportSettings.EMailIfFailed = m_CbMigrationFailure.Checked;
				m_EMailReportSettings.EMailIfFinished = m_CbMigrationFinish.Checked;
				m_EMailReportSettings.UseSsl = m_CbUseSSL.Checked;
			}
		}
		
		/// <summary>
		/// Encrypts a string using Aes256.
		/// </summary>
		/// <param name="text">
		/// A plaintext string which shall be encrypted, i.e. a password.
		/// </param>
		/// <returns>
		/// An Aes256 encrypted plain string.
		/// </returns>
		private string EncryptString(string text)
		{
			// The text is encoded as UTF-8, and DecryptString decodes with UTF-8 too, so non-ASCII
			// passwords round-trip.
			byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(text);
			// DecryptString obtains its algorithm the same way. Both sides must get the same
			// algorithm for a saved password to decrypt.
			SymmetricAlgorithm codingAlgorithm = SymmetricAlgorithm.Create();
			MemoryStream target = new MemoryStream();
			byte[] rgbIV = System.Text.Encoding.ASCII.GetBytes(ConstRgbIV);
			byte[] key = System.Text.Encoding.ASCII.GetBytes(ConstEncryptionKey);
			CryptoStream encryptStream = new CryptoStream(target, codingAlgorithm.CreateEncryptor(key, rgbIV), CryptoStreamMode.Write);
			encryptStream.Write(plainTextBytes, 0, plainTextBytes.Length);
			// Closing the CryptoStream flushes the final padded block into target; reading target
			// before this would lose that block.
			encryptStream.Close();
			// Base64 turns the binary ciphertext into text that fits a string setting.
			return System.Convert.ToBase64String(target.ToArray());
		}

		/// <summary>
		/// Descrypts a string using Aes256.
		/// </summary>
		/// <param name="text">
		/// A cryptic string which shall be descripted.
		/// </param>
		/// <returns>
		/// An Aes256 decrypted plain string.
		/// </returns>
		private string DecryptString(string text)
		{
			// Throws FormatException if the stored setting is not valid Base64.
			byte[] toDecryptArray = Convert.FromBase64String(text);

			MemoryStream originalStream = new MemoryStream();
			SymmetricAlgorithm codingAlgorithm = SymmetricAlgorithm.Create();


			byte[] rgbIV = System.Text.Encoding.ASCII.GetBytes(ConstRgbIV);
			byte[] key = System.Text.Encoding.ASCII.GetBytes(ConstEncryptionKey);
			// Decryption also uses write mode: ciphertext is pushed through the decryptor and the
			// plaintext collects in originalStream.
			CryptoStream decryptStream = new CryptoStream(originalStream, codingAlgorithm.CreateDecryptor(key, rgbIV), CryptoStreamMode.Write);
			decryptStream.Write(toDecryptArray, 0, toDecryptArray.Length); // fill the crypto stream;
			// Close processes the final block and strips padding. A different key, IV or corrupted
			// data makes this throw a CryptographicException.
			decryptStream.Close();

			// convert decrypted bytes into a string
			return Encoding.UTF8.GetString(originalStream.ToArray());
		}
		
		/// <summary>
		/// Recalculates the UI widgets enabled states regarding the migration
		/// error check box.
		/// </summary>
		/// <param name="sender">
		/// The sending object.
		/// </param>
		/// <param name="e">
		/// Event arguments.
		/// </param>
		private void m_CbMigrationAbort_Click(object sender, EventArgs e)
		{
			// The three trigger check boxes and the authentication check box all rerun the same
			// enabled-state calculation.
			SetEMailSettingsUi();
		}

                
        private void m_CbMigrationException_Click(object sender, EventArgs e)
        {
            SetEMailSettingsUi();
        }
                
        private void m_CbMigrationFinish_Click(object sender, EventArgs e)
        {
            SetEMailSettingsUi();
        }

		/// <summary>
		/// Recalculates the UI widgets enabled states regarding the 
		/// authentification check box and enables the user name
		/// and password text fields.
		/// </summary>
		/// <param name="sender">
		/// The sending object.
		/// </param>
		/// <param name="e">
		/// Event arguments.
		/// </param>
		private void m_CbAuthenticationRequired_Click(object sender, EventArgs e)
		{
			SetEMailSettingsUi();
		}

		/// <summary>
		/// Updates the E-Mail report tabpage when the tab is focused
		/// using a tab switching button.
		/// </summary>
		/// <param name="sender">
		/// The sending object.
		/// </param>
		/// <param name="e">
		/// Event arguments.
		/// </param>
		private void m_TabItemEMailReport_Click(object sender, EventArgs e)
		{
			// Reloads stored values only; enabled states are not recalculated here.
			LoadEMailReportSettings();
		}

		/// <summary>
		/// Takes the current E-Mail report settings from the tabpage
		/// and sends a test mail with them.
		/// </summary>
		/// <param name="sender">
		/// The sending object.
		/// </param>
		/// <param name="e">
		/// Event arguments.
		/// </param>
		private void m_BtnSendTestmail_Click(object sender, EventArgs e)
		{
			// Copies the on-screen values first, so the test uses unsaved edits, then sends a
			// fixed subject and body through EMailReport.SendReport.
			SaveSettingsToEMailReportSettingsInstance();
			EMailReport.SendReport(
					"T2EX: Testmail",
					"Testmail received successfully.",
					m_EMailReportSettings,
					true
				);
        }
        #endregion e mail report logging

		#endregion EventHandlers
    }
}
