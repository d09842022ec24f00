/*
 * Previews a sequence's migration before it starts. The constructor walks the sequence's task rows
 * once and skips deleted and inactive ones. It lists each remaining task with its Tobit source
 * path and Exchange target path, showing "-" where a folder row is missing. A set of path pairs
 * flags repeats, and the counts feed the headline. Start returns Yes and is enabled only when at
 * least one task is listed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Applications.Tobit2Exchange.Database;

namespace Pelranix.Applications.Tobit2Exchange
{
    /// <summary>
    /// Lists the active tasks of a sequence that a start would run, marks tasks whose source and
    /// target folder pair occurs twice, and returns DialogResult.Yes to start.
    /// </summary>
    public class StartMigrationSummaryForm : Office2007Form
    {
        public StartMigrationSummaryForm(MigrationDataSet.MigrationSequenceRow migrationSequence)
        {
            Text = "T2EX - Migration starten";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(640, 360);
            ListView list = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
            list.Columns.Add("Aufgabe", 160); list.Columns.Add("Quelle (Tobit)", 190); list.Columns.Add("Ziel (Exchange)", 190); list.Columns.Add("Hinweis", 90);
            HashSet<string> pairs = new HashSet<string>();
            int count = 0, duplicates = 0;
            foreach (MigrationDataSet.MigrationTaskRow task in migrationSequence.GetMigrationTaskRows())
            {
                if (task.Deleted || !task.Active) { continue; }
                string source = task.TobitFolderRow == null ? "-" : task.TobitFolderRow.TobitPath;
                string target = task.ExchangeFolderRow == null ? "-" : task.ExchangeFolderRow.FullFolderPath;
                // The key is source and target joined by a newline, and HashSet.Add returns false
                // for a pair seen before, so the first task of a pair stays unmarked. For example,
                // with two tasks from X to Y, the second is marked and duplicates becomes 1. Tasks
                // missing both folders share the key "-\n-" and mark each other too.
                bool duplicate = !pairs.Add(source + "\n" + target);
                if (duplicate) { duplicates++; }
                list.Items.Add(new ListViewItem(new[] { task.NameOfTask, source, target, duplicate ? "doppelt" : "" }));
                count++;
            }
            LabelX head = new LabelX { Dock = DockStyle.Top, Height = 48, Padding = new Padding(8, 0, 8, 0), WordWrap = true,
                Text = "Sammlung \"" + migrationSequence.NameOfSequence + "\": " + count + " aktive Aufgabe(n) werden migriert."
                    + (duplicates > 0 ? " " + duplicates + " Aufgabe(n) migrieren dieselben Ordner ein weiteres Mal." : "") };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            // With no active tasks the dialog can only be cancelled.
            ButtonX start = new ButtonX { Text = "Migration starten", DialogResult = DialogResult.Yes, Enabled = count > 0, Bounds = new Rectangle(400, 9, 130, 26) };
            ButtonX cancel = new ButtonX { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(540, 9, 90, 26) };
            buttons.Controls.AddRange(new Control[] { start, cancel });
            Controls.Add(list); Controls.Add(head); Controls.Add(buttons);
            AcceptButton = start; CancelButton = cancel;
        }
    }
}
