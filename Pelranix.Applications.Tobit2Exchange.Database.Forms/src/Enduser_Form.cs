/*
 * Shows a dialog for viewing or editing one end user's contact data. The constructor clones the
 * given EndUser, fills the text boxes from the clone and can make them read-only. Every close
 * passes the FormClosing handler. When close testing is on and the result isn't Cancel, that
 * handler refuses the close at the first empty required field. Only a close that ends with OK and
 * isn't refused writes the boxes back into the clone, which the caller then reads through
 * CurrentEndUser.
 */
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using DevComponents.DotNetBar;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms
{
	public class Enduser_Form : Office2007Form
	{
		/// <summary>
		/// The clone this dialog edits. It is null when no EndUser was passed or the parameterless
		/// constructor was used, and then nothing is written back on OK.
		/// </summary>
		private EndUser m_CurrentEndUser;

		/// <summary>
		/// When true, a close that isn't Cancel needs Address, City, First name, Phone, Mail,
		/// postal code and Country to be non-empty; Salutation, Title, Last name, Fax, Position and
		/// Company stay optional.
		/// </summary>
		private bool m_CloseTest;

		private LabelX label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private LabelX label3;
		private LabelX label4;
		private LabelX label5;
		private LabelX label6;
		private LabelX label7;
		private LabelX label8;
		private LabelX label9;
		private LabelX label10;
		private System.Windows.Forms.TextBox m_Tb_Salutation;
		private System.Windows.Forms.TextBox m_Tb_Title;
		private System.Windows.Forms.TextBox m_Tb_Firstname;
		private System.Windows.Forms.TextBox m_Tb_Lastname;
		private System.Windows.Forms.TextBox m_Tb_City;
		private System.Windows.Forms.TextBox m_Tb_PLZ;
		private System.Windows.Forms.TextBox m_Tb_Fon;
		private System.Windows.Forms.TextBox m_Tb_Fax;
		private System.Windows.Forms.TextBox m_Tb_Mail;
		private System.Windows.Forms.TextBox m_Tb_Position;
		private LabelX label11;
		private System.Windows.Forms.TextBox m_Tb_Company;
		private System.Windows.Forms.TextBox m_Tb_Adress;
		private LabelX label12;
		private System.Windows.Forms.TextBox m_Tb_Country;
		/// <summary>
		/// Filled from the constructor's description argument; word wrap with near alignment lets a
		/// long text flow down from the top of the label.
		/// </summary>
		private LabelX m_Lbl_Description;
		private ButtonX m_Btn_Reset;
		private ButtonX m_Btn_Ok;
		private ButtonX m_Btn_Cancel;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the child controls are released by
			// base.Dispose along with the form.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Enduser_Form));
			m_Tb_Salutation = new System.Windows.Forms.TextBox();
			label1 = new DevComponents.DotNetBar.LabelX();
			m_Lbl_Description = new DevComponents.DotNetBar.LabelX();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			m_Tb_Title = new System.Windows.Forms.TextBox();
			label3 = new DevComponents.DotNetBar.LabelX();
			m_Tb_Firstname = new System.Windows.Forms.TextBox();
			label4 = new DevComponents.DotNetBar.LabelX();
			m_Tb_Lastname = new System.Windows.Forms.TextBox();
			label5 = new DevComponents.DotNetBar.LabelX();
			m_Tb_Adress = new System.Windows.Forms.TextBox();
			label6 = new DevComponents.DotNetBar.LabelX();
			m_Tb_City = new System.Windows.Forms.TextBox();
			m_Tb_PLZ = new System.Windows.Forms.TextBox();
			label7 = new DevComponents.DotNetBar.LabelX();
			m_Tb_Fon = new System.Windows.Forms.TextBox();
			label8 = new DevComponents.DotNetBar.LabelX();
			m_Tb_Fax = new System.Windows.Forms.TextBox();
			label9 = new DevComponents.DotNetBar.LabelX();
			m_Tb_Mail = new System.Windows.Forms.TextBox();
			label10 = new DevComponents.DotNetBar.LabelX();
			m_Tb_Position = new System.Windows.Forms.TextBox();
			label11 = new DevComponents.DotNetBar.LabelX();
			m_Tb_Company = new System.Windows.Forms.TextBox();
			label12 = new DevComponents.DotNetBar.LabelX();
			m_Tb_Country = new System.Windows.Forms.TextBox();
			m_Btn_Reset = new DevComponents.DotNetBar.ButtonX();
			m_Btn_Ok = new DevComponents.DotNetBar.ButtonX();
			m_Btn_Cancel = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// m_Tb_Salutation
			// 
			resources.ApplyResources(m_Tb_Salutation, "m_Tb_Salutation");
			m_Tb_Salutation.Name = "m_Tb_Salutation";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// m_Lbl_Description
			// 
			resources.ApplyResources(m_Lbl_Description, "m_Lbl_Description");
			m_Lbl_Description.Name = "m_Lbl_Description";
			m_Lbl_Description.TextLineAlignment = System.Drawing.StringAlignment.Near;
			m_Lbl_Description.WordWrap = true;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			// 
			// m_Tb_Title
			// 
			resources.ApplyResources(m_Tb_Title, "m_Tb_Title");
			m_Tb_Title.Name = "m_Tb_Title";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// m_Tb_Firstname
			// 
			resources.ApplyResources(m_Tb_Firstname, "m_Tb_Firstname");
			m_Tb_Firstname.Name = "m_Tb_Firstname";
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// m_Tb_Lastname
			// 
			resources.ApplyResources(m_Tb_Lastname, "m_Tb_Lastname");
			m_Tb_Lastname.Name = "m_Tb_Lastname";
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// m_Tb_Adress
			// 
			resources.ApplyResources(m_Tb_Adress, "m_Tb_Adress");
			m_Tb_Adress.Name = "m_Tb_Adress";
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// m_Tb_City
			// 
			resources.ApplyResources(m_Tb_City, "m_Tb_City");
			m_Tb_City.Name = "m_Tb_City";
			// 
			// m_Tb_PLZ
			// 
			resources.ApplyResources(m_Tb_PLZ, "m_Tb_PLZ");
			m_Tb_PLZ.Name = "m_Tb_PLZ";
			// 
			// label7
			// 
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			// 
			// m_Tb_Fon
			// 
			resources.ApplyResources(m_Tb_Fon, "m_Tb_Fon");
			m_Tb_Fon.Name = "m_Tb_Fon";
			// 
			// label8
			// 
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			// 
			// m_Tb_Fax
			// 
			resources.ApplyResources(m_Tb_Fax, "m_Tb_Fax");
			m_Tb_Fax.Name = "m_Tb_Fax";
			// 
			// label9
			// 
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			// 
			// m_Tb_Mail
			// 
			resources.ApplyResources(m_Tb_Mail, "m_Tb_Mail");
			m_Tb_Mail.Name = "m_Tb_Mail";
			// 
			// label10
			// 
			resources.ApplyResources(label10, "label10");
			label10.Name = "label10";
			// 
			// m_Tb_Position
			// 
			resources.ApplyResources(m_Tb_Position, "m_Tb_Position");
			m_Tb_Position.Name = "m_Tb_Position";
			// 
			// label11
			// 
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			// 
			// m_Tb_Company
			// 
			resources.ApplyResources(m_Tb_Company, "m_Tb_Company");
			m_Tb_Company.Name = "m_Tb_Company";
			// 
			// label12
			// 
			resources.ApplyResources(label12, "label12");
			label12.Name = "label12";
			// 
			// m_Tb_Country
			// 
			resources.ApplyResources(m_Tb_Country, "m_Tb_Country");
			m_Tb_Country.Name = "m_Tb_Country";
			// 
			// m_Btn_Reset
			// 
			this.m_Btn_Reset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(m_Btn_Reset, "m_Btn_Reset");
			m_Btn_Reset.Name = "m_Btn_Reset";
			m_Btn_Reset.Click += new System.EventHandler(m_Btn_Reset_Click);
			// 
			// m_Btn_Ok
			// 
			this.m_Btn_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.m_Btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(m_Btn_Ok, "m_Btn_Ok");
			m_Btn_Ok.Name = "m_Btn_Ok";
			m_Btn_Ok.Click += new System.EventHandler(m_Btn_Ok_Click);
			// 
			// m_Btn_Cancel
			// 
			this.m_Btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.m_Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(m_Btn_Cancel, "m_Btn_Cancel");
			m_Btn_Cancel.Name = "m_Btn_Cancel";
			m_Btn_Cancel.Click += new System.EventHandler(m_Btn_Cancel_Click);
			// 
			// Enduser_Form
			// 
			this.AcceptButton = this.m_Btn_Ok;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.m_Btn_Cancel;
			this.Controls.Add(this.m_Btn_Cancel);
			this.Controls.Add(this.m_Btn_Ok);
			this.Controls.Add(this.m_Btn_Reset);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.m_Tb_Country);
			this.Controls.Add(this.m_Tb_Company);
			this.Controls.Add(this.m_Tb_Position);
			this.Controls.Add(this.m_Tb_Mail);
			this.Controls.Add(this.m_Tb_Fax);
			this.Controls.Add(this.m_Tb_Fon);
			this.Controls.Add(this.m_Tb_City);
			this.Controls.Add(this.m_Tb_PLZ);
			this.Controls.Add(this.m_Tb_Adress);
			this.Controls.Add(this.m_Tb_Lastname);
			this.Controls.Add(this.m_Tb_Firstname);
			this.Controls.Add(this.m_Tb_Title);
			this.Controls.Add(this.m_Tb_Salutation);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.m_Lbl_Description);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Enduser_Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Enduser_Form_FormClosing);
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Returns the clone, which takes the text boxes when the dialog is closed with OK.
		/// </summary>
		public EndUser CurrentEndUser => m_CurrentEndUser;

        /// <summary>
        /// Sets no EndUser, so the boxes start empty and CurrentEndUser stays null whatever the
        /// user types.
        /// </summary>
        public Enduser_Form()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// readOnly locks every box for display only, closeTest turns on the required-field checks,
		/// titel becomes the window caption and description fills the label above the fields.
		/// </summary>
		public Enduser_Form(EndUser enduser, bool readOnly, bool closeTest, string titel, string description):this() 
		{
	
			// The dialog works on a clone, so the caller's object stays unchanged and the edits
			// come back only through CurrentEndUser.
			m_CurrentEndUser = enduser == null ? null : (EndUser)enduser.Clone();
			Text = titel;
			m_Lbl_Description.Text = description;
			m_CloseTest = closeTest;

			// ReadOnly still lets the user select and copy text, unlike a disabled box.
			m_Tb_City.ReadOnly = readOnly;
			m_Tb_Adress.ReadOnly = readOnly;
			m_Tb_Company.ReadOnly = readOnly;
			m_Tb_Fax.ReadOnly = readOnly;
			m_Tb_Firstname.ReadOnly = readOnly;
			m_Tb_Fon.ReadOnly = readOnly;
			m_Tb_Lastname.ReadOnly = readOnly;
			m_Tb_Mail.ReadOnly = readOnly;
			m_Tb_PLZ.ReadOnly = readOnly;
			m_Tb_Position.ReadOnly = readOnly;
			m_Tb_Salutation.ReadOnly = readOnly;
			m_Tb_Title.ReadOnly = readOnly;
			m_Tb_Country.ReadOnly = readOnly;
			// A null enduser leaves every box empty, and the matching null clone blocks the
			// write-back on close.
			if (enduser != null)
			{
				m_Tb_City.Text = m_CurrentEndUser.EnduserCity;
				m_Tb_Adress.Text = m_CurrentEndUser.EnduserAdress;
				m_Tb_Company.Text = m_CurrentEndUser.EnduserCompany;
				m_Tb_Fax.Text = m_CurrentEndUser.EnduserFax;
				m_Tb_Firstname.Text = m_CurrentEndUser.EnduserFirstName;
				m_Tb_Fon.Text = m_CurrentEndUser.EnduserFon;
				m_Tb_Lastname.Text = m_CurrentEndUser.EnduserLastName;
				m_Tb_Mail.Text = m_CurrentEndUser.EnduserMail;
				m_Tb_PLZ.Text = m_CurrentEndUser.EnduserPLZ;
				m_Tb_Position.Text = m_CurrentEndUser.EnduserPosition;
				m_Tb_Salutation.Text = m_CurrentEndUser.EnduserSalutation;
				m_Tb_Title.Text = m_CurrentEndUser.EnduserTitle;
				m_Tb_Country.Text = m_CurrentEndUser.EnduserCountry;
			}
		}
		private void m_Btn_Ok_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult of OK already closes a modal dialog. Either way the close
			// goes through FormClosing, where the checks can still refuse it.
			Close();
		}

		/// <summary>
		/// The check block runs before the write-back, so an e.Cancel set there also stops the
		/// copy. Example: with closeTest on, pressing OK with Address filled but City empty shows
		/// the City message and focuses City, and the clone keeps its old values.
		/// </summary>
		private void EndUserFormClosing(System.Windows.Forms.FormClosingEventArgs e)
		{
			if (m_CloseTest)
			{
				// Cancel skips the required-field checks, so the dialog can always be dismissed
				// without filling anything in.
				if (this.DialogResult != System.Windows.Forms.DialogResult.Cancel)
				{
					// Checks run in this fixed order, and only the first empty field is reported
					// and focused. Only an exact empty string fails, so a field holding just
					// spaces passes.
					if (m_Tb_Adress.Text == string.Empty)
					{
						// Setting Cancel keeps the dialog open so the user can fill in the field
						// that was just selected.
						e.Cancel = true;
						MessageBoxEx.Show(this, "Eine Adresse muss angegeben werden.");
						m_Tb_Adress.Select();
					}
					else if (m_Tb_City.Text == string.Empty)
					{
						e.Cancel = true;
						MessageBoxEx.Show(this, "Eine Stadt muss angegeben werden.");
						m_Tb_City.Select();
					}
					else if (m_Tb_Firstname.Text == string.Empty)
					{
						e.Cancel = true;
						MessageBoxEx.Show(this, "Ein Vorname muss angegeben werden.");
						m_Tb_Firstname.Select();
					}
					else if (m_Tb_Fon.Text == string.Empty)
					{
						e.Cancel = true;
						MessageBoxEx.Show(this, "Eine Telefonnummer muss angegeben werden.");
						m_Tb_Fon.Select();
					}
					else if (m_Tb_Mail.Text == string.Empty)
					{
						e.Cancel = true;
						MessageBoxEx.Show(this, "Eine Mailadresse muss angegeben werden.");
						m_Tb_Mail.Select();
					}
					else if (m_Tb_PLZ.Text == string.Empty)
					{
						e.Cancel = true;
						MessageBoxEx.Show(this, "Eine Postleitzahl muss angegeben werden.");
						m_Tb_PLZ.Select();
					}
					else if (m_Tb_Country.Text == string.Empty)
					{
						e.Cancel = true;
						MessageBoxEx.Show(this, "Ein Land muss angegeben werden.");
						m_Tb_Country.Select();
					}
				}
			}
			// Only an accepted OK copies the boxes: the EndUser setters write to the registry, so
			// a Cancel or a refused close must leave the stored data as it was.
			if (this.DialogResult != System.Windows.Forms.DialogResult.OK || e.Cancel || m_CurrentEndUser == null)
				return;
			// Every box is copied, empty optional ones included, so clearing Company and pressing
			// OK stores an empty string for it.
			m_CurrentEndUser.EnduserAdress = m_Tb_Adress.Text;
			m_CurrentEndUser.EnduserCity = m_Tb_City.Text;
			m_CurrentEndUser.EnduserCompany = m_Tb_Company.Text;
			m_CurrentEndUser.EnduserCountry = m_Tb_Country.Text;
			m_CurrentEndUser.EnduserFax = m_Tb_Fax.Text;
			m_CurrentEndUser.EnduserFirstName = m_Tb_Firstname.Text;
			m_CurrentEndUser.EnduserFon = m_Tb_Fon.Text;
			m_CurrentEndUser.EnduserLastName = m_Tb_Lastname.Text;
			m_CurrentEndUser.EnduserMail = m_Tb_Mail.Text;
			m_CurrentEndUser.EnduserPLZ = m_Tb_PLZ.Text;
			m_CurrentEndUser.EnduserPosition = m_Tb_Position.Text;
			m_CurrentEndUser.EnduserSalutation = m_Tb_Salutation.Text;
			m_CurrentEndUser.EnduserTitle = m_Tb_Title.Text;
		}

		/// <summary>
		/// Cancel needs no code here, because the button's DialogResult of Cancel closes the
		/// dialog. As the form's CancelButton it also answers Escape, while AcceptButton maps Enter
		/// to OK.
		/// </summary>
		private void m_Btn_Cancel_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Only the boxes change. The clone keeps its values until an OK close copies the now-empty
		/// boxes, and with close testing on, the required-field checks refuse that close.
		/// </summary>
		private void m_Btn_Reset_Click(object sender, System.EventArgs e)
		{
			// Only direct children of the form are visited, and all thirteen text boxes sit
			// directly on it. Setting Text from code also works on read-only boxes, so Reset
			// empties the fields even in read-only mode.
			foreach (System.Windows.Forms.Control item in Controls)
			{
				System.Windows.Forms.TextBox tb = item as System.Windows.Forms.TextBox;
				if (tb != null)
				{
					tb.Text = string.Empty;
				}
			}
		}

		/// <summary>
		/// Closing by any route, including the title bar, passes through this handler.
		/// </summary>
		private void Enduser_Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// In a modal dialog, closing from the title bar sets DialogResult to Cancel, so it
			// skips the checks and writes nothing back.
			EndUserFormClosing(e);
		}

	}
}
