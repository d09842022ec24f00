/*
 * Gives the small dialogs one grid. Setup sizes the client area from a row count. AddRow places a
 * caption at x 12 and a field at x 148, both at y = 12 + row × 28. AddButton puts buttons on a
 * bottom strip, counted from the right edge. Setup must run before AddButton, because the button
 * positions come from the client size at the time of the call.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms
{
	/// <summary>
	/// Builds the small input dialogs of this assembly: rows of caption and field, OK and Cancel.
	/// </summary>
	internal static class DialogLayout
	{
		internal const int CaptionWidth = 130, FieldWidth = 300, RowHeight = 28;

		internal static void Setup(Form form, string title, int rows)
		{
			form.Text = title;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = form.MinimizeBox = false;
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowInTaskbar = false;
			// Example: 4 rows give a client area of 466 × 180 (24 + 4 × 28 + 44).
			form.ClientSize = new Size(CaptionWidth + FieldWidth + 36, 24 + rows * RowHeight + 44);
		}

		internal static T AddRow<T>(Form form, int row, string caption, T field) where T : Control
		{
			LabelX label = new LabelX();
			label.Text = caption;
			label.SetBounds(12, 12 + row * RowHeight, CaptionWidth, 22);
			field.SetBounds(CaptionWidth + 18, 12 + row * RowHeight, FieldWidth, 22);
			form.Controls.Add(label);
			form.Controls.Add(field);
			return field;
		}

		internal static TextBoxX AddTextBox(Form form, int row, string caption, string text)
		{
			TextBoxX textBox = AddRow(form, row, caption, new TextBoxX());
			textBox.Text = text;
			return textBox;
		}

		/// <summary>OK (AcceptButton) and Cancel (CancelButton) at the bottom right.</summary>
		internal static ButtonX AddOkCancel(Form form)
		{
			ButtonX ok = AddButton(form, "OK", DialogResult.OK, 2);
			form.AcceptButton = ok;
			// Enter clicks OK and Escape clicks Abbrechen; each button's DialogResult closes a
			// modal form with that result.
			form.CancelButton = AddButton(form, "Abbrechen", DialogResult.Cancel, 1);
			return ok;
		}

		internal static ButtonX AddButton(Form form, string text, DialogResult result, int positionFromRight)
		{
			ButtonX button = new ButtonX();
			button.Text = text;
			button.DialogResult = result;
			button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			// Position 1 starts 100 px from the right edge and position 2 at 200 px, so the 90-px
			// buttons have 10-px gaps; with a width of 466 they land at x 366, 266 and 166.
			button.SetBounds(form.ClientSize.Width - positionFromRight * 100, form.ClientSize.Height - 36, 90, 26);
			form.Controls.Add(button);
			return button;
		}
	}
}
