/*
 * Holds grid appearance settings as internal fields. These cover fonts and colours for the header,
 * the data rows and the details, plus a header style and a grid mode. Flags choose whether to use
 * system colours and whether details reuse the data colours and font. Colours start as
 * Color.Empty, and the class has no behaviour of its own.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Pelranix.Components.Sheet.New
{
	public class NewGridStyle
	{
		internal Font m_HeaderFont;
		internal Font m_DataFont;

		internal bool UseSystemColors = true;
		internal Color m_HeaderBkColor = Color.Empty;
		internal Color m_HeaderBorderColor1 = Color.Empty;
		internal Color m_HeaderBorderColor2 = Color.Empty;
		internal Color m_HeaderForeColor = Color.Empty;
		internal Color m_HeaderActiveColor = Color.Empty;
		internal HeaderStyle m_HeaderStyle = HeaderStyle.XP;
		internal Color m_DataBkColor = Color.Empty;
		internal Color m_DataActiveBkColor = Color.Empty;
		internal Color m_DataForeColor = Color.Empty;
		internal Color m_DataActiveForeColor = Color.Empty;
		internal Color m_DataGridColor = Color.Empty;

		internal bool m_DetailsUseDataColors;
		internal Color m_DetailsBkColor = Color.Empty;
		internal Color m_DetailsActiveBkColor = Color.Empty;
		internal Color m_DetailsForeColor = Color.Empty;
		internal Color m_DetailsActiveForeColor = Color.Empty;

		internal bool m_DetailsUseDataFont;
		internal Font m_DetailsFont;

		internal GridMode m_GridMode = GridMode.Both;

		public NewGridStyle()
		{
		}
	}
}
