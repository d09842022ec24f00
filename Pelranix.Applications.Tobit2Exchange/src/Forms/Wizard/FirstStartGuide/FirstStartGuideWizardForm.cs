/*
 * Runs a four-page first-start guide in a single dialog. The constructor reads the connection
 * state once, builds the page texts from it and loads the show-at-start check box from the
 * settings. ShowPage swaps headline and text into the same two labels and updates the buttons,
 * with m_Page as the current index shared by the click handlers. However the dialog closes, the
 * check box state is written back to the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Pelranix.Applications.Tobit2Exchange.Database;

namespace Pelranix.Applications.Tobit2Exchange.Forms.Wizard.FirstStartGuide
{
    /// <summary>
    /// The first-start guide: steps through the connections found at start and how a migration is
    /// defined and run. "Show at start" is stored in Settings.FirstStartGuideWizardShowAtStart.
    /// </summary>
    public class FirstStartGuideWizardForm : Office2007Form
    {
        /// <summary>
        /// One entry per page: headline at index 0, body text at index 1.
        /// </summary>
        private readonly string[][] m_Pages;
        private readonly LabelX m_Headline = new LabelX { Bounds = new Rectangle(16, 12, 488, 28), Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f, FontStyle.Bold) };
        private readonly LabelX m_Text = new LabelX { Bounds = new Rectangle(16, 48, 488, 170), WordWrap = true, TextLineAlignment = StringAlignment.Near };
        private readonly ButtonX m_BtnBack = new ButtonX { Text = "< Zurück", Bounds = new Rectangle(224, 262, 90, 26) };
        private readonly ButtonX m_BtnNext = new ButtonX { Text = "Weiter >", Bounds = new Rectangle(318, 262, 90, 26) };
        private readonly CheckBoxX m_CbShowAtStart = new CheckBoxX { Text = "Diesen Assistenten beim Start anzeigen", Bounds = new Rectangle(16, 226, 300, 24) };
        /// <summary>
        /// Index into m_Pages of the page on show; only ShowPage sets it.
        /// </summary>
        private int m_Page;

        public FirstStartGuideWizardForm(MigrationDatabase migrationDatabase)
        {
            // A missing Tobit server counts as not connected, and Servername is then never read.
            bool tobit = migrationDatabase.CurrentTobitServer != null && migrationDatabase.CurrentTobitServer.ConnectedToTobit;
            bool mapi = migrationDatabase.MigrationDataSet.ExchangeStore.ConnectedToMapi;
            // The texts are fixed here; a connection made while the dialog is open isn't shown.
            m_Pages = new[] {
                new[] { "Willkommen bei T2EX", "T2EX migriert die Archive eines Tobit-Servers (E-Mails, Faxe, Sprachnachrichten, Termine, Kontakte, Aufgaben) nach Exchange/Outlook.\n\nDieser Assistent zeigt Ihnen die ersten Schritte." },
                new[] { "Verbindungen", "Tobit-Server: " + (tobit ? "verbunden (" + migrationDatabase.CurrentTobitServer.Servername + ")" : "nicht verbunden") + "\n"
                    + "Exchange/Outlook (MAPI): " + (mapi ? "verbunden" : "nicht verbunden") + "\n\n"
                    + (tobit && mapi ? "Beide Seiten sind erreichbar." : "Ohne Verbindung kann nicht migriert werden. Die Zusammenfassung der Startprobleme nennt die Ursachen.") },
                new[] { "Migration definieren", "Links im Baum \"Migrationsdefinitionen\" stehen der Tobit-Server, seine Sammlungen und deren Aufgaben.\n\nEine Aufgabe verbindet einen Tobit-Ordner (Quelle) mit einem Exchange-Ordner (Ziel). Legen Sie im Menüband eine neue Aufgabe an; der Aufgaben-Assistent führt durch Quelle, Ziel, Ordnerzuordnung und Optionen." },
                new[] { "Migration starten", "Wählen Sie eine Sammlung und klicken Sie auf \"Migration starten\". Alle aktiven Aufgaben der Sammlung werden nacheinander ausgeführt.\n\nDie migrierten Elemente sehen Sie danach im Bereich \"Migrationselemente\"." } };
            Text = "T2EX - Erste Schritte";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(520, 300);
            ButtonX close = new ButtonX { Text = "Schließen", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(414, 262, 90, 26) };
            m_CbShowAtStart.Checked = Properties.Settings.Default.FirstStartGuideWizardShowAtStart;
            Controls.AddRange(new Control[] { m_Headline, m_Text, m_CbShowAtStart, m_BtnBack, m_BtnNext, close });
            CancelButton = close;
            // Back is disabled on page 0, so the index never drops below zero.
            m_BtnBack.Click += delegate { ShowPage(m_Page - 1); };
            // On the last page Next closes the dialog with OK instead of advancing, so the index
            // never passes Length - 1; with four pages, Next on page 3 closes.
            m_BtnNext.Click += delegate { if (m_Page == m_Pages.Length - 1) { DialogResult = DialogResult.OK; } else { ShowPage(m_Page + 1); } };
            // FormClosed fires on OK and on Close alike, so the check box is saved either way.
            FormClosed += delegate
            {
                Properties.Settings.Default.FirstStartGuideWizardShowAtStart = m_CbShowAtStart.Checked;
                Properties.Settings.Default.Save();
            };
            // Shows the first page and disables Back before the form is displayed.
            ShowPage(0);
        }

        private void ShowPage(int page)
        {
            m_Page = page;
            m_Headline.Text = m_Pages[page][0];
            m_Text.Text = m_Pages[page][1];
            m_BtnBack.Enabled = page > 0;
            // On the last page Next reads "Fertig", since clicking it there closes the dialog.
            m_BtnNext.Text = page == m_Pages.Length - 1 ? "Fertig" : "Weiter >";
        }
    }
}
