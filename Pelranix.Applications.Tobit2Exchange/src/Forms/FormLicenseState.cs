/*
 * Builds a read-only information dialog that lists the program version and, for a given Tobit
 * server, the licence state as label and text-box pairs in a flow panel. The parameterless
 * constructor adds the version row. The server constructor chains to it, adds licence rows and
 * then grows the window by 40 pixels per row counted in m_PanelEntryCounter. Licence rows come
 * from the licence object and from which LicensingPropertiesEnum members its flags contain.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Applications.Tobit2Exchange.Properties;

namespace Pelranix.Applications.Tobit2Exchange.Forms
    {
    public class FormLicenseState : DevComponents.DotNetBar.Office2007Form
        {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX m_Btn_Close;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private System.Windows.Forms.FlowLayoutPanel m_FlowPanel;
        /// <summary>
        /// Number of rows added by AddLabelTextBox, used only to enlarge the form height.
        /// </summary>
        private Int32 m_PanelEntryCounter;

        /// <summary>
        /// The design constructor.
        /// </summary>
        public FormLicenseState()
            {
            InitializeComponent();
            // Version 2.1.100.3600 gives "2.1 Build: 100.3600/" followed by the text from
            // ConvertBuild2DateTime.
            this.AddLabelTextBox("Version", Convert.ToString(Assembly.GetEntryAssembly().GetName().Version.Major)
                                                                  + "." + Convert.ToString(Assembly.GetEntryAssembly().GetName().Version.Minor)
                                                                  + " Build: " + Convert.ToString(Assembly.GetEntryAssembly().GetName().Version.Build)
                                                                  + "." + Convert.ToString(Assembly.GetEntryAssembly().GetName().Version.Revision)
                                                                  + "/" + ConvertBuild2DateTime());
            }

        public FormLicenseState(MigrationInterfaces.ITobitServer tobitServer) : this()
            {
            if(tobitServer != null)
                {
                String licenseValid;
                // An exception from the licence check is caught and shown as an unknown state
                // instead of stopping the dialog.
                try
                    {
                    if(tobitServer.GetIsCorrectLicensed(null))
                        licenseValid = Properties.FormLicenseState.LicenseIsValid;
                    else
                        licenseValid = Properties.FormLicenseState.LicenseIsNotValid;
                    }
                catch
                    {
                    licenseValid = Properties.FormLicenseState.LicenseUnkown;
                    }
                Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.License license = tobitServer.GetLicense();
                // Details are listed only when a licence object exists and the check passes. A
                // licence object that fails the check is shown as corrupt; without a licence
                // object the not-valid text is shown.
                if(license != null && tobitServer.GetIsCorrectLicensed(null))
                    {
                    this.AddLabelTextBox(Properties.FormLicenseState.LicensingType, license.LicensingType + " - " + licenseValid);
                    this.AddLabelTextBox(Properties.FormLicenseState.LicensingProperties, license.LicensingProperties.ToString());
                    this.AddLabelTextBox(Properties.FormLicenseState.DateCreate, license.DateCreate.ToString());
                    FieldInfo[] allFields;
                    // GetFields on an enum type returns each member as a static field plus one
                    // instance field for the underlying value; the IsStatic test skips that
                    // instance field.
                    allFields = typeof(LicensingPropertiesEnum).GetFields();
                    foreach(FieldInfo field in allFields)
                        {
                        if(field.IsStatic)
                            {
                            LicensingPropertiesEnum licensingPropertiesEnumTmp;
                            licensingPropertiesEnumTmp = (LicensingPropertiesEnum)field.GetValue(null);
                            // The AND keeps only those bits of this member that the licence also
                            // holds, and the switch adds rows only when that result equals one of
                            // the listed members.
                            licensingPropertiesEnumTmp &= license.LicensingProperties;
                            switch (licensingPropertiesEnumTmp)
                                {
                                case LicensingPropertiesEnum.TobitVersion:
                                    this.AddLabelTextBox("Tobit Version", license.TobitVersion);
                                    break;
                                case LicensingPropertiesEnum.TobitSiteId:
                                    this.AddLabelTextBox("Tobit Site ID", license.TobitSiteId);
                                    break;
                                case LicensingPropertiesEnum.DateExpire:
                                    this.AddLabelTextBox("Lizenz Ablaufdatum", license.DateExpire.ToString());
                                    break;
                                case LicensingPropertiesEnum.DateBuy:
                                    this.AddLabelTextBox("Lizenz Kaufdatum", license.DateBuy.ToString());
                                    break;
                                case LicensingPropertiesEnum.ClientMachine:
                                    this.AddLabelTextBox("Clientmachine", license.ClientMachineUniqueIdentifier);
                                    break;
                                case LicensingPropertiesEnum.OutlookTargetFolder:
                                    this.AddLabelTextBox("Outlook Ziel Ordner", "not supported");
                                    break;
                                case LicensingPropertiesEnum.CheckOneTobitFolder:
                                    this.AddLabelTextBox("Tobit Folder 1", license.TobitArchiveId1.GroupwareFolderPath);
                                    break;
                                // This case adds a row for each of the two archive folders.
                                case LicensingPropertiesEnum.CheckTwoTobitFolders:
                                    this.AddLabelTextBox("Tobit Folder 1", license.TobitArchiveId1.GroupwareFolderPath);
                                    this.AddLabelTextBox("Tobit Folder 2", license.TobitArchiveId2.GroupwareFolderPath);
                                    break;
                                default:
                                    break;
                                }
                            }
                        }
                    }
                else if(license != null)
                    {
                    this.AddLabelTextBox(Properties.FormLicenseState.License, Properties.FormLicenseState.LicenseIsCorrupt);
                    }
                else
                    {
                    this.AddLabelTextBox(Properties.FormLicenseState.License, Properties.FormLicenseState.LicenseIsNotValid);
                    }
                }
            // Every AddLabelTextBox call, the version row included, adds 40 pixels. The version
            // row plus three licence rows and two flag rows give six rows and 240 extra pixels.
            // The parameterless constructor alone leaves the height unchanged.
            this.Height += m_PanelEntryCounter * 40;
            }
        protected override void Dispose(bool disposing)
            {
            if(disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Windows Form Designer generated code
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicenseState));
            this.m_Btn_Close = new DevComponents.DotNetBar.ButtonX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.m_FlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_Btn_Close
            // 
            this.m_Btn_Close.AccessibleDescription = null;
            this.m_Btn_Close.AccessibleName = null;
            this.m_Btn_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_Btn_Close, "m_Btn_Close");
            this.m_Btn_Close.CommandParameter = null;
            this.m_Btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_Btn_Close.Font = null;
            this.m_Btn_Close.Name = "m_Btn_Close";
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // reflectionLabel1
            // 
            this.reflectionLabel1.AccessibleDescription = null;
            this.reflectionLabel1.AccessibleName = null;
            resources.ApplyResources(this.reflectionLabel1, "reflectionLabel1");
            this.reflectionLabel1.BackgroundImage = null;
            this.reflectionLabel1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionLabel1.Font = null;
            this.reflectionLabel1.Name = "reflectionLabel1";
            // 
            // m_FlowPanel
            // 
            this.m_FlowPanel.AccessibleDescription = null;
            this.m_FlowPanel.AccessibleName = null;
            resources.ApplyResources(this.m_FlowPanel, "m_FlowPanel");
            this.m_FlowPanel.BackgroundImage = null;
            this.m_FlowPanel.Name = "m_FlowPanel";
            // 
            // FormLicenseState
            // 
            this.AcceptButton = this.m_Btn_Close;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.m_Btn_Close;
            this.Controls.Add(this.m_FlowPanel);
            this.Controls.Add(this.m_Btn_Close);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.reflectionLabel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicenseState";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

            }
        #endregion

        #region Code
        /// <summary>
        /// Appends an auto-sized label and a read-only text box nearly as wide as the panel, so the
        /// box wraps to its own line below the label. It also counts the pair for the height
        /// adjustment.
        /// </summary>
        private void AddLabelTextBox(String labelText, String textBoxText)
            {
            ++m_PanelEntryCounter;
            DevComponents.DotNetBar.LabelX label = new DevComponents.DotNetBar.LabelX();
            label.Text = labelText;
            label.AutoSize = true;
            m_FlowPanel.Controls.Add(label);
            DevComponents.DotNetBar.Controls.TextBoxX textBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            textBox.Border.Class = "TextBoxBorder";
            textBox.ReadOnly = true;
            textBox.Text = textBoxText;
            textBox.Width = this.m_FlowPanel.Width - 5;
            m_FlowPanel.Controls.Add(textBox);
            }
        private String ConvertBuild2DateTime()
            {
            // Any exception while reading the version or computing the date leaves this
            // placeholder text as the result.
            String ret = "unkown";
            try
                {
                // Build counts days and Revision counts two-second steps from this base. Example:
                // Build 100 and Revision 3600 give 2000-01-01 plus 100 days (as in the status bar) plus 7200 seconds,
                // which is 10 April 2000, 02:00:00.
                DateTime dateTime = new DateTime(2000, 01, 01); //Start Value für Version
                Int32 days = Assembly.GetEntryAssembly().GetName().Version.Build; //Wert nach 2. Punkt -> 3. Wert
                dateTime = dateTime.AddDays(days);
                Int32 seconds = Assembly.GetEntryAssembly().GetName().Version.Revision; // Wert nach letztem Punkt -> 4. Wert
                dateTime = dateTime.AddSeconds(seconds * 2);
                // The result depends on the culture. With "dd.MM.yyyy HH:mm:ss" the example
                // becomes "10042000-020000".
                ret = dateTime.ToString().Replace(".", String.Empty).Replace(":", String.Empty).Replace(" ", "-");
                }
            catch
                {
                // wer weiß, wie sich die Version-Information noch ändert?
                }
            return ret;
            }
        #endregion code
        }
    }
