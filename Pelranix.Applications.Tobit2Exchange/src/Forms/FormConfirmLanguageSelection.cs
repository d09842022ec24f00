/*
 * Asks the user to confirm a new interface language, with the same message in German and English.
 * The static ShowDialog builds the dialog and shows it modally. Only on OK does it store the
 * culture in the user settings and save them. This code doesn't change the culture of the running
 * program.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Pelranix.Applications.Tobit2Exchange
{
    /// <summary>
    /// Confirms a new user-interface language and stores it for the next start (Program reads
    /// Settings.UserCultureInfo before the first form is created).
    /// </summary>
    public class FormConfirmLanguageSelection : Office2007Form
    {
        private FormConfirmLanguageSelection(CultureInfo culture)
        {
            Text = "T2EX - Sprache / Language";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 130);
            Controls.Add(new LabelX { Bounds = new Rectangle(12, 12, 396, 64), WordWrap = true,
                Text = "Die Sprache wird beim nächsten Start von T2EX auf \"" + culture.NativeName + "\" umgestellt.\n"
                     + "The language changes to \"" + culture.EnglishName + "\" when T2EX starts next time." });
            ButtonX ok = new ButtonX { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(218, 92, 90, 26) };
            ButtonX cancel = new ButtonX { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(318, 92, 90, 26) };
            Controls.Add(ok); Controls.Add(cancel);
            AcceptButton = ok; CancelButton = cancel;
        }

        public static DialogResult ShowDialog(IWin32Window owner, CultureInfo culture)
        {
            // A form shown with ShowDialog isn't disposed when it closes, so the using block
            // disposes it.
            using (FormConfirmLanguageSelection form = new FormConfirmLanguageSelection(culture))
            {
                DialogResult result = form.ShowDialog(owner);
                // Cancel or closing the window leaves the stored setting as it was.
                if (result == DialogResult.OK)
                {
                    Properties.Settings.Default.UserCultureInfo = culture;
                    // Without Save the choice would be lost when the program ends.
                    Properties.Settings.Default.Save();
                }
                return result;
            }
        }
    }
}
