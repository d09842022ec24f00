/*
 * Emulates a task dialog on WinForms. Show maps a TaskBoxButtons value to standard DialogResult
 * buttons. ShowCommand splits the command string at "|", adds one command button per part plus
 * Cancel, and reports which command was clicked. Both build a private TaskBoxForm, which stacks
 * icon, main instruction, content, optional collapsible expanded info and footer top-down in a
 * body panel, with standard buttons in a bottom panel. A command button stores its index in
 * ChosenCommand and closes the dialog with OK; any other way of closing leaves ChosenCommand at
 * -1.
 */
namespace Pelranix.Components;

using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// GetIcon gives several members the same system icon: InformationBlue and Selection fall back to
/// Information, and ShieldQuestionGold shows the Question icon.
/// </summary>
public enum TaskBoxIcons
{
    None,
    Information,
    InformationBlue,
    Warning,
    Error,
    Question,
    Selection,
    ShieldBlue,
    ShieldQuestionGold,
}

public enum TaskBoxButtons
{
    OK,
    OKCancel,
    YesNo,
    YesNoCancel,
}

/// <summary>
/// Result of a command task box: the index of the chosen command, -1 when the box was closed
/// without one.
/// </summary>
public class TaskDialogResult
{
    public TaskDialogResult(int commandButton, DialogResult result)
    {
        CommandButton = commandButton;
        Result = result;
    }

    public int CommandButton { get; private set; }

    public DialogResult Result { get; private set; }
}

/// <summary>
/// A task dialog on WinForms: title, main instruction, content, expanded information and
/// footer, with either standard buttons or command links. Commands are given as
/// "label\nexplanation|label\nexplanation".
/// </summary>
public static class TaskBox
{
    /// <summary>
    /// The native task dialog exists on Windows Vista and later only; this dialog is always
    /// the emulation, so the flag is kept for callers.
    /// </summary>
    public static bool ForceEmulationMode { get; set; }

    public static DialogResult Show(string title, string mainInstruction, string content)
    {
        return Show(null, title, mainInstruction, content);
    }

    public static DialogResult Show(IWin32Window owner, string title, string mainInstruction, string content)
    {
        return Show(owner, title, mainInstruction, content, TaskBoxButtons.OK, TaskBoxIcons.Information);
    }

    public static DialogResult Show(IWin32Window owner, string title, string mainInstruction, string content, TaskBoxButtons buttons, TaskBoxIcons icon)
    {
        // No expanded information, no footer and no footer icon.
        return Show(owner, title, mainInstruction, content, null, null, buttons, icon, TaskBoxIcons.None);
    }

    public static DialogResult Show(IWin32Window owner, string title, string mainInstruction, string content, string expandedInfo, string footer, TaskBoxButtons buttons, TaskBoxIcons mainIcon, TaskBoxIcons footerIcon)
    {
        using (TaskBoxForm form = new TaskBoxForm(title, mainInstruction, content, expandedInfo, footer, mainIcon))
        {
            // The default branch covers OK and any value outside the enum, so every dialog has at
            // least one button.
            switch (buttons)
            {
                case TaskBoxButtons.OKCancel: form.AddButtons(DialogResult.OK, DialogResult.Cancel); break;
                case TaskBoxButtons.YesNo: form.AddButtons(DialogResult.Yes, DialogResult.No); break;
                case TaskBoxButtons.YesNoCancel: form.AddButtons(DialogResult.Yes, DialogResult.No, DialogResult.Cancel); break;
                default: form.AddButtons(DialogResult.OK); break;
            }
            return form.ShowDialog(owner);
        }
    }

    public static TaskDialogResult ShowCommand(string title, string mainInstruction, string content, string commandButtons, TaskBoxIcons icon)
    {
        return ShowCommand(null, title, mainInstruction, content, null, commandButtons, icon);
    }

    public static TaskDialogResult ShowCommand(IWin32Window owner, string title, string mainInstruction, string content, string commandButtons, TaskBoxIcons icon)
    {
        return ShowCommand(owner, title, mainInstruction, content, null, commandButtons, icon);
    }

    public static TaskDialogResult ShowCommand(IWin32Window owner, string title, string mainInstruction, string content, string expandedInfo, string commandButtons, TaskBoxIcons icon)
    {
        using (TaskBoxForm form = new TaskBoxForm(title, mainInstruction, content, expandedInfo, null, icon))
        {
            // A null string is treated like an empty one. Example: "Save\nKeep changes|Discard"
            // yields two commands with indices 0 and 1.
            string[] commands = (commandButtons ?? string.Empty).Split('|');
            for (int i = 0; i < commands.Length; i++)
            {
                form.AddCommand(i, commands[i]);
            }
            // Cancel lets the user leave without a command; that path, like closing the window,
            // keeps ChosenCommand at -1.
            form.AddButtons(DialogResult.Cancel);
            DialogResult result = form.ShowDialog(owner);
            // ChosenCommand is read before the using block disposes the form.
            return new TaskDialogResult(form.ChosenCommand, result);
        }
    }

