/*
 * Hosts a single wizard page as a modal dialog and stands in for the wizard through
 * IWizard_Interface, so the page's Next and Close switches drive the OK and Cancel buttons. The
 * constructor loads the page with this form as host, and Load then enters the page. OK asks the
 * page to exit and saves the task; Cancel undoes the task's changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardMigrationTaskEdit;

namespace Pelranix.Applications.Tobit2Exchange
{
    /// <summary>
    /// Shows one wizard page as a dialog. The page is loaded for the task (null when the page
    /// already works on a sequence's row); OK leaves the page and saves the task, Cancel undoes it.
    /// </summary>
    public class Form_Option : Office2007Form, IWizard_Interface
    {
        private readonly MigrationDataSet.MigrationTaskRow m_MigrationTask;
        private readonly WizardControl m_Page;
        private readonly ButtonX m_BtnOk = new ButtonX { Text = "OK", Size = new Size(90, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        private readonly ButtonX m_BtnCancel = new ButtonX { Text = "Abbrechen", Size = new Size(90, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        public Form_Option(MigrationDataSet.MigrationTaskRow migrationTask, WizardControl page)
        {
            m_MigrationTask = migrationTask;
            m_Page = page;
            Text = "T2EX";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            // At least 600 by 380 for the page plus 44 for the button strip; for example, a 500 by
            // 300 page gives 600 by 424.
            ClientSize = new Size(Math.Max(page.Width, 600), Math.Max(page.Height, 380) + 44);	// as wide as the wizard's page panel
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            m_BtnOk.Location = new Point(buttons.Width - 200, 9);
            m_BtnCancel.Location = new Point(buttons.Width - 100, 9);
            buttons.Controls.AddRange(new Control[] { m_BtnOk, m_BtnCancel });
            page.Dock = DockStyle.Fill;
            // The filled page is added before the bottom strip, so docking places the strip first
            // and the page takes the rest.
            Controls.Add(page);
            Controls.Add(buttons);
            AcceptButton = m_BtnOk;
            CancelButton = m_BtnCancel;
            m_BtnOk.Click += BtnOk_Click;
            m_BtnCancel.Click += BtnCancel_Click;
            // The pages dereference the host in LoadMembers' callers, so load before entering.
            page.LoadMembers(this, migrationTask);
            if (!string.IsNullOrEmpty(page.HeadLine)) { Text = "T2EX - " + LabelX.PlainText(page.HeadLine); }
            // WizardEnter runs only when the form loads, after LoadMembers has filled the page.
            Load += delegate { m_Page.WizardEnter(); m_Page.SelectActiveControl(); };
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // If the page refuses to exit, the dialog stays open and nothing is saved.
            if (!m_Page.WizardExit(false)) { return; }
            // A null task means the page works on other rows, so there is nothing to save or undo
            // here.
            if (m_MigrationTask != null) { m_MigrationTask.Save(); }
            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (m_MigrationTask != null) { m_MigrationTask.Undo(); }
            DialogResult = DialogResult.Cancel;
        }

        public bool NextBtnEnabled { get { return m_BtnOk.Enabled; } set { m_BtnOk.Enabled = value; } }
        public bool CloseBtnEnabled { get { return m_BtnCancel.Enabled; } set { m_BtnCancel.Enabled = value; } }
        public string NextButtonName { get { return m_BtnOk.Text; } set { m_BtnOk.Text = value; } }
        public ButtonX ButtonNext { get { return m_BtnOk; } }
    }
}
