/*
 * Lays out a vertical column of buttons for jumping through a sheet by first character. The column
 * holds one numeric button, then as many letter buttons as fit the control's height, each covering
 * an even span of the alphabet. SetupButtons runs on every resize; it creates the numeric button
 * once and recreates the letter buttons only when their count changes. A click reads the button's
 * Tag and, when a sheet is attached, passes it to SheetControl.QuickSelect and gives the sheet
 * focus. It then raises Selected with the same string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
	public class QuickSelector : System.Windows.Forms.UserControl
	{
		#region Members

		private const string ConstNumericText = "123";
		/// <summary>
		/// Selection string sent by the numeric button, distinct from every letter tag.
		/// </summary>
		private const string ConstNumericTag = "0";
		private const string ConstAlphas = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		private const string ConstToString = "-";
		private const int DefaultLocationX = 3;
		private const int DefaultLocationY = 3;
		private Size m_ButtonSize = new Size(36, 20);
		private int m_VerticalMargin = 1;

		private SheetControl m_Sheet;
		private Button m_NumericButton;
		private Button[] m_AlphaButtons;

		#endregion

		#region Events

		public event QuickSelectionEventHandler Selected;

		#endregion

		#region Constructors with/-out args, Finalize()

		public QuickSelector()
			: this(null)
		{
		}

		public QuickSelector(SheetControl sheet)
		{
			m_Sheet	= sheet;
		}

		#endregion

		#region Protected functions

		protected override void OnResize(EventArgs e)
		{
			SetupButtons();
			base.OnResize (e);
		}

		#endregion

		#region Private/internal functions

		protected void SetupButtons()
		{
			if (m_NumericButton == null)
			{
				m_NumericButton = new Button();
				m_NumericButton.UseVisualStyleBackColor = true;
				m_NumericButton.Tag = ConstNumericTag;
				m_NumericButton.Click += new EventHandler(Button_Click);
				this.Controls.Add(m_NumericButton);
			}
			m_NumericButton.Location	= new Point(DefaultLocationX, DefaultLocationY);
			m_NumericButton.Size		= m_ButtonSize;
			m_NumericButton.Text		= ConstNumericText;

			int height = this.Height - m_NumericButton.Bottom - m_VerticalMargin;
			int size = m_ButtonSize.Height + m_VerticalMargin;
			// Gives the number of letter buttons that fit below the numeric button. A height of
			// 200 leaves 200-23-1=176 pixels, and 176/21 gives 8 buttons; the count is capped at
			// 26.
			int len = height / size;
			len = Math.Min(len, ConstAlphas.Length);

			// When no letter button fits, any existing letter buttons are left as they were.
			if (len > 0)
			{
				if (m_AlphaButtons != null && len != m_AlphaButtons.Length)
				{
					foreach (Button b in m_AlphaButtons)
					{
						Controls.Remove(b);
						b.Dispose();
					}
					m_AlphaButtons = null;
				}

				if (m_AlphaButtons == null)
				{
					m_AlphaButtons = new Button[len];
					for (int i = 0; i < len; i++)
					{
						m_AlphaButtons[i] = new Button();
						m_AlphaButtons[i].UseVisualStyleBackColor = true;
						m_AlphaButtons[i].Click += new EventHandler(Button_Click);
						this.Controls.Add(m_AlphaButtons[i]);
					}
				}
				int s = 0;
				int e = 0;
				for (int i = 0; i < len; i++)
				{
					m_AlphaButtons[i].Size = m_ButtonSize;
					m_AlphaButtons[i].Left = DefaultLocationX;
					m_AlphaButtons[i].Top = m_NumericButton.Bottom + m_VerticalMargin + (i * size);
					// Each button ends at (i+1)*26/len, which splits the letters evenly. With 8
					// buttons the ends are 3, 6, 9, 13, 16, 19, 22 and 26, so the labels run A-C,
					// D-F, and so on to W-Z. A span of one letter shows just that letter.
					e = Math.Min((i + 1) * 26 / len, ConstAlphas.Length);
					if (e <= s + 1)
					{
						m_AlphaButtons[i].Text = ConstAlphas[s].ToString();
					}
					else
					{
						m_AlphaButtons[i].Text = ConstAlphas[s].ToString() + ConstToString + ConstAlphas[e - 1];
					}
					// Only the span's first letter becomes the selection string, so A-C selects
					// "A".
					m_AlphaButtons[i].Tag = ConstAlphas[s].ToString();

					s = e;
				}
			}
		}
		#endregion

		private void OnSelected(QuickSelectionEventArgs ea)
		{
			if (Selected != null)
				Selected(this, ea);
		}

		private void Button_Click(object sender, EventArgs e)
		{
			Button b = sender as Button;
			if (b != null)
			{
				// The Tag holds the selection string: "0" for the numeric button or the first
				// letter of a span.
				string quickString = b.Tag.ToString();
				if (m_Sheet != null)
				{
					m_Sheet.QuickSelect(quickString);
					m_Sheet.Focus();
				}
				OnSelected(new QuickSelectionEventArgs(quickString));
			}
		}
	}


	/// <summary>
	/// Carries the string chosen in a QuickSelector, which is either the numeric tag or a single
	/// letter.
	/// </summary>
	public class QuickSelectionEventArgs : EventArgs
	{

		#region Members
		private string			m_SelectionString;
		#endregion

		#region Properties

		public string SelectionString
		{
			get {return m_SelectionString;}
			set {m_SelectionString = value;}
		}
		#endregion

		#region Constructors with/-out args, Finalize()

		public QuickSelectionEventArgs(string selectionString)
		{
			m_SelectionString = selectionString;
		}
		#endregion
	}
}
