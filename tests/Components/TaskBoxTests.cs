/*
 * Checks TaskBox.ShowCommand, which blocks until its dialog closes. A timer started before the
 * call clicks the chosen button once the dialog is visible, and the returned command index is then
 * checked.
 */
using System.Linq;
using System.Windows.Forms;
using Pelranix.Components;
using Xunit;

namespace T2EX.Tests.Components
{
    public class TaskBoxTests
    {
        /// <summary>Clicks, once the dialog is open, the button that the selector finds.</summary>
        internal static void ClickWhenShown(System.Func<Form, Button> select)
        {
            // The timer keeps ticking inside the dialog's modal loop. It inspects the last visible
            // open form every 100 ms and stops after its first click.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                Button button = form == null ? null : select(form);
                if (button != null)
                {
                    timer.Stop();
                    button.PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Searches the child controls depth first and returns the first matching button.
        /// </summary>
        private static Button Find(Control parent, System.Func<Button, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button b && match(b))
                    return b;
                Button inner = Find(c, match);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        [Fact]
        public void ShowCommandReturnsIndexOfClickedCommand()
        {
            ClickWhenShown(f => Find(f, b => b.Text.StartsWith("Abbruch")));
            // Commands are separated by "|", and each one carries its description after "\n".
            // Clicking the second command gives the zero-based index 1.
            TaskDialogResult result = TaskBox.ShowCommand("Titel", "Frage", "Inhalt",
                "Überschreiben\nAlte Einstellungen gehen verloren|Abbruch\nNichts geschieht", TaskBoxIcons.Warning);
            Assert.Equal(1, result.CommandButton);
        }

        [Fact]
        public void ShowCommandClosedWithoutCommandGivesMinusOne()
        {
            // Closing with the cancel button picks no command and yields -1.
            ClickWhenShown(f => f.CancelButton as Button);
            Assert.Equal(-1, TaskBox.ShowCommand(null, "Titel", "Frage", "Inhalt", "Details", "Eins\nA|Zwei\nB", TaskBoxIcons.Question).CommandButton);
        }
    }
}
