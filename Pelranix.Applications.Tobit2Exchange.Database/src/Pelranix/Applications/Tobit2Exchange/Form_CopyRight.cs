/*
 * Shows an about dialog with the program version, a build timestamp derived from the entry
 * assembly's version, and licence details from a Tobit server. The constructors chain from task to
 * server to the default constructor, so InitializeComponent has created every label before the
 * licence texts are written. The version label is filled only when the form loads. The two link
 * labels hand their own text to Process.Start.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using License = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.License;

namespace Pelranix.Applications.Tobit2Exchange
{
    /// <summary>
    /// Zeigt Versions- und Lizenzinformationen des Programms an.
    /// </summary>
    public class Form_CopyRight : DevComponents.DotNetBar.Office2007Form
    {
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private PictureBox pictureBox1;
        private Label label8;
        private LinkLabel m_LinkLabel_PELRANIX;
        private LinkLabel m_LinkLabel_MailTo;
        private Label label13;
        private Label label12;
        private Label lable10;
        private Label lable11;
        private Label m_Lbl_Version;
        private Label m_Lbl_SiteId;
        private Label m_Lbl_LicenseType;
        private Label m_Lbl_LicensingProperty;
        private DevComponents.DotNetBar.ButtonX m_Btn_Close;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private Container components = null;

        #region Konstruktoren (3)

        /// <summary>
        /// Standard-Konstruktor, der ein neues Objekt erzeugt
        /// </summary>
        public Form_CopyRight()
            : base()
        {            
            // Must run before anything touches a control, because the fields stay null until the
            // designer code creates them.
            InitializeComponent();
        }

        /// <summary>
        /// migrationTask and its sequence are dereferenced before any check, so they must not be
        /// null. A null server only leaves the licence labels unset.
        /// </summary>
        public Form_CopyRight(IMigrationTask migrationTask)
            : this(migrationTask.MigrationSequenceOfThisTask.TobitServerOfThisSequence)
        { }

        /// <summary>
        /// Chains to the default constructor first, so the controls already exist when the licence
        /// labels are set below.
        /// </summary>
        public Form_CopyRight(ITobitServer tobitServer)
            : this()
        {
            // Without a server, the licence labels keep their designer text.
            if (tobitServer != null)
            {
                // Holds one of three German states that only reaches the screen as the suffix of
                // the licence type label.
                string valid;
                try
                {
                    // The null argument is passed as it stands; the boolean result only picks the
                    // wording and never stops the dialog.
                    if (tobitServer.GetIsCorrectLicensed(null))
                        valid = "gültig";
                    else
                        valid = "nicht gültig";
                }
                catch
                {
                    // Any failure during the licence check is shown as "unbekannt" instead of
                    // aborting the dialog.
                    valid = "unbekannt";

                }
                // This call sits outside the try, so an exception here propagates out of the
                // constructor.
                License license = tobitServer.GetLicense();
                // With no licence, all three labels get the same placeholder and the computed
                // validity state is not shown anywhere.
                if (license != null)
                {
                    m_Lbl_SiteId.Text = license.TobitSiteId;
                    // Example: a LicensingType whose text is T and a passing check give "T -
                    // gültig".
                    m_Lbl_LicenseType.Text = license.LicensingType + " - " + valid;
                    // The properties are shown through their ToString, so the label reads exactly
                    // as that type formats itself.
                    m_Lbl_LicensingProperty.Text = license.LicensingProperties.ToString();
                }
                else
                {
                    m_Lbl_SiteId.Text = "keine Lizenz vorhanden";
                    m_Lbl_LicenseType.Text = "keine Lizenz vorhanden";
                    m_Lbl_LicensingProperty.Text = "keine Lizenz vorhanden";
                }
            }

        }

        /// <summary>
        /// Derives a build timestamp from the entry assembly's version: 2000-01-01 plus Build
        /// days plus Revision×2 seconds. Example: Build 10, Revision 1800 gives 2000-01-11
        /// 01:00:00.
        /// </summary>
        private string ConvertBuild2DateTime()
        {
            // Keeps the "unkown" spelling; this is the text shown whenever the try block fails.
            string buildString="unkown";
            try
            {
                DateTime buildTime = new DateTime(2000, 1, 1);
                // A Version with no build part reports -1 here, which moves the date one day back
                // to 1999-12-31 instead of failing.
                int days = Assembly.GetEntryAssembly().GetName().Version.Build;
                buildTime = buildTime.AddDays(days);
                int seconds = Assembly.GetEntryAssembly().GetName().Version.Revision;
                buildTime = buildTime.AddSeconds(seconds * 2);
                // ToString uses the current culture, so the result depends on it. Under German
                // culture, "11.01.2000 01:00:00" becomes "11012000-010000".
                buildString=buildTime.ToString().Replace(".",string.Empty).Replace(":",string.Empty).Replace(" ","-");
            }
            catch //lieber fehler schlucken 
            { }
            // Any failure, for example GetEntryAssembly returning null, yields "unkown".
            return buildString;
        }        

        #endregion Konstruktoren      

        #region Überschriebene Grafikmethoden (1)

        /// <summary>
        /// Räumt bei der Ausführung des Grafikruntime-Headers alle initialisierten Ressourcen auf.
        /// </summary>
        /// <param name="disposing">Boolsche Angabe, ob alle anderen registrierten Elemente auch
        /// bereinigt werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the Dispose path; on the finalizer path
            // (false), other managed objects may already be gone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, so the form's own window and controls are released whatever the flag
            // is.
            base.Dispose(disposing);
        }

        #endregion Überschriebene Grafikmethoden

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Control texts, positions and images come from the form's resources, keyed by the name
        /// string passed to ApplyResources. Renaming a control therefore needs matching resource
        /// keys, or its settings are silently not applied.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_CopyRight));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_LinkLabel_PELRANIX = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.m_LinkLabel_MailTo = new System.Windows.Forms.LinkLabel();
            this.lable10 = new System.Windows.Forms.Label();
            this.lable11 = new System.Windows.Forms.Label();
            this.m_Lbl_Version = new System.Windows.Forms.Label();
            this.m_Lbl_SiteId = new System.Windows.Forms.Label();
            this.m_Lbl_LicenseType = new System.Windows.Forms.Label();
            this.m_Lbl_LicensingProperty = new System.Windows.Forms.Label();
            this.m_Btn_Close = new DevComponents.DotNetBar.ButtonX();
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label13
            // 
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // m_LinkLabel_PELRANIX
            // 
            this.m_LinkLabel_PELRANIX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_LinkLabel_PELRANIX, "m_LinkLabel_PELRANIX");
            this.m_LinkLabel_PELRANIX.Name = "m_LinkLabel_PELRANIX";
            this.m_LinkLabel_PELRANIX.TabStop = true;
            this.m_LinkLabel_PELRANIX.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_LinkLabel_PELRANIX_LinkClicked);
            // 
            // label8
            // 
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // m_LinkLabel_MailTo
            // 
            this.m_LinkLabel_MailTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_LinkLabel_MailTo, "m_LinkLabel_MailTo");
            this.m_LinkLabel_MailTo.Name = "m_LinkLabel_MailTo";
            this.m_LinkLabel_MailTo.TabStop = true;
            this.m_LinkLabel_MailTo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_LinkLabel_MailTo_LinkClicked);
            // 
            // lable10
            // 
            this.lable10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lable10, "lable10");
            this.lable10.Name = "lable10";
            // 
            // lable11
            // 
            this.lable11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lable11, "lable11");
            this.lable11.Name = "lable11";
            // 
            // m_Lbl_Version
            // 
            this.m_Lbl_Version.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_Lbl_Version, "m_Lbl_Version");
            this.m_Lbl_Version.Name = "m_Lbl_Version";
            // 
            // m_Lbl_SiteId
            // 
            this.m_Lbl_SiteId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_Lbl_SiteId, "m_Lbl_SiteId");
            this.m_Lbl_SiteId.Name = "m_Lbl_SiteId";
            // 
            // m_Lbl_LicenseType
            // 
            this.m_Lbl_LicenseType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_Lbl_LicenseType, "m_Lbl_LicenseType");
            this.m_Lbl_LicenseType.Name = "m_Lbl_LicenseType";
            // 
            // m_Lbl_LicensingProperty
            // 
            this.m_Lbl_LicensingProperty.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_Lbl_LicensingProperty, "m_Lbl_LicensingProperty");
            this.m_Lbl_LicensingProperty.Name = "m_Lbl_LicensingProperty";
            // 
            // m_Btn_Close
            // 
            this.m_Btn_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.m_Btn_Close, "m_Btn_Close");
            this.m_Btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_Btn_Close.Name = "m_Btn_Close";
            this.m_Btn_Close.Click += new System.EventHandler(this.m_Btn_Close_Click);
            // 
            // reflectionLabel1
            // 
            resources.ApplyResources(this.reflectionLabel1, "reflectionLabel1");
            this.reflectionLabel1.Name = "reflectionLabel1";
            // 
            // Form_CopyRight
            // 
            this.AcceptButton = this.m_Btn_Close;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_Btn_Close;
            this.Controls.Add(this.m_Btn_Close);
            this.Controls.Add(this.m_Lbl_LicensingProperty);
            this.Controls.Add(this.m_Lbl_LicenseType);
            this.Controls.Add(this.m_Lbl_SiteId);
            this.Controls.Add(this.m_Lbl_Version);
            this.Controls.Add(this.lable11);
            this.Controls.Add(this.lable10);
            this.Controls.Add(this.m_LinkLabel_MailTo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.m_LinkLabel_PELRANIX);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.reflectionLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_CopyRight";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormCopyRight_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Eventhandler (5)

        /// <summary>
        /// This button is also AcceptButton and CancelButton, so Enter and Esc close the form as
        /// well.
        /// </summary>
        private void m_Btn_Close_Click(object sender, EventArgs e)
        {
            // The button also carries DialogResult.Cancel, so a modal caller gets Cancel back
            // whether the form closes here or by Esc.
            this.Close();
        }

        /// <summary>
        /// Ereignisroutine, die beim Laden die Versionsinformationen anzeigt.
        /// </summary>
        private void FormCopyRight_Load(object sender, EventArgs e)
        {
            // Unlike ConvertBuild2DateTime, this has no try, so a null entry assembly throws here.
            m_Lbl_Version.Text = Assembly.GetEntryAssembly().GetName().Version.Major
                + "." + Assembly.GetEntryAssembly().GetName().Version.Minor
                + " Build: " + Assembly.GetEntryAssembly().GetName().Version.Build
                + "." + Assembly.GetEntryAssembly().GetName().Version.Revision
                + "/" + ConvertBuild2DateTime();
        }

        /// <summary>
        /// Wired in InitializeComponent; fires only for clicks on the link area of the label.
        /// </summary>
        private void m_LinkLabel_PELRANIX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the whole label text, as loaded from resources, rather than any separate link
            // data.
            string pageName = m_LinkLabel_PELRANIX.Text;
            // An empty or missing text makes the click do nothing instead of starting a process
            // with no target.
            if (pageName != null && pageName != String.Empty)
            {
                // The link text itself is handed to the shell, which opens it with its default
                // handler.
                Process.Start(pageName);
            }
        }

        private void m_LinkLabel_MailTo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string mailTo = m_LinkLabel_MailTo.Text;
            // Same guard as the web link: an empty text leaves the click without effect.
            if (mailTo != null && mailTo != String.Empty)
            {
                // The label text goes to the shell unchanged, so it must be in a form the shell
                // can open.
                Process.Start(mailTo);
            }
        }
        #endregion
    }
}
