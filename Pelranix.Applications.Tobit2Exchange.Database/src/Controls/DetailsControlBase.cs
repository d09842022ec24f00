/*
 * Lays out caption/value label pairs from top to bottom for the derived panels. m_NextTop holds
 * the vertical position of the next line; AddLine advances it and AddButton only reads it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Pelranix.Applications.Tobit2Exchange.Database.Controls
{
	/// <summary>
	/// Base of the read-only details panels: caption/value lines one below the other.
	/// </summary>
	public class DetailsControlBase : UserControl
	{
		/// <summary>
		/// Each AddLine adds 22, so the third line starts at 8 + 2 × 22 = 52.
		/// </summary>
		private int m_NextTop = 8;

		public DetailsControlBase()
		{
			BackColor = Const.ColorsT2Ex.Background;
			Size = new Size(520, 160);
		}

		protected LabelX AddLine(string caption)
		{
			LabelX captionLabel = new LabelX();
			captionLabel.Text = caption;
			captionLabel.Font = new Font(Font, FontStyle.Bold);
			captionLabel.SetBounds(8, m_NextTop, 200, 20);
			LabelX value = new LabelX();
			// Derived constructors run after the width of 520 is set, so the value label is 300 px
			// wide and its right anchor then stretches it.
			value.SetBounds(212, m_NextTop, Width - 220, 20);
			value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(captionLabel);
			Controls.Add(value);
			m_NextTop += 22;
			return value;
		}

		protected ButtonX AddButton(string text, int left)
		{
			ButtonX button = new ButtonX();
			button.Text = text;
			button.SetBounds(left, m_NextTop + 4, 220, 26);
			Controls.Add(button);
			return button;
		}

		protected int NextTop { get { return m_NextTop; } set { m_NextTop = value; } }
	}
}
