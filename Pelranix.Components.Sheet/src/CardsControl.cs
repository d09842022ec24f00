/*
 * Paints a card view of a parent SheetControl's records directly onto this child control and
 * reports size changes back to that sheet. The constructor attaches to the sheet and builds
 * brushes plus three OutputSettings (data, header, selected header) from the sheet's colours and
 * fonts. OnPaint reuses these for every card. For each card in the sheet's card list it computes
 * the left edge from the card column and skips cards outside the client area. It then draws the
 * focus rectangle, the header band, one row per visible column with an optionally shortened
 * caption, and a separator to the next card column.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Data;

#endregion

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// This class implements the control used to output the cards. Cards are (in this version)
	/// not converted to an list of SheetRows, but really are 'painted' onto the parent SheetControl.
	/// </summary>
	public class CardsControl : Control
	{
		/// <summary>
		/// Owning sheet; it supplies layout metrics, data, selection and colours, and receives the
		/// size-change notifications.
		/// </summary>
		internal SheetControl       m_Sheet;

		/// <summary>
		/// Last width and height passed on to the sheet; both start at -1 so the first OnResize
		/// reports both dimensions.
		/// </summary>
		int              m_cxOld, m_cyOld;


		Brush            m_BrshHeaderBack, m_BrshHeaderBackSelected;
		Brush            m_BrshHeaderText, m_BrshHeaderTextSelected;
		Brush            m_BrshDataBack, m_BrshDataText;

		/// <summary>
		/// Settings for data rows; their brush fields refer to the brushes above, so both must be
		/// rebuilt together.
		/// </summary>
		OutputSettings   m_OutputSettings;
		OutputSettings   m_OutputSettingsHeader;
		OutputSettings   m_OutputSettingsHeaderSelected;
		

		public CardsControl (SheetControl sheet)
		{
			Parent  = sheet;

			m_Sheet = sheet;

			// User painting with double buffering lets OnPaint draw the whole card area itself
			// without flicker.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);

			m_cxOld = -1; m_cyOld = -1;

			CreateGdiElements();
		}

		/// <summary>
		/// Disposes any previous brushes before creating new ones, so this can be called again to
		/// pick up changed sheet colours or fonts. The settings objects are rebuilt afterwards
		/// because they must hold the new brush references.
		/// </summary>
		protected internal virtual void CreateGdiElements ()
		{
			if (m_BrshHeaderBack != null) m_BrshHeaderBack.Dispose();
			if (m_BrshHeaderBackSelected != null) m_BrshHeaderBackSelected.Dispose();
			if (m_BrshHeaderText != null) m_BrshHeaderText.Dispose();
			if (m_BrshHeaderTextSelected != null) m_BrshHeaderTextSelected.Dispose();
			if (m_BrshDataBack != null) m_BrshDataBack.Dispose();
			if (m_BrshDataText != null) m_BrshDataText.Dispose();

			m_BrshHeaderBack   = new SolidBrush(SystemColors.Control);
			m_BrshHeaderBackSelected = new SolidBrush(SystemColors.Highlight);
			m_BrshHeaderText   = new SolidBrush(SystemColors.ControlText);
			m_BrshHeaderTextSelected = new SolidBrush(SystemColors.HighlightText);
			m_BrshDataBack     = new SolidBrush(m_Sheet.DataColorBackground);
			m_BrshDataText     = new SolidBrush(m_Sheet.DataColorText);

			// default settings used for normal data cells
			//
			m_OutputSettings                     = new OutputSettings ();
			m_OutputSettings.ForeColor           = m_Sheet.DataColorText;
			m_OutputSettings.ForegroundBrush     = m_BrshDataText;
			m_OutputSettings.Background          = m_Sheet.DataColorBackground;
			m_OutputSettings.BackgroundBrush     = m_BrshDataBack;
			m_OutputSettings.Font                = m_Sheet.DataFont;
			m_OutputSettings.SheetAppearance     = SheetAppearance.Cards;
	
			// default settings used for normal header cells
			//
			m_OutputSettingsHeader             = new OutputSettings ();
			m_OutputSettingsHeader.ForeColor           = SystemColors.ControlText;
			m_OutputSettingsHeader.ForegroundBrush     = m_BrshHeaderText;
			m_OutputSettingsHeader.Background          = SystemColors.Control;
			m_OutputSettingsHeader.BackgroundBrush     = m_BrshHeaderBack;
			// Header text uses the sheet's header font in bold; selected headers share this same
			// Font instance.
			m_OutputSettingsHeader.Font                = new Font(m_Sheet.HeaderFont, FontStyle.Bold);
			m_OutputSettingsHeader.SheetAppearance     = SheetAppearance.Cards;
	
			// default settings used for selected header cells
			//
			m_OutputSettingsHeaderSelected             = new OutputSettings ();
			m_OutputSettingsHeaderSelected.ForeColor           = SystemColors.HighlightText;
			m_OutputSettingsHeaderSelected.ForegroundBrush     = m_BrshHeaderTextSelected;
			m_OutputSettingsHeaderSelected.Background          = SystemColors.Highlight;
			m_OutputSettingsHeaderSelected.BackgroundBrush     = m_BrshHeaderBackSelected;
			m_OutputSettingsHeaderSelected.Font                = m_OutputSettingsHeader.Font;
			m_OutputSettingsHeaderSelected.SheetAppearance     = SheetAppearance.Cards;
		}



		protected override void OnResize (EventArgs ea)
		{
			// Notifies the sheet only for the dimension that actually changed.
			if (this.Width != m_cxOld)
			{
				m_cxOld = Width;
				m_Sheet.OnVisibleWidthChanged();
			}
			if (this.Height!= m_cyOld)
			{
				m_cyOld = Height;
				m_Sheet.OnVisibleHeightChanged();
			}
		}


		protected override void OnPaint (PaintEventArgs pea)
		{
			base.OnPaint (pea);

			Graphics  gr  = pea.Graphics;

			// Clears the whole client area first, so cards skipped below leave only background.
			gr.FillRectangle (m_BrshDataBack, ClientRectangle);
			

			CardInfoCollection cardinfos = m_Sheet.m_CardInfos;

			// With no card layout yet, only the background is drawn.
			if (cardinfos == null) return;

			
			foreach (CardInfo cardinfo in cardinfos)
			{
				// The left edge of card column c in sheet coordinates is c*width + (2c+1)*margin,
				// so each column has a margin on both sides. With width 200 and margin 10, column
				// 1 starts at 200+30 = 230 before conversion to client X.
				int     x   = m_Sheet.Sheet2ClientX (cardinfo.m_CardColumn*m_Sheet.m_CardsColumnWidth + (cardinfo.m_CardColumn*2+1)*m_Sheet.m_CardsMarginHorizontal);


				// Skips cards lying wholly outside the client rectangle; m_Y and Bottom are
				// compared with client coordinates directly, and only X is converted.
				if (x > ClientRectangle.Right)
				{
					continue;
				}
				if (x + m_Sheet.m_CardsColumnWidth < ClientRectangle.Left)
				{
					continue;
				}
				if (cardinfo.m_Y > ClientRectangle.Bottom)
				{
					continue;
				}
				if (cardinfo.Bottom < ClientRectangle.Top)
				{
					continue;
				}
	
				// draw focus rectangle around current card
				//
				if (cardinfo.m_Record == m_Sheet.Selection.Current)
				{
					// The focus rectangle grows the card by the border margins on every side; its
					// height uses the card's m_Height.
					int x0 = x-m_Sheet.m_CardsBorderMarginHorizontal;
					int y0 = cardinfo.m_Y-m_Sheet.m_CardsBorderMarginVertical;
					int cx = m_Sheet.m_CardsColumnWidth + 2*m_Sheet.m_CardsBorderMarginHorizontal;
					int cy = cardinfo.m_Height + 2*m_Sheet.m_CardsBorderMarginVertical;

					using (Pen pen = new Pen (m_Sheet.ColorMarkupBorder, 1))
					{
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
						gr.DrawRectangle (pen, x0, y0, cx, cy);
					}
				}
					

				// output card header
				//
				SheetColumn column = m_Sheet.CardsHeaderColumn;
				object      data   = m_Sheet.GetData (column, cardinfo.m_Record.Reference);

				m_OutputSettingsHeader.Graphics = gr;
				// A negative height counts lines, so -2 with LineHeight 15 gives 30; the top and
				// bottom header margins are then added to give the band height r.
				int r = column.OutputMethod.GetHeight (m_OutputSettingsHeader, m_Sheet.m_CardsColumnWidth-m_Sheet.m_CardsHeaderMarginLeft-m_Sheet.m_CardsHeaderMarginRight, data);
				if (r < 0) r = -1 * r * m_Sheet.LineHeight;
				r += m_Sheet.m_CardsHeaderMarginTop + m_Sheet.m_CardsHeaderMarginBottom;
				// Selected records get highlight colours; the band fill and text bounds are the
				// same in both branches.
				if (m_Sheet.m_Selection.IsSelected(cardinfo.m_Record))
				{
					gr.FillRectangle (m_BrshHeaderBackSelected, x, cardinfo.m_Y, m_Sheet.m_CardsColumnWidth, r);
					m_OutputSettingsHeaderSelected.Graphics = gr;
					m_OutputSettingsHeaderSelected.Bounds   = new Rectangle(x + 3, cardinfo.m_Y + m_Sheet.m_CardsHeaderMarginLeft,
																		  m_Sheet.m_CardsColumnWidth-m_Sheet.m_CardsHeaderMarginLeft-m_Sheet.m_CardsHeaderMarginRight, 
																		  r-m_Sheet.m_CardsHeaderMarginTop);
					column.OutputMethod.Output (m_OutputSettingsHeaderSelected, m_Sheet.GetData(column, cardinfo.m_Record.Reference));
				}
				else
				{
					gr.FillRectangle (m_BrshHeaderBack, x, cardinfo.m_Y, m_Sheet.m_CardsColumnWidth, r);
					m_OutputSettingsHeader.Graphics = gr;
					m_OutputSettingsHeader.Bounds   = new Rectangle(x + 3, cardinfo.m_Y + m_Sheet.m_CardsHeaderMarginLeft,
																  m_Sheet.m_CardsColumnWidth-m_Sheet.m_CardsHeaderMarginLeft-m_Sheet.m_CardsHeaderMarginRight, 
																  r-m_Sheet.m_CardsHeaderMarginTop);
					column.OutputMethod.Output (m_OutputSettingsHeader, m_Sheet.GetData(column, cardinfo.m_Record.Reference));
				}
				

				// output all other data
				//
				int   ycur  = cardinfo.m_Y + r + m_Sheet.m_CardsHeaderDistance;
				// Rows start below the header band plus the header distance and stack downward by
				// each row's height; the header column is not repeated.
				foreach (SheetColumn dataColumn in m_Sheet.m_ColsVisible)
				{
					if (dataColumn == m_Sheet.CardsHeaderColumn)
						// skip header for cards
						continue;

					object datacur = m_Sheet.GetData(dataColumn, cardinfo.m_Record.Reference);

					// With HideEmptyOnCards set, a null or DBNull value, or one whose text is
					// empty after trimming, takes no row at all.
					if (dataColumn.HideEmptyOnCards &&
						!(datacur != null && datacur != System.DBNull.Value && datacur.ToString().Trim() != String.Empty))
						continue;

					int     w   = m_Sheet.m_CardsColumnWidth;
					int     xcur = x;
					// A caption shifts the value right by the shared caption width and narrows it
					// by the same amount.
					if (dataColumn.CaptionOnCards)
					{
						xcur += m_Sheet.m_CardsCalculatedCaptionWidth;
						w    -= m_Sheet.m_CardsCalculatedCaptionWidth;
					}

					m_OutputSettings.Graphics = gr;
					// Row height is measured for the narrowed width so wrapped values fit.
					int dataHeight = dataColumn.GetVariableHeight (m_OutputSettings, w, m_Sheet.LineHeight, true, datacur);
						        

					// output Caption
					//
					if (dataColumn.CaptionOnCards)
					{
						// determine maximum width
						int wCaptionMax = m_Sheet.m_CardsCalculatedCaptionWidth; 
						// Space for the caption text excludes the suffix, which is drawn after it
						// in the same caption cell.
						wCaptionMax -= (int) Math.Ceiling (gr.MeasureString (m_Sheet.m_CardsCaptionSuffix, m_Sheet.DataFont).Width);

						int    wEllipsis  = 0;
						string caption    = dataColumn.Caption;
						int    captionlen = caption.Length;

						// we reduce the string to fit in
						// either by choosing a shorter caption or by shortening the caption

						int                 shorterCaptionIndex = -1;
						SizeF               size;
						Font				captionFont			= m_Sheet.HeaderFont;

						// Shrinks the caption until it fits, first trying each ShorterCaptions
						// entry in order, then removing one character at a time and reserving
						// ellipsis width from the first cut. It stops at one character even if
						// that is still too wide. For example, with a maximum of 80 and an
						// ellipsis width of 12, a caption 100 wide with no alternatives is cut
						// until it measures 68 or less.
						while ((captionlen > 1) && (gr.MeasureString (caption.Substring (0, captionlen), captionFont).Width > wCaptionMax - wEllipsis))
						{
							if (dataColumn.ShorterCaptions != null && shorterCaptionIndex < dataColumn.ShorterCaptions.Length-1)
							{
								caption    = dataColumn.ShorterCaptions [++shorterCaptionIndex];
								captionlen = caption.Length;
							}
							else
							{
								captionlen--;
								if (wEllipsis == 0)
								{
									size     = gr.MeasureString (m_Sheet.HeaderEllipsis, captionFont);
									wEllipsis = (int) Math.Ceiling(size.Width);
								}
							}
						}
						// The ellipsis is appended only if characters were cut, not when a shorter
						// caption alone fitted.
						caption = caption.Substring (0, captionlen);
						if (wEllipsis > 0)
							caption += m_Sheet.HeaderEllipsis;
												
						gr.DrawString (caption + m_Sheet.m_CardsCaptionSuffix, m_Sheet.DataFont, m_BrshDataText, 
									   new Rectangle (x, ycur, m_Sheet.m_CardsCalculatedCaptionWidth, dataHeight));	
					}
					

					m_OutputSettings.Bounds   = new Rectangle(xcur, ycur, w, dataHeight);
					// Parent means the card uses the column's normal alignment.
					if (dataColumn.CardsAlignment == Alignment.Parent)
						m_OutputSettings.Alignment = dataColumn.Alignment;
					else
						m_OutputSettings.Alignment = dataColumn.CardsAlignment;

					dataColumn.OutputMethod.Output (m_OutputSettings, datacur);

					ycur += dataHeight;
				}


				// draw vertical borders
				if (cardinfo.m_CardColumn != cardinfos.LastCardColumn)
				{
					// Draws a 2-pixel separator centred in the gap after the card (right edge plus
					// one margin, minus 1). It spans the client height inside the vertical
					// margins, extended 2 pixels each way, and is not drawn after the last card
					// column.
					gr.FillRectangle (m_BrshHeaderBack, 
									  x + m_Sheet.m_CardsColumnWidth + m_Sheet.m_CardsMarginHorizontal -1,
									  m_Sheet.m_CardsMarginVertical-2,
									  2,
									  Height-2*m_Sheet.m_CardsMarginVertical+4);
				}
			}
		}
	}
}
