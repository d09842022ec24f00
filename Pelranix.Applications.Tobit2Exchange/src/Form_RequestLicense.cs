/*
 * Shows a dialog in which the user picks a license type and, for the user-bound types, one or two
 * groupware accounts, then produces a license request from the license passed to the constructor.
 * The radio, checkbox and combo handlers all go through SetRequestedLicenseType and SetUI, which
 * keep m_RequestedLicenseType, the description text and the enabled state of buttons and combos in
 * step with the current choice. Each output button builds a fresh request with
 * CreateRequestLicense. One button serializes it to a file the user picks. The other two write it
 * to a temporary file, attach it to an order mail created in Outlook or through
 * StaticCurrentAccount, and then delete the file. Only the two-argument constructor fills the
 * fields that Load and SetUI read.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Components.Tools.MSOffice.Outlook11;
using static Pelranix.Components.Tools.UserBreak;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Applications.Tobit2Exchange.Properties;

namespace Pelranix.Applications.Tobit2Exchange
{
    public partial class Form_RequestLicense : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Starts as the request wrapped around the constructor's license and supplies every field
        /// except type, program version and accounts. CreateRequestLicense reads it, and both
        /// output paths then replace it with the result. Repeated clicks therefore keep reusing the
        /// same base data.
        /// </summary>
        private LicenseRequest m_LicenseRequest;
        /// <summary>
        /// Written only by SetRequestedLicenseType. SetUI reads it to choose buttons, combos and
        /// description.
        /// </summary>
        private LicensingTypeEnum m_RequestedLicenseType;
        /// <summary>
        /// Needed by the Load handler to read the user list, so the parameterless constructor alone
        /// is not enough to show the form.
        /// </summary>
        private MigrationDatabase m_MigrationDatabase;

        /// <summary>
        /// Returns null when the first combo has no selection. The "as" cast also yields null for
        /// any item that is not a GroupwareUserAccount, but Load adds only such accounts.
        /// </summary>
        public GroupwareUserAccount SelectedGroupwareUserAccountFirst
        {
            get {
                GroupwareUserAccount userAccount = new GroupwareUserAccount();
                userAccount = m_ComboFirstTobitUser.SelectedItem as GroupwareUserAccount;
                return userAccount;
            }
        }
        /// <summary>
        /// Same as the first-account property but for the second combo. CreateRequestLicense passes
        /// this value even when the second combo is disabled.
        /// </summary>
        public GroupwareUserAccount SelectedGroupwareUserAccountSecond
        {
            get { 
                GroupwareUserAccount userAccount = new GroupwareUserAccount();
                userAccount = m_ComboSecondTobitUser.SelectedItem as GroupwareUserAccount;
                return userAccount;
            }
        }
        public Form_RequestLicense()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            this.InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent runs first through this(), so the controls exist before the fields
        /// are set. The database is stored before the null checks, while the request is only
        /// created once the license and its EndUser are known to be non-null.
        /// </summary>
        public Form_RequestLicense(License license, MigrationDatabase migrationDatabase) : this() {
            this.m_MigrationDatabase = migrationDatabase;

            if (license == null) { throw new ArgumentNullException("licence"); }
            if (license.EndUser == null) { throw new ArgumentNullException("licence.Enduser"); }
            m_LicenseRequest = new LicenseRequest( license );
        }
        private void Form_RequestLicense_Load(object sender, EventArgs e)
        {
            // An empty user list triggers a folder inventory down to the user archives. If that
            // fails, the combos stay empty. Single- and double-user requests then cannot be
            // submitted, because SetUI keeps the buttons disabled without a selection.
            GroupwareUserAccountCollection tobitUsers = m_MigrationDatabase.CurrentTobitServer.ReadTobitUsers(this);
            // The same account objects fill both lists, so each combo offers every account and
            // both may return the same one.
            foreach (GroupwareUserAccount tobitUser in tobitUsers) {
                m_ComboFirstTobitUser.Items.Add(tobitUser);
                m_ComboSecondTobitUser.Items.Add(tobitUser);
            }

            // Runs before any radio is checked, so the buttons start in whatever state the current
            // value of m_RequestedLicenseType selects.
            this.SetUI();
        }

        /// <summary>
        /// The first checked box in the chain wins. For example, if SingleServer and SingleUser
        /// were both checked, the type would be SingleServer. Each radio's CheckedChanged calls
        /// this method, so it can run more than once per switch. Each run depends only on the
        /// current Checked states, so every run ends with the same type and UI.
        /// </summary>
        private void SetRequestedLicenseType()
        {
            if (this.m_Radio_SingleServer.Checked) {
                this.m_RequestedLicenseType = LicensingTypeEnum.SingleServer;
            } else if (this.m_Radio_SingleServerPro.Checked) {
                this.m_RequestedLicenseType = LicensingTypeEnum.SingleServerPro;
            } else if (this.m_Radio_SingleUser.Checked) {
                this.m_RequestedLicenseType = LicensingTypeEnum.SingleUser;
            } else if (this.m_RadioDoubleUser.Checked) {
                this.m_RequestedLicenseType = LicensingTypeEnum.DoubleUser;
            } else if (this.m_Radio_SingleUserSync.Checked) {
                this.m_RequestedLicenseType = LicensingTypeEnum.SingleUserSync;
            } else {
                this.m_RequestedLicenseType = LicensingTypeEnum.Unset;
            }
            this.SetUI();
        }

        /// <summary>
        /// Rebuilds the whole UI state on each call instead of patching it. For that reason it is
        /// safe to call from every handler and in any order.
        /// </summary>
        private void SetUI() {
            // Overwrites the checkbox from the request on every call. A user click on it raises
            // its CheckedChanged, which calls SetUI, and that run puts the box back to IsTobit66.
            if (this.m_LicenseRequest.IsTobit66) {
                m_CbTobit66Spezial.Checked = true;
            } else {
                m_CbTobit66Spezial.Checked = false;
            }

            // Combos and their group start disabled. Only the SingleUser and DoubleUser branches
            // turn them back on, so switching to another type locks the combos but keeps their
            // selection.
            this.m_ComboFirstTobitUser.Enabled = false;
            this.m_ComboSecondTobitUser.Enabled = false;
            this.m_GroupSelectTobitUser.Enabled = false;
            if (this.m_RequestedLicenseType == LicensingTypeEnum.Unset) {
                this.m_Btn_Save_Request.Enabled = false;
                this.m_MailRequest_Tobit.Enabled = false;
                this.m_MailRequest_Outlook.Enabled = false;
                this.m_Lbl_Description.Text = "";
            } else {
                // Any set type enables all three output buttons first. The user-bound branches
                // below then take them away again while a required account is missing.
                this.m_Btn_Save_Request.Enabled = true;
                this.m_MailRequest_Tobit.Enabled = true;
                this.m_MailRequest_Outlook.Enabled = true;
                if (this.m_RequestedLicenseType == LicensingTypeEnum.SingleServer) {
                    this.m_Lbl_Description.Text = Pelranix.Applications.Tobit2Exchange.Properties.Resources.FormRequestLicenseSingleServer;
                    // The postfix is appended only for SingleServer, SingleServerPro and
                    // SingleUserSync. The user-bound types never show it.
                    if (m_CbTobit66Spezial.Checked) {                        
                        this.m_Lbl_Description.Text += " " + Pelranix.Applications.Tobit2Exchange.Properties.Resources.FormRequestLicenseTobit66Postfix;
                    }
                    
                    
                }else if (this.m_RequestedLicenseType == LicensingTypeEnum.SingleServerPro ) {
                    this.m_Lbl_Description.Text = Pelranix.Applications.Tobit2Exchange.Properties.Resources.FormRequestLicenseSingleServerPro;
                    if (m_CbTobit66Spezial.Checked) {
                        this.m_Lbl_Description.Text += " " + Pelranix.Applications.Tobit2Exchange.Properties.Resources.FormRequestLicenseTobit66Postfix;
                    }
                } else if (this.m_RequestedLicenseType == LicensingTypeEnum.SingleUser) {
                    this.m_ComboFirstTobitUser.Enabled = true;
                    this.m_ComboSecondTobitUser.Enabled = false;
                    this.m_GroupSelectTobitUser.Enabled = true;
                    this.m_Lbl_Description.Text = Pelranix.Applications.Tobit2Exchange.Properties.Resources.FormRequestLicenseSingleUser;
                    // SingleUser needs only the first account. The combo SelectedIndexChanged
                    // handlers rerun SetUI, so the buttons turn on as soon as an account is
                    // picked.
                    if (this.SelectedGroupwareUserAccountFirst == null) {
                        this.m_Btn_Save_Request.Enabled = false;
                        this.m_MailRequest_Tobit.Enabled = false;
                        this.m_MailRequest_Outlook.Enabled = false;
                    }
                } else if (this.m_RequestedLicenseType == LicensingTypeEnum.DoubleUser) {
                    this.m_ComboFirstTobitUser.Enabled = true;
                    this.m_ComboSecondTobitUser.Enabled = true;
                    this.m_GroupSelectTobitUser.Enabled = true;
                    this.m_Lbl_Description.Text = Pelranix.Applications.Tobit2Exchange.Properties.Resources.FormRequestLicenseDoubleUser;
                    // DoubleUser needs both accounts. Either combo left empty keeps all three
                    // output buttons disabled.
                    if (this.SelectedGroupwareUserAccountFirst == null || this.SelectedGroupwareUserAccountSecond == null) {
                        this.m_Btn_Save_Request.Enabled = false;
                        this.m_MailRequest_Tobit.Enabled = false;
                        this.m_MailRequest_Outlook.Enabled = false;
                    }
                } else if (this.m_RequestedLicenseType == LicensingTypeEnum.SingleUserSync) {
                    this.m_Lbl_Description.Text = Pelranix.Applications.Tobit2Exchange.Properties.Resources.FormRequestLicenseSingleUserSync;
                    if (m_CbTobit66Spezial.Checked) {
                        this.m_Lbl_Description.Text += " " + Pelranix.Applications.Tobit2Exchange.Properties.Resources.FormRequestLicenseTobit66Postfix;
                    }
                } else {
                    // Reached only by a type that none of the branches above names.
                    this.m_Lbl_Description.Text = "n.a.";
                }
            }
        }

        /// <summary>
        /// Copies every field of the current base request except three. The license type comes from
        /// m_RequestedLicenseType, the version from the assembly that defines this form's runtime
        /// type, and the two accounts from the combo selections (null where nothing is chosen).
        /// </summary>
        private LicenseRequest CreateRequestLicense() {
            return new LicenseRequest(new License(this.m_LicenseRequest.LicenseVersion,
                                       System.Reflection.Assembly.GetAssembly(this.GetType()).GetName().Version,
                                       this.m_RequestedLicenseType,
                                       this.m_LicenseRequest.LicensingProperties,
                                       this.m_LicenseRequest.DateBuy, this.m_LicenseRequest.DateCreate, this.m_LicenseRequest.DateExpire,
                                       this.m_LicenseRequest.TobitVersion, this.m_LicenseRequest.TobitSiteId, this.m_LicenseRequest.ClientMachineUniqueIdentifier,
                                       this.m_LicenseRequest.IsTobit66,
                                       this.SelectedGroupwareUserAccountFirst,
                                       this.SelectedGroupwareUserAccountSecond,
                                       this.m_LicenseRequest.TobitArchiveId3,
                                       this.m_LicenseRequest.TobitArchiveId4,
                                       this.m_LicenseRequest.EndUser,
                                       this.m_LicenseRequest.PelranixClientAccountNumber,
                                       this.m_LicenseRequest.PelranixProjectNumber));
        }

        private void m_Btn_Save_Request_Click(object sender, EventArgs e)
        {
            if (this.m_SaveFileDialog_Settings.ShowDialog(this) == DialogResult.OK) {
                // The new request replaces the base only after the file dialog returns OK. A
                // cancelled dialog leaves m_LicenseRequest unchanged.
                this.m_LicenseRequest = CreateRequestLicense();
                try {
                    m_LicenseRequest.Serialize( m_SaveFileDialog_Settings.FileName);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                } catch (UserBreakException break1) {
                    // UserBreakException is passed on to the caller instead of being shown as a
                    // save error like every other exception.
                    throw break1;
                } catch (Exception exception) {
                    Pelranix.Components.Tools.ErrorMessageBox.Show(this, "Speicherfehler", "Speichern war nicht erfolgreich.\n" + exception.ToString(), exception);
                }
            }

            // The dialog closes with OK only once the request is saved; after a cancelled file
            // dialog or a failed save it stays open for another way out.
        }

        /// <summary>
        /// Picks which mail channel CreateRequestMail uses after the request file is written.
        /// </summary>
        enum CreateRequestMail_Program { Outlook, Tobit }
        private void CreateRequestMail(CreateRequestMail_Program createRequestMail_Program)
        {
            this.m_LicenseRequest = CreateRequestLicense();

            // The company is cut to at most 10 characters, the first name to 5 and the last name
            // to 10. For example, company "Musterfirma GmbH", first name "Alexander" and last name
            // "Schmidt" give "Musterfirm_Alexa_Schmidt". Math.Min keeps Substring in range for
            // shorter values.
            string endcus = this.m_LicenseRequest.EndUser.EnduserCompany.Substring(0, Math.Min(10, this.m_LicenseRequest.EndUser.EnduserCompany.Length));
            string vnam = this.m_LicenseRequest.EndUser.EnduserFirstName.Substring(0, Math.Min(5, this.m_LicenseRequest.EndUser.EnduserFirstName.Length));
            string nam = this.m_LicenseRequest.EndUser.EnduserLastName.Substring(0, Math.Min(10, this.m_LicenseRequest.EndUser.EnduserLastName.Length));
            // The short date follows the current culture. Slashes become dots so that a pattern
            // like d/M/yyyy does not introduce path separators into the file name.
            string licenseFileName = "T2EX-License-Request_" + endcus + "_" + vnam + "_" + nam + "_" + DateTime.Now.ToShortDateString().Replace('/', '.') + ".t2ex.req";
            try {
                this.m_LicenseRequest.Serialize( Directories.UserAppTemp.FullName + "\\" + licenseFileName );
            } catch (UserBreakException break1) {
                throw break1;
            } catch (Exception exception) {
                // A failed save is only reported here. The File.Exists check below then decides
                // whether any mail is built.
                Pelranix.Components.Tools.ErrorMessageBox.Show(this, "Speicherfehler", "Speichern war nicht erfolgreich.\n" + exception.ToString(), exception);
            }

            if (File.Exists(Directories.UserAppTemp.FullName + "\\" + licenseFileName)) {

                // The mail body is German text put together in a fixed order. After the order line
                // come the license type, site id, and client id cut to 20 characters. Then come
                // the invoice, recipient, reference and terms paragraphs, and the signature with
                // the end user's company and name.
                string textCheckPdf = "";
                if (this.m_Check_Pdf.Checked) {
                    textCheckPdf = "Mit einer Rechnungsstellung per Email im PDF-Format bin ich einverstanden.\n\n";
                } else {
                    textCheckPdf = "Bitte schicken Sie mir die Rechnung ausgedruckt auf herkömmliche Weise.\n\n";
                }
                string textDifferentInvoiceRecipient = "";
                if (this.m_Check_DifferentInvoiceRecipient.Checked) {
                    textDifferentInvoiceRecipient = "Der Rechnungsempfänger ist ein anderer als im Lizenznehmerdialog angegeben. Er lautet folgendermaßen:\n\n\n";
                }

                string textPublicReference = "";
                if (m_CbPublicReference.Checked) {
                    textPublicReference = "Ich stimme zu, dass mein Name und Firma in einer T2EX-Referenzliste aufgelistet wird. Es werden keinerlei Kontaktdaten, weder Adresse, Telefon/Fax-Nummer noch Email-Adresse veröffentlicht. Ich kann dies jederzeit durch eine formlose Nachricht widerrufen./\nI agree that my name and company name can be listed on a reference list of T2EX. No further data will be published. I can withdraw anytime.\n\n";
                }

                string textAGB = "Mit den Allgemeinen Geschäftsbedingungen, die ich unter http://www.vendor.example/files/t2ex/AGBs_Stand_9.6.99.pdf einsehen konnte, bin ich einverstanden. Der Gerichtsstand ist Hamburg.\n\n";
                string mailBody = "\n\nSehr geehrte Damen und Herren,\n\nwir bestellen hiermit passend zum angehängten License-Request eine T2EX-Lizenzdatei zu den aktuellen Konditionen.\n\nAngeforderte Lizenzdaten:\n\nLizenztyp:\n" + this.m_LicenseRequest.LicensingType.ToString() + "\n\nTobitserver SiteID:\n" + this.m_LicenseRequest.TobitSiteId + "\n\nClient-PC-Id:\n" +
                                   this.m_LicenseRequest.ClientMachineUniqueIdentifier.Substring(0, Math.Min(20, this.m_LicenseRequest.ClientMachineUniqueIdentifier.Length)) + "\n\nWir erkennen Ihre allgemeinen Geschäftsbedingungen an.\n\n" +
                                   textCheckPdf + textDifferentInvoiceRecipient + textPublicReference + textAGB +
                                   "Mit freundlichen Grüßen\n\n" + this.m_LicenseRequest.EndUser.EnduserCompany +
                                   "\n" + this.m_LicenseRequest.EndUser.EnduserFirstName + " " + this.m_LicenseRequest.EndUser.EnduserLastName;

                string mailSubject = "Bestellung T2EX-Lizenz";
                string mailRecipient = "lizenz@vendor.example";

                if (createRequestMail_Program == CreateRequestMail_Program.Outlook) {
                    Microsoft.Office.Interop.Outlook.MailItem maiI = PelranixOutlook.CreateMailItem();
                    maiI.Recipients.Add(mailRecipient);
                    maiI.Subject = mailSubject;
                    maiI.Body = mailBody;
                    // olByValue attaches a copy of the file. Position 1 and the file name set
                    // where the attachment sits and what it is called. Display(false) opens the
                    // mail window without blocking, so the user sends it from Outlook.
                    maiI.Attachments.Add(Directories.UserAppTemp.FullName + "\\" + licenseFileName, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, 1, licenseFileName);
                    maiI.Display(false);
                } else if (createRequestMail_Program == CreateRequestMail_Program.Tobit) {
                    // Passes both the full temporary path and the bare file name. The returned
                    // flag only selects which notice the user sees.
                    Boolean success = Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.TobitServerDataTable.StaticCurrentAccount.CreateNewMail(mailRecipient, mailSubject, mailBody, Directories.UserAppTemp.FullName + "\\" + licenseFileName, licenseFileName);
                    if (success) {
                        Pelranix.Components.TaskBox.Show(this,"Anfragemail wurde gespeichert.", "Mail erzeugt", "In Ihrem Eingangsordner im Tobit-Infocenter wurde eine Mail an lizenz@vendor.example gespeichert. Bitte öffnen Sie diese Mail dort und versenden Sie sie.");
                    } else {
                        Pelranix.Components.TaskBox.Show(this,"Anfragemail wurde NICHT gespeichert.", "Mail erzeugt", "In Ihrem Eingangsordner im Tobit-Infocenter konnte KEINE Mail an lizenz@vendor.example gespeichert werden. Bitte versuchen Sie es erneut oder speichern die Mail als File ab und verschicken Sie sie selbstständig.");
                    }
                }
                // The temporary file is removed after either mail path, and any error from the
                // delete is ignored.
                try {
                    File.Delete(Directories.UserAppTemp.FullName + "\\" + licenseFileName);
                } catch {
                }
            }
        }

        /// <summary>
        /// Closes with OK once CreateRequestMail returns, whether or not the file was written or
        /// the mail created.
        /// </summary>
        private void m_MailRequest_Outlook_Click(object sender, EventArgs e) {
            this.CreateRequestMail(CreateRequestMail_Program.Outlook);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Same flow as the Outlook button, with the mail created through the current account
        /// instead.
        /// </summary>
        private void m_MailRequest_Tobit_Click(object sender, EventArgs e)
        {
            this.CreateRequestMail(CreateRequestMail_Program.Tobit);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Each radio handler only recomputes the type, which in turn refreshes the UI.
        /// </summary>
        private void m_Radio_SingleServer_CheckedChanged(object sender, EventArgs e)
        {
            this.SetRequestedLicenseType();
        }

        private void m_Radio_SingleServerPro_CheckedChanged(object sender, EventArgs e) {
            this.SetRequestedLicenseType();
        }

        private void m_Radio_MultiServer_CheckedChanged(object sender, EventArgs e)
        {
            this.SetRequestedLicenseType();
        }

        private void m_Radio_SingleUser_CheckedChanged(object sender, EventArgs e)
        {
            this.SetRequestedLicenseType();
        }

        private void m_Radio_SingleUserSync_CheckedChanged(object sender, EventArgs e)
        {
            this.SetRequestedLicenseType();
        }
        /// <summary>
        /// Reruns SetUI so the description postfix follows the box. SetUI then sets the box back
        /// from IsTobit66.
        /// </summary>
        private void m_CbTobit66Spezial_CheckedChanged(object sender, EventArgs e)
        {
              this.SetUI();
        }
        private void m_RadioDoubleUser_CheckedChanged(object sender, EventArgs e)
        {
            this.SetRequestedLicenseType();
        }

        /// <summary>
        /// A new selection reruns SetUI, which enables the output buttons once the accounts the
        /// chosen type needs are present.
        /// </summary>
        private void m_ComboFirstTobitUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetUI();
        }

        /// <summary>
        /// Matters only for DoubleUser, where the second account is required as well.
        /// </summary>
        private void m_ComboSecondTobitUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetUI();
        }

   }
}
