/*
 * Builds a new modal WinForms error dialog on each call. Every overload forwards to the
 * four-argument Show and passes null for a missing owner or exception. With an exception, the form
 * is taller and a read-only, non-wrapping box below the text shows exception.ToString(); without
 * one, that box is hidden. The form is disposed by the using block once ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelranix.Components.Tools
{
	/// <summary>
	/// Error dialog: shows the title and the text, and the exception's details (type, message,
	/// stack trace and inner exceptions) in a read-only box below.
	/// </summary>
	public static class ErrorMessageBox
	{
		public static DialogResult Show(string title, string text)
		{
			return Show(null, title, text, null);
		}

		public static DialogResult Show(string title, string text, Exception exception)
		{
			return Show(null, title, text, exception);
		}

		public static DialogResult Show(IWin32Window owner, string title, string text)
		{
			return Show(owner, title, text, null);
		}

		public static DialogResult Show(IWin32Window owner, string title, string text, Exception exception)
		{
			using (Form form = new Form())
			{
				form.Text = title;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
				// The dialog is 420 pixels tall when there is an exception, leaving room for the
				// details box, and 200 pixels otherwise.
				form.Size = new Size(560, exception == null ? 200 : 420);

				TextBox details = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };
				// ToString carries type, message, stack trace and inner exceptions; a bare "\n" is
				// replaced because a multiline TextBox breaks lines at the platform newline.
				details.Text = exception == null ? string.Empty : exception.ToString().Replace("\n", Environment.NewLine);
				details.Visible = exception != null;
				Panel top = new Panel { Dock = DockStyle.Top, Height = 80 };
				top.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(8) });
				top.Controls.Add(new PictureBox { Image = SystemIcons.Error.ToBitmap(), Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage });
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
				// Docking is laid out from the last added control backwards, so the Fill box added
				// first gets only the space left by the Top panel and Bottom button added after
				// it.
				form.Controls.Add(details);
				form.Controls.Add(top);
				form.Controls.Add(ok);
				// Enter and Escape both press the single OK button.
				form.AcceptButton = form.CancelButton = ok;
				return form.ShowDialog(owner);
			}
		}
	}
}