    private class TaskBoxForm : Form
    {
        /// <summary>
        /// Holds icon, texts and command buttons top to bottom, padded by 10 pixels.
        /// </summary>
        private readonly FlowLayoutPanel m_Body = new FlowLayoutPanel();
        /// <summary>
        /// Standard buttons flow from the right edge, so the first button added ends up rightmost.
        /// </summary>
        private readonly FlowLayoutPanel m_Buttons = new FlowLayoutPanel();

        /// <summary>
        /// Stays -1 until a command button is clicked.
        /// </summary>
        public int ChosenCommand = -1;

        public TaskBoxForm(string title, string mainInstruction, string content, string expandedInfo, string footer, TaskBoxIcons icon)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // GrowAndShrink fits the form to its content, whose width is bounded by the 480-pixel
            // limits on labels and command buttons.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_Body.FlowDirection = FlowDirection.TopDown;
            m_Body.AutoSize = true;
            m_Body.Padding = new Padding(10);
            m_Body.Dock = DockStyle.Fill;
            m_Buttons.FlowDirection = FlowDirection.RightToLeft;
            m_Buttons.AutoSize = true;
            m_Buttons.Dock = DockStyle.Bottom;
            // The Fill body is added before the Bottom button panel so the buttons claim the
            // bottom edge and the body takes the rest.
            Controls.Add(m_Body);
            Controls.Add(m_Buttons);

            Icon systemIcon = GetIcon(icon);
            if (systemIcon != null)
                m_Body.Controls.Add(new PictureBox { Image = systemIcon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
            // The main instruction is drawn 1.4 times the form's font size, in navy, as a heading.
            AddText(mainInstruction, new Font(Font.FontFamily, Font.Size * 1.4f), Color.Navy);
            AddText(content, Font, ForeColor);
            if (!string.IsNullOrEmpty(expandedInfo))
            {
                // The expanded text starts hidden; the Details button toggles it on each click.
                Label expanded = AddText(expandedInfo, Font, ForeColor);
                expanded.Visible = false;
                Button details = new Button { Text = "Details", AutoSize = true };
                details.Click += (s, e) => expanded.Visible = !expanded.Visible;
                m_Body.Controls.Add(details);
                // Moves the button to the label's position so it sits above the label. Example:
                // label at index 3, button added at 4; after the move the button is 3 and the
                // label 4.
                m_Body.Controls.SetChildIndex(details, m_Body.Controls.GetChildIndex(expanded));
            }
            // AddText skips null or empty text, so missing sections take no space and return null.
            AddText(footer, Font, SystemColors.GrayText);
        }

        /// <summary>
        /// Returns null for None, so no icon is added. Information, InformationBlue and Selection
        /// fall to the default Information icon.
        /// </summary>
        private static Icon GetIcon(TaskBoxIcons icon)
        {
            switch (icon)
            {
                case TaskBoxIcons.Warning: return SystemIcons.Warning;
                case TaskBoxIcons.Error: return SystemIcons.Error;
                case TaskBoxIcons.Question:
                case TaskBoxIcons.ShieldQuestionGold: return SystemIcons.Question;
                case TaskBoxIcons.ShieldBlue: return SystemIcons.Shield;
                case TaskBoxIcons.None: return null;
                default: return SystemIcons.Information;
            }
        }

        private Label AddText(string text, Font font, Color color)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            // A maximum size of 480 by 0 wraps text at 480 pixels with no height limit.
            Label label = new Label { Text = text, Font = font, ForeColor = color, AutoSize = true, MaximumSize = new Size(480, 0) };
            m_Body.Controls.Add(label);
            return label;
        }

        public void AddCommand(int index, string command)
        {
            // A split count of 2 separates the label at the first "\n" only; later newlines stay
            // in the explanation. Example: "Save\nKeeps the file" shows "Save" and "Keeps the
            // file" on two lines.
            string[] parts = command.Split(new[] { '\n' }, 2);
            Button button = new Button
            {
                Text = parts.Length > 1 ? parts[0] + Environment.NewLine + parts[1] : parts[0],
                TextAlign = ContentAlignment.MiddleLeft,
                AutoSize = true,
                MinimumSize = new Size(480, 0),
                MaximumSize = new Size(480, 0),
                FlatStyle = FlatStyle.Flat,
                Tag = index,
            };
            // Setting the form's DialogResult closes the modal dialog; each button captures its
            // own index.
            button.Click += (s, e) => { ChosenCommand = index; DialogResult = DialogResult.OK; };
            m_Body.Controls.Add(button);
        }

        public void AddButtons(params DialogResult[] results)
        {
            // Runs backwards because the right-to-left flow puts the first added button rightmost.
            // Example: Yes, No, Cancel is added as Cancel, No, Yes and reads Yes, No, Cancel from
            // left to right.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                // The caption is the enum name, such as "OK", "Yes", "No" or "Cancel".
                Button button = new Button { Text = results[i].ToString(), DialogResult = results[i] };
                m_Buttons.Controls.Add(button);
                // Escape is bound to a Cancel or No button; when both are present, the one visited
                // later in the loop (lower index) is kept.
                if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No)
                    CancelButton = button;
                // Index 0 is the first result passed, so Enter presses it, for example OK or Yes.
                if (i == 0)
                    AcceptButton = button;
            }
        }
    }
}
