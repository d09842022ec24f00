/*
 * Lets the user pick or type a layout name, checks it against the platform's invalid path
 * characters, and passes the layout to the manager's Save along with a private flag. Each public
 * constructor fixes the source of the layout: either a sheet, whose layout is fetched only when
 * Save is clicked, or a layout object passed in directly. Both chain to a private constructor that
 * builds the controls and fills the name list. The dialog closes with OK only after Save returns
 * without throwing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Dialog that saves a sheet layout under a name chosen or typed by the user, either for all
	/// users or privately.
	/// </summary>
	public class LayoutSaveDialog : Form
	{
		private Button m_BtnSave;

		private Button m_BtnCancel;

		private Label m_LbName;

		private ComboBox m_ComboName;

		private RadioButton m_RadioPublic;

		private RadioButton m_RadioPrivate;

		private Container components;

		private LayoutManager m_LayoutManager;

		private SheetControl m_Sheet;

		/// <summary>
		/// Exactly one of m_Sheet and m_Layout is non-null, depending on which constructor was
		/// used.
		/// </summary>
		private SheetLayout m_Layout;

		/// <summary>
		/// No radio button is checked initially, so Private and Public can both read false until
		/// one of them is set.
		/// </summary>
		public bool Private
		{
			get
			{
				return m_RadioPrivate.Checked;
			}
			set
			{
				// Setting both buttons keeps Private and Public always opposite.
				m_RadioPrivate.Checked = value;
				m_RadioPublic.Checked = !value;
			}
		}

		public bool Public
		{
			get
			{
				return m_RadioPublic.Checked;
			}
			set
			{
				m_RadioPublic.Checked = value;
				m_RadioPrivate.Checked = !value;
			}
		}

		public LayoutSaveDialog(LayoutManager manager, SheetControl sheet, string currentName) : this(manager, currentName)
		{
			// The chained constructor has already run, so the controls and name list exist before
			// this check can throw.
			if (sheet == null)
			{
				throw new ArgumentException("Sheet must be not null", "sheet");
			}
			m_Sheet = sheet;
			m_Layout = null;
		}

		public LayoutSaveDialog(LayoutManager manager, SheetLayout layout, string currentName) : this(manager, currentName)
		{
			if (layout == null)
			{
				throw new ArgumentNullException("layout", "Layout must be not null");
			}
			m_Layout = layout;
			m_Sheet = null;
		}

		private LayoutSaveDialog(LayoutManager manager, string currentName)
		{
			m_LayoutManager = manager;
			InitializeComponent();
			// The manager can yield the same name more than once, so each name is listed only
			// once.
			foreach (LayoutItem item in m_LayoutManager)
			{
				if (!m_ComboName.Items.Contains(item.Name))
				{
					m_ComboName.Items.Add(item.Name);
				}
			}
			// Setting Text after filling the list shows currentName in the edit box even when it
			// is not one of the listed names.
			m_ComboName.Text = currentName;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			m_BtnSave = new Button();
			m_BtnCancel = new Button();
			m_LbName = new Label();
			m_ComboName = new ComboBox();
			m_RadioPublic = new RadioButton();
			m_RadioPrivate = new RadioButton();
			SuspendLayout();
			m_BtnSave.FlatStyle = FlatStyle.System;
			m_BtnSave.Location = new Point(132, 84);
			m_BtnSave.Name = "m_BtnSave";
			m_BtnSave.Size = new Size(80, 23);
			m_BtnSave.TabIndex = 4;
			m_BtnSave.Text = "&Speichern";
			m_BtnSave.Click += new EventHandler(BtnSave_Click);
			m_BtnCancel.DialogResult = DialogResult.Cancel;
			m_BtnCancel.FlatStyle = FlatStyle.System;
			m_BtnCancel.Location = new Point(224, 84);
			m_BtnCancel.Name = "m_BtnCancel";
			m_BtnCancel.TabIndex = 5;
			m_BtnCancel.Text = "Ab&brechen";
			m_LbName.AutoSize = true;
			m_LbName.Location = new Point(12, 16);
			m_LbName.Name = "m_LbName";
			m_LbName.Size = new Size(97, 16);
			m_LbName.TabIndex = 0;
			m_LbName.Text = "&Name der Ansicht:";
			m_ComboName.Location = new Point(116, 12);
			m_ComboName.Name = "m_ComboName";
			m_ComboName.Size = new Size(304, 21);
			m_ComboName.TabIndex = 1;
			m_RadioPublic.FlatStyle = FlatStyle.System;
			m_RadioPublic.Location = new Point(12, 44);
			m_RadioPublic.Name = "m_RadioPublic";
			m_RadioPublic.Size = new Size(204, 24);
			m_RadioPublic.TabIndex = 2;
			m_RadioPublic.Text = "Für &alle Benutzer";
			m_RadioPrivate.FlatStyle = FlatStyle.System;
			m_RadioPrivate.Location = new Point(216, 44);
			m_RadioPrivate.Name = "m_RadioPrivate";
			m_RadioPrivate.Size = new Size(204, 24);
			m_RadioPrivate.TabIndex = 3;
			m_RadioPrivate.Text = "Nur für &eigene Verwendung";
			AcceptButton = m_BtnSave;
			AutoScaleBaseSize = new Size(5, 13);
			CancelButton = m_BtnCancel;
			ClientSize = new Size(432, 120);
			Controls.Add(m_RadioPrivate);
			Controls.Add(m_RadioPublic);
			Controls.Add(m_ComboName);
			Controls.Add(m_LbName);
			Controls.Add(m_BtnCancel);
			Controls.Add(m_BtnSave);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "LayoutSaveDialog";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Ansicht speichern";
			ResumeLayout(false);
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			string trimmedName = m_ComboName.Text.Trim();
			// Trim makes a name made only of spaces count as empty, so it reaches the message in
			// the else branch.
			if (trimmedName != string.Empty)
			{
				char[] invalidPathChars = Path.GetInvalidPathChars();
				foreach (char ch in invalidPathChars)
				{
					// Any single invalid character rejects the whole name, and the message lists
					// every invalid character, not only the one found.
					if (trimmedName.IndexOf(ch) >= 0)
					{
						string errorChars = string.Empty;
						char[] array = Path.GetInvalidPathChars();
						foreach (char err in array)
						{
							errorChars = errorChars + err;
						}
						MessageBox.Show("Der Name enthält ein ungültiges Zeichen. Folgende Zeichen dürfen nicht verwendet werden:" + Environment.NewLine + Environment.NewLine + errorChars, "Üngültiger Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						// DialogResult stays unset, so the dialog stays open for correction.
						return;
					}
				}
				// With a sheet, its layout is read only now, at save time. Otherwise the layout
				// given to the constructor is saved.
				SheetLayout layoutToSave;
				if (m_Sheet != null)
				{
					layoutToSave = m_Sheet.GetLayout();
				}
				else
				{
					layoutToSave = m_Layout;
				}
				try
				{
					// The flag comes straight from the private radio button, so false is passed
					// when neither button was set.
					m_LayoutManager.Save(layoutToSave, m_ComboName.Text, m_RadioPrivate.Checked);
				}
				catch (Exception exc)
				{
					// The exception message is shown and the dialog stays open, so the user can
					// retry.
					MessageBox.Show("Beim Speichern ist folgender Fehler aufgetreten!" + Environment.NewLine + Environment.NewLine + exc.Message, "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// Setting DialogResult closes the modal form and makes ShowDialog return OK.
				base.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("Bitte geben Sie einen Dateinamen an", "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
