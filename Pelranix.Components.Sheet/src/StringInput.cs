/*
 * Edits a cell value as text in a borderless TextBox, which StartInput creates at the given
 * location and size, fills with current's ToString and returns.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Pelranix.Components.Sheet
{
	public class StringInput : IInputMethod
	{
		private TextBox m_TextBox;

		public StringInput()
		{
		}

		#region IInputMethod Members

		public Control StartInput(SheetControl sheet, Point location, Size size, object current)
		{
			m_TextBox = new TextBox();
			m_TextBox.BorderStyle = BorderStyle.None;
			m_TextBox.Location = location;
			m_TextBox.Size = size;
			m_TextBox.Text = current.ToString();
			return m_TextBox;
		}

		public void StopInput(InputStopType stoptype)
		{
			m_TextBox = null;
		}

		/// <summary>
		/// After StopInput, whatever the stop type, the value is null.
		/// </summary>
		public object GetValue()
		{
			if (m_TextBox != null) return m_TextBox.Text;
			return null;
		}

		#endregion
	}
}
