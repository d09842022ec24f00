/*
 * Paints the sheet's header row and the visible grid lines below it. The header holds column
 * captions with optional images, auto-filter buttons and a sort icon. Each grid line is either a
 * group node with its expand button or a record with its data cells, details lines and selection
 * frame. CreateGdiElements turns the owning sheet's colors and fonts into cached pens, brushes and
 * four output settings, and OnPaint reuses these on every pass. Layout comes from the sheet:
 * visible columns, grid lines, sort, filter, group and selection state, plus conversions between
 * client and sheet coordinates. OnResize reports width and height changes back to the sheet.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Child control placed inside its SheetControl. It keeps no layout of its own and reads
	/// columns, rows and state from the sheet's internal fields on each paint.
	/// </summary>
	internal class GridControl : Control
	{
		/// <summary>
		/// Owning sheet, also set as Parent; every paint and resize step reads from it or reports
		/// to it.
		/// </summary>
		private SheetControl m_Sheet;
		/// <summary>
		/// Last width and height reported to the sheet. Both start at -1, so the first OnResize
		/// always notifies both dimensions.
		/// </summary>
		private int m_cxOld;
		private int m_cyOld;
		/// <summary>
		/// Colors of the three one-pixel underline rows drawn beneath a highlighted column header,
		/// top row first.
		/// </summary>
		private Color m_ColorHeaderHighlight1;
		private Color m_ColorHeaderHighlight2;
		private Color m_ColorHeaderHighlight3;
		/// <summary>
		/// Seven per-pixel colors for the left and right ends of each underline row. Index i is the
		/// i-th pixel from that end's start, and each is painted over the plain underline. Each
		/// brush array below holds one SolidBrush per entry.
		/// </summary>
		private Color[] m_ColorHeaderHighlightLeft1;
		private Color[] m_ColorHeaderHighlightLeft2;
		private Color[] m_ColorHeaderHighlightLeft3;
		private Color[] m_ColorHeaderHighlightRight1;
		private Color[] m_ColorHeaderHighlightRight2;
		private Color[] m_ColorHeaderHighlightRight3;
		/// <summary>
		/// These pens and brushes are built from the sheet's colors in CreateGdiElements and
		/// disposed there on the next rebuild.
		/// </summary>
		private Pen m_PenHeaderTopLeft;
		private Pen m_PenHeaderBottomRight;
		private Pen m_PenHeaderBottomLine1;
		private Pen m_PenHeaderBottomLine2;
		private Pen m_PenHeaderBottomLine3;
		private Pen m_PenHeaderHighlightLine1;
		private Pen m_PenHeaderHighlightLine2;
		private Pen m_PenHeaderHighlightLine3;
		private Pen m_PenAutoFilterBorder;
		private Pen m_PenGroupButtonTopLeft;
		private Pen m_PenGroupButtonBottomRight;
		private Pen m_PenHorizGrid;
		private Pen m_PenVertGrid;
		private Brush m_BrshHeaderBack;
		private Brush m_BrshHeaderText;
		private Brush[] m_BrshHeaderHighlightLeft1;
		private Brush[] m_BrshHeaderHighlightLeft2;
		private Brush[] m_BrshHeaderHighlightLeft3;
		private Brush[] m_BrshHeaderHighlightRight1;
		private Brush[] m_BrshHeaderHighlightRight2;
		private Brush[] m_BrshHeaderHighlightRight3;
		private Brush m_BrshAutoFilter;
		private Brush m_BrshAutoFilterBack;
		private Brush m_BrshAutoFilterActive;
		private Brush m_BrshGroupBack;
		private Brush m_BrshGroupText;
		private Brush m_BrshGroupUnderline;
		private Brush m_BrshDataBack;
		private Brush m_BrshDataBackSelected;
		private Brush m_BrshDataText;
		private Brush m_BrshDataTextSelected;
		private Brush m_BrshDetailsBack;
		private Brush m_BrshDetailsBackSelected;
		private Brush m_BrshDetailsText;
		private Brush m_BrshDetailsTextSelected;
		/// <summary>
		/// Text settings handed to column output methods: plain and selected data cells, then plain
		/// and selected details lines. They reference the data and details brushes above, so they
		/// are rebuilt together with them.
		/// </summary>
		private OutputSettings m_OutputSettings;
		private OutputSettings m_OutputSettingsSelected;
		private OutputSettings m_OutputSettingsDetails;
		private OutputSettings m_OutputSettingsDetailsSelected;

		//-----------------------------------------------------------------------

		internal
		GridControl
		(
			SheetControl	sheet
		)
		{
			// Setting Parent adds this control to the sheet's Controls collection, so it is shown
			// and laid out inside the sheet.
			Parent = sheet;
			m_Sheet = sheet;
			m_cxOld = -1;
			m_cyOld = -1;

			// With these styles all drawing happens in OnPaint into an off-screen buffer, with no
			// separate background erase, which avoids flicker while the grid repaints.
			SetStyle(ControlStyles.UserPaint,				true);
			SetStyle(ControlStyles.AllPaintingInWmPaint,	true);
			SetStyle(ControlStyles.DoubleBuffer,			true);

			// Needs m_Sheet set first, since every pen, brush and setting is taken from the
			// sheet's properties.
			CreateGdiElements();
		}

		//-----------------------------------------------------------------------

		private Color
		GradientColor
		(
			Color	color1, 
			Color	color2,
			double	position
		)
		{
			// Linear blend per channel: position weights color1 and 1 - position weights color2,
			// then the result is rounded. Example: color1 (200,200,200), color2 (100,100,100) and
			// position 0.666667 give 133.33 + 33.33 = 166.67, rounded to 167. Alpha is not
			// blended, and the three-argument FromArgb yields an opaque color.
			double	r;
			double	g;
			double	b;

			r = color1.R * position + color2.R * (1 - position);
			g = color1.G * position + color2.G * (1 - position);
			b = color1.B * position + color2.B * (1 - position);
			return(Color.FromArgb((int) Math.Round(r), (int) Math.Round(g), (int) Math.Round(b)));
		}

		//-----------------------------------------------------------------------

		protected internal virtual
			void CreateGdiElements()
		{
			// Releases the GDI objects from any earlier call before replacing them, so calling
			// this again does not leave old handles behind. On the first call every field is still
			// null and nothing is disposed.
			if (m_PenHeaderTopLeft != null)
			{
				m_PenHeaderTopLeft.Dispose();
			}
			if (m_PenHeaderBottomRight != null)
			{
				m_PenHeaderBottomRight.Dispose();
			}
			if (m_PenHeaderBottomLine1 != null)
			{
				m_PenHeaderBottomLine1.Dispose();
			}
			if (m_PenHeaderBottomLine2 != null)
			{
				m_PenHeaderBottomLine2.Dispose();
			}
			if (m_PenHeaderBottomLine3 != null)
			{
				m_PenHeaderBottomLine3.Dispose();
			}
			if (m_PenHeaderHighlightLine1 != null)
			{
				m_PenHeaderHighlightLine1.Dispose();
			}
			if (m_PenHeaderHighlightLine2 != null)
			{
				m_PenHeaderHighlightLine2.Dispose();
			}
			if (m_PenHeaderHighlightLine3 != null)
			{
				m_PenHeaderHighlightLine3.Dispose();
			}
			if (m_PenAutoFilterBorder != null)
			{
				m_PenAutoFilterBorder.Dispose();
			}
			if (m_PenGroupButtonTopLeft != null)
			{
				m_PenGroupButtonTopLeft.Dispose();
			}
			if (m_PenGroupButtonBottomRight != null)
			{
				m_PenGroupButtonBottomRight.Dispose();
			}
			if (m_PenHorizGrid != null)
			{
				m_PenHorizGrid.Dispose();
			}
			if (m_PenVertGrid != null)
			{
				m_PenVertGrid.Dispose();
			}
			if (m_BrshHeaderBack != null)
			{
				m_BrshHeaderBack.Dispose();
			}
			if (m_BrshHeaderText != null)
			{
				m_BrshHeaderText.Dispose();
			}
			// The six highlight brush arrays are allocated together below, so checking only the
			// first one shows all six exist; each holds seven entries.
			if (m_BrshHeaderHighlightLeft1 != null)
			{
				for(int i = 0; i < 7; i++)
				{
					if (m_BrshHeaderHighlightLeft1[i] != null)
					{
						m_BrshHeaderHighlightLeft1[i].Dispose();
					}
					if (m_BrshHeaderHighlightLeft2[i] != null)
					{
						m_BrshHeaderHighlightLeft2[i].Dispose();
					}
					if (m_BrshHeaderHighlightLeft3[i] != null)
					{
						m_BrshHeaderHighlightLeft3[i].Dispose();
					}
					if (m_BrshHeaderHighlightRight1[i] != null)
					{
						m_BrshHeaderHighlightRight1[i].Dispose();
					}
					if (m_BrshHeaderHighlightRight2[i] != null)
					{
						m_BrshHeaderHighlightRight2[i].Dispose();
					}
					if (m_BrshHeaderHighlightRight3[i] != null)
					{
						m_BrshHeaderHighlightRight3[i].Dispose();
					}
				}
			}
			if (m_BrshAutoFilter != null)
			{
				m_BrshAutoFilter.Dispose();
			}
			if (m_BrshAutoFilterActive != null)
			{
				m_BrshAutoFilterActive.Dispose();
			}
			if (m_BrshAutoFilterBack != null)
			{
				m_BrshAutoFilterBack.Dispose();
			}
			if (m_BrshGroupBack != null)
			{
				m_BrshGroupBack.Dispose();
			}
			if (m_BrshGroupText != null)
			{
				m_BrshGroupText.Dispose();
			}
			if (m_BrshGroupUnderline != null)
			{
				m_BrshGroupUnderline.Dispose();
			}
			if (m_BrshDataBack != null)
			{
				m_BrshDataBack.Dispose();
			}
			if (m_BrshDataBackSelected != null)
			{
				m_BrshDataBackSelected.Dispose();
			}
			if (m_BrshDataText != null)
			{
				m_BrshDataText.Dispose();
			}
			if (m_BrshDataTextSelected != null)
			{
				m_BrshDataTextSelected.Dispose();
			}
			if (m_BrshDetailsBack != null)
			{
				m_BrshDetailsBack.Dispose();
			}
			if (m_BrshDetailsBackSelected != null)
			{
				m_BrshDetailsBackSelected.Dispose();
			}
			if (m_BrshDetailsText != null)
			{
				m_BrshDetailsText.Dispose();
			}
			if (m_BrshDetailsTextSelected != null)
			{
				m_BrshDetailsTextSelected.Dispose();
			}

			// Highlight colors are fixed here rather than taken from the sheet, unlike the header,
			// data and details colors below.
			m_ColorHeaderHighlight1 = Color.FromArgb(249, 169, 0);
			m_ColorHeaderHighlight2 = Color.FromArgb(252, 194, 71);
			m_ColorHeaderHighlight3 = Color.FromArgb(249, 177, 25);

			m_ColorHeaderHighlightLeft1 = new Color[] 
			{
				Color.FromArgb(249, 204, 104),
				Color.FromArgb(250, 213, 135),
				Color.FromArgb(252, 223, 157),
				Color.FromArgb(251, 207, 112),
				Color.FromArgb(250, 192, 66),
				Color.FromArgb(252, 184, 37),
				Color.FromArgb(250, 173, 8)
			};
			m_ColorHeaderHighlightLeft2 = new Color[] 
			{
				Color.FromArgb(242, 224, 181),
				Color.FromArgb(251, 186, 47),
				Color.FromArgb(252, 224, 166),
				Color.FromArgb(250, 228, 178),
				Color.FromArgb(250, 220, 156),
				Color.FromArgb(252, 214, 133),
				Color.FromArgb(249, 198, 84)
			};
			m_ColorHeaderHighlightLeft3 = new Color[] 
			{
				Color.FromArgb(239, 226, 196),
				Color.FromArgb(245, 204, 113),
				Color.FromArgb(251, 197, 83),
				Color.FromArgb(250, 188, 57),
				Color.FromArgb(251, 181, 33),
				Color.FromArgb(250, 177, 23),
				Color.FromArgb(250, 178, 24)
			};
			m_ColorHeaderHighlightRight1 = new Color[] 
			{
				Color.FromArgb(244, 167, 0),
				Color.FromArgb(242, 164, 0),
				Color.FromArgb(240, 164, 0),
				Color.FromArgb(232, 158, 0),
				Color.FromArgb(226, 154, 0),
				Color.FromArgb(222, 150, 0),
				Color.FromArgb(228, 199, 132)
			};
			m_ColorHeaderHighlightRight2 = new Color[] 
			{
				Color.FromArgb(249, 188, 59),
				Color.FromArgb(242, 184, 58),
				Color.FromArgb(237, 167, 16),
				Color.FromArgb(232, 159, 0),
				Color.FromArgb(223, 151, 0),
				Color.FromArgb(221, 150, 0),
				Color.FromArgb(229, 160, 16)
			};
			m_ColorHeaderHighlightRight3 = new Color[] 
			{
				Color.FromArgb(249, 177, 25),
				Color.FromArgb(244, 173, 20),
				Color.FromArgb(236, 166, 20),
				Color.FromArgb(227, 156, 5),
				Color.FromArgb(221, 150, 0),
				Color.FromArgb(218, 157, 26),
				Color.FromArgb(223, 190, 113)
			};

			m_PenHeaderTopLeft = new Pen(m_Sheet.HeaderColorTopLeft);
			m_PenHeaderBottomRight = new Pen(m_Sheet.HeaderColorBottomRight);
			// The three lines under the header fade from the background toward the bottom-right
			// color. The first is two thirds background and one third bottom-right, the second one
			// third and two thirds, and the third is pure bottom-right.
			m_PenHeaderBottomLine1 = new Pen(GradientColor(m_Sheet.HeaderColorBackground, m_Sheet.HeaderColorBottomRight, 0.666667));
			m_PenHeaderBottomLine2 = new Pen(GradientColor(m_Sheet.HeaderColorBackground, m_Sheet.HeaderColorBottomRight, 0.333333));
			m_PenHeaderBottomLine3 = new Pen(m_Sheet.HeaderColorBottomRight);
			m_PenHeaderHighlightLine1 = new Pen(m_ColorHeaderHighlight1);
			m_PenHeaderHighlightLine2 = new Pen(m_ColorHeaderHighlight2);
			m_PenHeaderHighlightLine3 = new Pen(m_ColorHeaderHighlight3);
			m_PenAutoFilterBorder = new Pen(m_Sheet.ColorAutoFilterBorder);
			m_PenGroupButtonTopLeft = new Pen(m_Sheet.ColorGroupButtonTopLeft);
			m_PenGroupButtonBottomRight = new Pen(m_Sheet.ColorGroupButtonBottomRight);
			m_PenHorizGrid = new Pen(m_Sheet.DataColorHorizontalGrid);
			m_PenVertGrid = new Pen(m_Sheet.DataColorVerticalGrid);

			m_BrshHeaderBack = new SolidBrush(m_Sheet.HeaderColorBackground);
			m_BrshHeaderText = new SolidBrush(m_Sheet.HeaderColorText);
			m_BrshHeaderHighlightLeft1 = new Brush[7];
			m_BrshHeaderHighlightLeft2 = new Brush[7];
			m_BrshHeaderHighlightLeft3 = new Brush[7];
			m_BrshHeaderHighlightRight1 = new Brush[7];
			m_BrshHeaderHighlightRight2 = new Brush[7];
			m_BrshHeaderHighlightRight3 = new Brush[7];

			// One brush per pixel color lets OnPaint fill single corner pixels without creating
			// brushes while painting.
			for(int i = 0; i < 7; i++)
			{
				m_BrshHeaderHighlightLeft1[i] = new SolidBrush(m_ColorHeaderHighlightLeft1[i]);
				m_BrshHeaderHighlightLeft2[i] = new SolidBrush(m_ColorHeaderHighlightLeft2[i]);
				m_BrshHeaderHighlightLeft3[i] = new SolidBrush(m_ColorHeaderHighlightLeft3[i]);
				m_BrshHeaderHighlightRight1[i] = new SolidBrush(m_ColorHeaderHighlightRight1[i]);
				m_BrshHeaderHighlightRight2[i] = new SolidBrush(m_ColorHeaderHighlightRight2[i]);
				m_BrshHeaderHighlightRight3[i] = new SolidBrush(m_ColorHeaderHighlightRight3[i]);
			}

			m_BrshAutoFilter = new SolidBrush(m_Sheet.ColorAutoFilter);
			m_BrshAutoFilterActive = new SolidBrush(m_Sheet.ColorAutoFilterActive);
			m_BrshAutoFilterBack = new SolidBrush(m_Sheet.ColorAutoFilterBackground);
			m_BrshGroupBack = new SolidBrush(m_Sheet.ColorGroupBackground);
			m_BrshGroupText = new SolidBrush(m_Sheet.ColorGroupText);
			m_BrshGroupUnderline = new SolidBrush(m_Sheet.ColorGroupUnderline);
			m_BrshDataBack = new SolidBrush(m_Sheet.DataColorBackground);
			m_BrshDataBackSelected = new SolidBrush(m_Sheet.DataColorSelectedBackground);
			m_BrshDataText = new SolidBrush(m_Sheet.DataColorText);
			m_BrshDataTextSelected = new SolidBrush(m_Sheet.DataColorSelectedText);
			m_BrshDetailsBack = new SolidBrush(m_Sheet.DetailsColorBackground);
			m_BrshDetailsBackSelected = new SolidBrush(m_Sheet.DetailsColorSelectedBackground);
			m_BrshDetailsText = new SolidBrush(m_Sheet.DetailsColorText);
			m_BrshDetailsTextSelected = new SolidBrush(m_Sheet.DetailsColorSelectedText);

			// Colors, fonts and this control's RightToLeft value are read once here. Later changes
			// to any of them only take effect after CreateGdiElements runs again.
			m_OutputSettings = new OutputSettings();
			m_OutputSettings.ForeColor = m_Sheet.DataColorText;
			m_OutputSettings.ForegroundBrush = m_BrshDataText;
			m_OutputSettings.Background = m_Sheet.DataColorBackground;
			m_OutputSettings.BackgroundBrush = m_BrshDataBack;
			m_OutputSettings.Font = m_Sheet.DataFont;
			m_OutputSettings.SheetAppearance = SheetAppearance.Grid;
			m_OutputSettings.RightToLeft = RightToLeft == RightToLeft.Yes;
			m_OutputSettingsSelected = new OutputSettings();
			m_OutputSettingsSelected.ForeColor = m_Sheet.DataColorSelectedText;
			m_OutputSettingsSelected.ForegroundBrush = m_BrshDataTextSelected;
			m_OutputSettingsSelected.Background = m_Sheet.DataColorSelectedBackground;
			m_OutputSettingsSelected.BackgroundBrush = m_BrshDataBackSelected;
			m_OutputSettingsSelected.Font = m_Sheet.DataFont;
			m_OutputSettingsSelected.SheetAppearance = SheetAppearance.Grid;
			m_OutputSettingsSelected.RightToLeft = RightToLeft == RightToLeft.Yes;
			m_OutputSettingsDetails = new OutputSettings();
			m_OutputSettingsDetails.ForeColor = m_Sheet.DetailsColorText;
			m_OutputSettingsDetails.ForegroundBrush = m_BrshDetailsText;
			m_OutputSettingsDetails.Background = m_Sheet.DetailsColorBackground;
			m_OutputSettingsDetails.BackgroundBrush = m_BrshDetailsBack;
			m_OutputSettingsDetails.Font = m_Sheet.DetailsFont;
			m_OutputSettingsDetails.SheetAppearance = SheetAppearance.Grid;
			m_OutputSettingsDetails.RightToLeft = RightToLeft == RightToLeft.Yes;
			m_OutputSettingsDetailsSelected = new OutputSettings();
			m_OutputSettingsDetailsSelected.ForeColor = m_Sheet.DetailsColorSelectedText;
			m_OutputSettingsDetailsSelected.ForegroundBrush = m_BrshDetailsTextSelected;
			m_OutputSettingsDetailsSelected.Background = m_Sheet.DetailsColorSelectedBackground;
			m_OutputSettingsDetailsSelected.BackgroundBrush = m_BrshDetailsBackSelected;
			m_OutputSettingsDetailsSelected.Font = m_Sheet.DetailsFont;
			m_OutputSettingsDetailsSelected.SheetAppearance = SheetAppearance.Grid;
			m_OutputSettingsDetailsSelected.RightToLeft = RightToLeft == RightToLeft.Yes;
		}

		//-----------------------------------------------------------------------

		protected override
		void OnResize(EventArgs ea)
		{
			// Only a dimension that actually changed is reported, so a height-only resize does not
			// call OnVisibleWidthChanged.
			if (Width != m_cxOld)
			{
				m_cxOld = Width;
				m_Sheet.OnVisibleWidthChanged();
			}

			if (Height != m_cyOld)
			{
				m_cyOld = Height;
				m_Sheet.OnVisibleHeightChanged();
			}
		}

		//-----------------------------------------------------------------------

		protected override
		void OnPaint(PaintEventArgs pea)
		{
			// The base call raises the Paint event first, and the grid is then drawn over whatever
			// handlers painted.
			base.OnPaint(pea);

			// Without any visible column nothing beyond the base paint is drawn, not even the
			// header background.
			if (m_Sheet.m_ColsVisible.Count > 0)
			{
				Graphics	g;
				Region		SaveClip;
				int			cFirstColumn;
				int			cLastColumn;
				int			x;
				int			y;
				int			cx;
				int			cy;
				int			cxGrid;
				int			i;
				int			iColumn;
				int			j;
				SheetColumn	c;
				int			cxRight;
				int			cxCaption;
				int			cxTri;
				int			cyTri;
				int			cyHalfTri;
				Point[]		aptTri;
				int			xSortIcon;
				int			ySortIcon;
				Point[]		aptSortIconTop;
				Point[]		aptSortIconBottom;
				Rectangle	rect;
				Region		clip;
				Region		clip4;
				int			cxPrefix;
				int			cx2;
				string		sCaption;
				int			iCaption;
				Font		fnt;
				bool		bNotFinished;
				Region		ClipGroups;
				int			left;
				int			iGroupLevel;
				string		strGroup;
				int			yText;
				Rectangle	rectButton;
				int			cyButtonLine;
				Point[]		aptButtonFrame;
				GroupNode	node;
				SheetRecord	record;
				int			cyDataHeight;
				OutputSettings cell;
				AdjustOutputSettingsEventArgs	aosargs;
				bool		f;
				object		data;
				Region		ClipBack;
				LinearGradientBrush	brush3d;
				Brush		brush;

				g = pea.Graphics;
				// The original clip, the invalidated area, is kept so the body clip can be rebuilt
				// from it after the header has replaced the clip.
				SaveClip = g.Clip;

				// Converts the dirty rectangle's horizontal span into sheet coordinates and asks
				// the sheet for the range of visible-column indexes it touches. Both the header
				// loop and the cell loop visit only cFirstColumn through cLastColumn.
				m_Sheet.GetAffectedColumns(m_Sheet.Client2SheetX(pea.ClipRectangle.Left), m_Sheet.Client2SheetX(pea.ClipRectangle.Right), out cFirstColumn, out cLastColumn);

				// The header is repainted only when the dirty area reaches into the header band at
				// the top.
				if (pea.ClipRectangle.Top < m_Sheet.HeaderHeight)
				{
					// Auto-filter button geometry: cx by cy is its size, y is its top, and x is
					// used below as the gap between the button and the column's right edge.
					m_Sheet.GetAutoFilterDimensions(out x, out y, out cx, out cy);

					using
					(
						Region clip2 = new Region
						(
							new Rectangle(0, 0, m_Sheet.VisibleWidth, m_Sheet.HeaderHeight)
						)
					)
					{
						// Narrows the clip to the header band so nothing drawn for a column spills
						// into the body.
						g.SetClip(clip2, CombineMode.Intersect);
					}
					// From here x values are sheet coordinates: shifting by the horizontal scroll
					// position lets columns draw at c.Left directly. The clip is read back after
					// the shift so it is in the same shifted space and can be restored for each
					// column with Replace.
					g.TranslateTransform(-m_Sheet.HorizontalPosition, 0);
					clip = g.Clip;

					// cyHalfTri holds the header height here; further down the same variable holds
					// a group button's vertical center.
					cyHalfTri = m_Sheet.HeaderHeight;
					// The header background and its bottom lines span the whole grid width, at
					// least 3 pixels. The fill covers rows 0 to height-5, and the three fading
					// lines occupy the last three rows.
					cxGrid = Math.Max(3, m_Sheet.GridWidth);
					g.FillRectangle(m_BrshHeaderBack, 0, 0, cxGrid, cyHalfTri - 4);
					g.DrawLine(m_PenHeaderBottomLine1, 0, cyHalfTri - 3, cxGrid, cyHalfTri - 3);
					g.DrawLine(m_PenHeaderBottomLine2, 0, cyHalfTri - 2, cxGrid, cyHalfTri - 2);
					g.DrawLine(m_PenHeaderBottomLine3, 0, cyHalfTri - 1, cxGrid, cyHalfTri - 1);

					for(iColumn = cFirstColumn; iColumn <= cLastColumn; iColumn++)
					{
						// Each column starts from the full header clip, because the caption and
						// icon steps below narrow it to that column.
						g.SetClip(clip, CombineMode.Replace);
						c = m_Sheet.m_ColsVisible[iColumn];
						// The left edge line is skipped for the first visible column and for
						// zero-width columns. The last column gets a full-height right edge at the
						// grid's right border, while the others get a shorter one inset 3 pixels
						// from the top and from the underline rows.
						if (iColumn != 0 && c.Width > 0)
						{
							g.DrawLine(m_PenHeaderTopLeft, c.Left, 3, c.Left, cyHalfTri - 5);
						}
						if (iColumn == m_Sheet.m_ColsVisible.Count - 1)
						{
							g.DrawLine(m_PenHeaderBottomRight, cxGrid - 1, 0, cxGrid - 1, cyHalfTri - 4);
						}
						else if (c.Width > 0 && c.Right > 1)
						{
							g.DrawLine(m_PenHeaderBottomRight, c.Right - 1, 3, c.Right - 1, cyHalfTri - 5);
						}
						// The highlighted column gets a white fill and three underline rows, each
						// inset one more pixel per side. Narrow columns drop rows that would not
						// fit, so a width of 2 keeps only the first row.
						if (c == m_Sheet.m_HighlightedColumn)
						{
							g.FillRectangle(Brushes.White, c.Left, 0, c.Width - 1, m_Sheet.HeaderHeight - 3);
							if (c.Width > 1)
							{
								g.DrawLine(m_PenHeaderHighlightLine1, c.Left, m_Sheet.HeaderHeight - 3, c.Right - 1, m_Sheet.HeaderHeight - 3);
							}
							if (c.Width > 2)
							{
								g.DrawLine(m_PenHeaderHighlightLine2, c.Left + 1, m_Sheet.HeaderHeight - 2, c.Right - 2, m_Sheet.HeaderHeight - 2);
							}
							if (c.Width > 3)
							{
								g.DrawLine(m_PenHeaderHighlightLine3, c.Left + 2, m_Sheet.HeaderHeight - 1, c.Right - 3, m_Sheet.HeaderHeight - 1);
							}
							// Corner pixels are painted only for columns wider than 12, and there
							// are min(7, width/2) of them. A width of 13 paints 6 pixels per end,
							// and widths of 14 or more paint all 7. Right-end pixels start 7, 8
							// and 9 pixels left of c.Right for the three rows, so each run ends
							// where its underline row ends.
							if (c.Width > 12)
							{
								for(i = 0; i < Math.Min(7, c.Width / 2); i++)
								{
									g.FillRectangle(m_BrshHeaderHighlightLeft1[i], c.Left + i, m_Sheet.HeaderHeight - 3, 1, 1);
									g.FillRectangle(m_BrshHeaderHighlightLeft2[i], c.Left + i, m_Sheet.HeaderHeight - 2, 1, 1);
									g.FillRectangle(m_BrshHeaderHighlightLeft3[i], c.Left + 1 + i, m_Sheet.HeaderHeight - 1, 1, 1);
									g.FillRectangle(m_BrshHeaderHighlightRight1[i], c.Right - 7 + i, m_Sheet.HeaderHeight - 3, 1, 1);
									g.FillRectangle(m_BrshHeaderHighlightRight2[i], c.Right - 8 + i, m_Sheet.HeaderHeight - 2, 1, 1);
									g.FillRectangle(m_BrshHeaderHighlightRight3[i], c.Right - 9 + i, m_Sheet.HeaderHeight - 1, 1, 1);
								}
							}
						}

						// cxRight is the right limit for caption text. It starts 3 pixels inside
						// the column and shrinks as the filter button and sort icon take space.
						cxRight = c.Right - 3;

						// Clips to the column's interior with 3 pixels of padding on each side, so
						// icons and text stay off the separator lines.
						rect = new Rectangle
						(
							c.Left + 3, 
							0,
							c.Width - 3 - 3, 
							cyHalfTri
						);
						using
						(
							Region clip3 = new Region(rect)
						)
						{
							clip3.Intersect(clip);
							g.SetClip(clip3, CombineMode.Replace);
						}

						// cxCaption starts 11 pixels left of the right edge, 3 for padding plus 8
						// for the sort icon, and marks where that icon would sit.
						cxCaption = c.Right - 3 - 8;

						// ------------------ AUTO FILTER ------------------

						if (m_Sheet.m_AutoFilter && c.AutoFilter)
						{
							// The filter button sits x pixels inside the right edge. It is drawn
							// only when its left side stays right of the 3-pixel padding;
							// otherwise the caption keeps its full width. Example: Right 200, x 2
							// and cx 14 give left 184, and both caption limits move left by 16.
							left = c.Right - x - cx;
							if (left > c.Left + 3)
							{
								cxCaption = cxCaption - cx - x;
								cxRight = cxRight - cx - x;

								// The filter arrow is a small triangle centered in the button, 5
								// pixels wide from 2 left of center to 3 right of it, with its tip
								// 3 pixels below the base.
								cxTri = cx / 2;
								cyTri = cy / 2;
								aptTri = new Point[]
								{
									new Point(left + cxTri - 2, y + cyTri - 1), 
									new Point(left + cxTri,     y + cyTri + 2),
									new Point(left + cxTri + 3, y + cyTri - 1)
								};

								// A column with filters gets a fixed blue gradient, or the same
								// gradient the unfiltered button uses when it is the highlighted
								// filter column. Its arrow is filled with m_BrshAutoFilterBack
								// instead of m_BrshAutoFilter.
								if (m_Sheet.m_FilterSequence.HasFilters(c, false))
								{
									if (c != m_Sheet.m_HighlightedAutoFilterColumn)
									{
										// Four one-pixel sides leave out the corner pixels, giving
										// the button cut corners; the gradient then fills the
										// inside.
										g.DrawLine(m_PenAutoFilterBorder, left + 1, y,             left + cx - 2, y);
										g.DrawLine(m_PenAutoFilterBorder, left + 1, y + cy - 1,    left + cx - 2, y + cy - 1);
										g.DrawLine(m_PenAutoFilterBorder, left,     y + 1,         left,          y + cy - 2);
										g.DrawLine(m_PenAutoFilterBorder, left + cx - 1,  y + 1,   left + cx - 1, y + cy - 2);

										using
										(
											brush = new LinearGradientBrush
											(
												new Rectangle(left, y, cx - 1, cy - 1), 
												Color.FromArgb(0, 0, 255), 
												Color.FromArgb(0, 0, 128), 
												225f
											)
										)
										{
											g.FillRectangle(brush, left + 1, y + 1, cx - 2, cy - 2);
										}
									}
									else
									{
										g.DrawLine(m_PenAutoFilterBorder, left + 1, y,             left + cx - 2, y);
										g.DrawLine(m_PenAutoFilterBorder, left + 1, y + cy - 1,    left + cx - 2, y + cy - 1);
										g.DrawLine(m_PenAutoFilterBorder, left,     y + 1,         left,          y + cy - 2);
										g.DrawLine(m_PenAutoFilterBorder, left + cx - 1,  y + 1,   left + cx - 1, y + cy - 2);

										using
										(
											brush = new LinearGradientBrush
											(
												new Rectangle(left, y, cx - 1, cy - 1), 
												Color.FromArgb(254, 149, 82), 
												Color.FromArgb(255, 207, 139), 
												225f
											)
										)
										{
											g.FillRectangle(brush, left + 1, y + 1, cx - 2, cy - 2);
										}
									}
									g.FillPolygon(m_BrshAutoFilterBack, aptTri);
								}
								else // no filters
								{
									// Unfiltered buttons get the same border; only the fill and
									// the arrow brush differ from the filtered case.
									g.DrawLine(m_PenAutoFilterBorder, left + 1, y,             left + cx - 2, y);
									g.DrawLine(m_PenAutoFilterBorder, left + 1, y + cy - 1,    left + cx - 2, y + cy - 1);
									g.DrawLine(m_PenAutoFilterBorder, left,     y + 1,         left,          y + cy - 2);
									g.DrawLine(m_PenAutoFilterBorder, left + cx - 1,  y + 1,   left + cx - 1, y + cy - 2);

									if (c != m_Sheet.m_HighlightedAutoFilterColumn)
									{
										using
										(
											brush = new LinearGradientBrush
											(
												new Rectangle(left, y, cx - 1, cy - 1), 
												Color.White, 
												Color.FromArgb(176, 200, 240), 
												45f
											)
										)
										{
											g.FillRectangle(brush, left + 1, y + 1, cx - 2, cy - 2);
										}
									}
									else
									{
										using
										(
											brush = new LinearGradientBrush
											(
												new Rectangle(left, y, cx - 1, cy - 1), 
												Color.FromArgb(254, 149, 82), 
												Color.FromArgb(255, 207, 139), 
												225f
											)
										)
										{
											g.FillRectangle(brush, left + 1, y + 1, cx - 2, cy - 2);
										}
									}
									g.FillPolygon(m_BrshAutoFilter, aptTri);
								}
							}
						}


						// ------------------ SORT ICON ------------------

						if
						(
							cxCaption > c.Left + 3 &&
							m_Sheet.m_SortSequence.TopColumn == c && 
							m_Sheet.m_SortIcon
						)
						{
							// Drawn only for the top sort column, when the icon fits left of any
							// filter button and the sort icon option is on; the caption then ends
							// where the icon starts. ySortIcon centers the 7-pixel-tall icon, so a
							// header height of 20 gives (20-7)/2 = 6.
							cxRight = cxCaption;

							xSortIcon = cxCaption;
							ySortIcon = (m_Sheet.HeaderHeight - 7) / 2;

							// Ascending puts the apex at the top. The right slope and the base use
							// the top-left pen plus an inner line along the right slope, and the
							// left slope is drawn twice with the bottom-right pen.
							if (m_Sheet.m_SortSequence.TopCriteria.Direction == SortDirection.Ascending)
							{
								aptSortIconTop = new Point[3]
								{
									new Point(4 + xSortIcon, ySortIcon),
									new Point(7 + xSortIcon, 6 + ySortIcon),
									new Point(    xSortIcon, 6 + ySortIcon)
								};
								aptSortIconBottom = aptSortIconTop;

								g.DrawLines(m_PenHeaderTopLeft, aptSortIconBottom);
								g.DrawLine
								(
									m_PenHeaderTopLeft, 
									new Point(5 + xSortIcon, 1 + ySortIcon), 
									new Point(7 + xSortIcon, 5 + ySortIcon)
								);

								g.DrawLine
								(
									m_PenHeaderBottomRight, 
									new Point(3 + xSortIcon, ySortIcon), 
									new Point(    xSortIcon, 6 + ySortIcon)
								);
								g.DrawLine
								(
									m_PenHeaderBottomRight, 
									new Point(2 + xSortIcon, 1 + ySortIcon), 
									new Point(    xSortIcon, 5 + ySortIcon)
								);
							}
							else // SortDirection.Descending
							{
								// Descending puts the apex at the bottom. The right slope takes
								// two lines with the top-left pen, and the left slope and top edge
								// use the bottom-right pen plus an inner line along the left
								// slope.
								g.DrawLine
								(
									m_PenHeaderTopLeft, 
									new Point(4 + xSortIcon, 6 + ySortIcon), 
									new Point(7 + xSortIcon,     ySortIcon)
								);
								g.DrawLine
								(
									m_PenHeaderTopLeft, 
									new Point(4 + xSortIcon, 5 + ySortIcon), 
									new Point(6 + xSortIcon, 1 + ySortIcon)
								);

								aptSortIconBottom = new Point[3]
								{
									new Point(3 + xSortIcon, 6 + ySortIcon),
									new Point(    xSortIcon,     ySortIcon),
									new Point(7 + xSortIcon,     ySortIcon)
								};
								aptSortIconTop = aptSortIconBottom;

								g.DrawLines(m_PenHeaderBottomRight, aptSortIconTop);
								g.DrawLine
								(
									m_PenHeaderBottomRight, 
									new Point(3 + xSortIcon, 5 + ySortIcon), 
									new Point(1 + xSortIcon, 1 + ySortIcon)
								);
							}
						}

						// ------------------ CAPTION ------------------

						rect = new Rectangle
						(
							c.Left + 3, 
							0,
							Math.Max(cxRight - (c.Left + 3), 0), 
							cyHalfTri
						);
						using
						(
							Region clip3 = new Region(rect)
						)
						{
							// The caption clip ends at cxRight, clamped to zero width once the
							// icons have used up the column.
							clip3.Intersect(clip);
							g.SetClip(clip3, CombineMode.Replace);
						}

						// cxPrefix is the room an image takes before the caption: its width plus a
						// 2-pixel gap, or 0 when there is no image or it has zero width.
						// ImageScaled chooses between stretching the image to ImageSize and
						// drawing it at native size; both start at (Left+3, 3).
						cxPrefix = 0;
						if (c.Image != null)
						{
							if (c.ImageScaled)
							{
								g.DrawImage(
									c.Image, 
									new Rectangle
									(
										new Point(c.Left + 3, 3), 
										c.ImageSize
									)
								);
							}
							else
							{
								g.DrawImageUnscaled
								(
									c.Image, 
									new Rectangle
									(
										new Point(c.Left + 3, 3), 
										c.ImageSize
									)
								);
							}
							cxPrefix = c.ImageSize.Width;
							if (cxPrefix > 0)
							{
								cxPrefix += 2;
							}
							else
							{
								cxPrefix = 0;
							}
						}
						// cx2 is the width left for text after the image.
						cx2 = rect.Width - cxPrefix;

						// While the current candidate is wider than the room left (cx2 minus the
						// ellipsis width once reserved), the loop first moves to the next
						// ShorterCaptions entry. Only when those run out does it trim one
						// character at a time, measuring the ellipsis on the first trim, and it
						// never trims below one character. Example: room 60, no shorter captions,
						// 'Quantity' 70 wide and an ellipsis 10 wide. Trimming continues until a
						// prefix is at most 50 wide, and then the ellipsis is appended.
						iCaption = 0;
						sCaption = c.Caption;
						int captionStatus = -1;
						int captionMinLength = sCaption.Length;
						fnt = m_Sheet.HeaderFont;
						while
						(
							captionMinLength > 1 && 
							g.MeasureString(sCaption.Substring(0, captionMinLength), fnt).Width > cx2 - iCaption
						)
						{
							if (c.ShorterCaptions != null && captionStatus < c.ShorterCaptions.Length - 1)
							{
								sCaption = c.ShorterCaptions[++captionStatus];
								captionMinLength = sCaption.Length;
							}
							else
							{
								captionMinLength--;
								if (iCaption == 0)
								{
									iCaption = (int)Math.Ceiling(g.MeasureString(m_Sheet.HeaderEllipsis, fnt).Width);
								}
							}
						}
						sCaption = sCaption.Substring(0, captionMinLength);
						// The ellipsis is appended only when characters were trimmed; a fitting
						// ShorterCaptions entry is drawn as it is.
						if (iCaption > 0)
						{
							sCaption += m_Sheet.HeaderEllipsis;
						}
						// Text starts after the padding and the image; any overflow on the right
						// is cut off by the caption clip.
						g.DrawString
						(
							sCaption, 
							fnt,
							m_BrshHeaderText, 
							c.Left + cxPrefix + 3, 
							3
						);
					}
				}
				// Drops the header's scroll shift before the body clip is built in client
				// coordinates.
				g.ResetTransform();

				// The body clip is everything below the header that lies inside the original dirty
				// area. It is read back after the scroll shift so later per-cell clips can
				// intersect with it in sheet x coordinates.
				clip4 = new Region
				(
					new Rectangle(0, m_Sheet.HeaderHeight, Width, Height)
				);
				clip4.Intersect(SaveClip);
				g.SetClip(clip4, CombineMode.Replace);
				g.TranslateTransform(-m_Sheet.HorizontalPosition, 0);
				clip4 = g.Clip;

				// ------------------ GRID ------------------

				GridLineCollection gridlines;

				// Without a grid line collection nothing below the header is drawn.
				gridlines = m_Sheet.m_GridLines;
				if (gridlines == null)
				{
					return;
				}
				// Finds the grid line at the top of the dirty area, taking the header's bottom if
				// the area starts higher, converted to sheet y. A negative index means there is no
				// line there and the body loop is skipped.
				i = gridlines.GetGridLineIndex(m_Sheet.Client2SheetY(Math.Max(pea.ClipRectangle.Top, m_Sheet.HeaderHeight)));
				// Lines are visited in index order, and bNotFinished becomes true once the next
				// line starts below the dirty area, which ends the loop.
				bNotFinished = false;
				if (i >= 0)
				{
					while(i < gridlines.Count && !bNotFinished)
					{
						// Each grid line stores its top in sheet coordinates, converted to client
						// y here.
						y = m_Sheet.Sheet2ClientY(gridlines[i].m_Y);
						if (gridlines[i].IsNode)
						{
							// A group node row is clipped to its full height across the grid. It
							// then gets one indentation band per enclosing level, the group
							// background, an optional underline, the label and the expand button.
							node = gridlines[i].m_Node;

							// ------------------------------ GROUP LINE ------------------------------

							ClipGroups = new Region
							(
								new Rectangle(0, y, m_Sheet.GridWidth, gridlines[i].m_TotalHeight)
							);
							ClipGroups.Intersect(clip4);
							g.SetClip(ClipGroups, CombineMode.Replace);

							left = 0;
							// Each level above the node gets a band GroupAreaWidth wide, whose
							// last pixel column is painted in the data background as a separator.
							// Example: a node at level 2 with GroupAreaWidth 16 gets bands at 0
							// and 16, and its own row starts at left 32.
							for(iGroupLevel = 0; iGroupLevel < node.Level; iGroupLevel++)
							{
								g.FillRectangle
								(
									m_BrshGroupBack,
									left, 
									y,
									m_Sheet.GroupAreaWidth - 1,
									m_Sheet.GroupAreaHeight
								);
								g.FillRectangle
								(
									m_BrshDataBack,
									left + m_Sheet.GroupAreaWidth - 1, 
									y,
									1,
									m_Sheet.GroupAreaHeight
								);
								left += m_Sheet.GroupAreaWidth;
							}
							// With GroupUseDataBackground the row takes the data background.
							// Otherwise it gets a one-pixel data-colored top line with the group
							// background below it.
							if (m_Sheet.GroupUseDataBackground)
							{
								g.FillRectangle
								(
									m_BrshDataBack,
									left, 
									y,
									m_Sheet.GridWidth - left,
									m_Sheet.GroupAreaHeight
								);
							}
							else
							{
								g.FillRectangle
								(
									m_BrshDataBack,
									left, 
									y,
									m_Sheet.GridWidth - left,
									1
								);
								g.FillRectangle
								(
									m_BrshGroupBack,
									left, 
									y + 1,
									m_Sheet.GridWidth - left,
									m_Sheet.GroupAreaHeight - 1
								);
							}
							// The underline is a bar GroupUnderlineStrength pixels tall at the
							// bottom of the group area; zero draws nothing.
							if (m_Sheet.GroupUnderlineStrength > 0)
							{
								g.FillRectangle
								(
									m_BrshGroupUnderline, 
									left, 
									y + m_Sheet.GroupAreaHeight - m_Sheet.GroupUnderlineStrength, 
									m_Sheet.GridWidth - left,
									m_Sheet.GroupUnderlineStrength
								);
							}
							// The label comes from the node's group method applied to its value,
							// prefixed with 'Caption: ' when the grouping column asks for it. The
							// group sequence is indexed by the node's level.
							strGroup = node.GroupMethod.GetGroupName(node.Value);
							if (m_Sheet.m_GroupSequence[node.Level].Column.CaptionOnGroupNode)
							{
								strGroup = m_Sheet.m_GroupSequence[node.Level].Column.Caption + ": " + strGroup;
							}
							// A negative GroupTextPosition.Y counts up from the bottom of the
							// group area: Y -15 in a 20-pixel area places the text 5 pixels below
							// the row top.
							yText = y + m_Sheet.GroupTextPosition.Y;
							if (m_Sheet.GroupTextPosition.Y < 0)
							{
								yText += m_Sheet.GroupAreaHeight;
							}
							g.DrawString
							(
								strGroup, 
								m_Sheet.GroupFont,
								m_BrshGroupText,
								left + m_Sheet.GroupTextPosition.X,
								yText
							);

							// cyButtonLine is a third of the button width, so a 9-pixel button
							// draws its minus sign from Left+3 to Right-3. cyHalfTri now holds the
							// sign's y, Top plus half the width.
							rectButton = m_Sheet.GetGroupButtonRect(node, y);
							cyButtonLine = rectButton.Width / 3;
							cyHalfTri = rectButton.Top + rectButton.Width / 2;
							// Eight points trace the button outline with its corner pixels cut
							// off. The gradient fills that polygon, and the four edges are then
							// drawn separately with the top-left and bottom-right pens.
							aptButtonFrame = new Point[]
							{
								new Point(rectButton.Left + 1,  rectButton.Top),
								new Point(rectButton.Right - 1, rectButton.Top),
								new Point(rectButton.Right,     rectButton.Top + 1),
								new Point(rectButton.Right,     rectButton.Bottom - 1),
								new Point(rectButton.Right - 1, rectButton.Bottom),
								new Point(rectButton.Left + 1,  rectButton.Bottom),
								new Point(rectButton.Left,      rectButton.Bottom - 1),
								new Point(rectButton.Left,      rectButton.Top + 1)
							};
							using
							(
								brush3d = new LinearGradientBrush
								(
									rectButton, 
									m_Sheet.ColorGroupButtonFillTopLeft, 
									m_Sheet.ColorGroupButtonFillBottomRight, 
									45f
								)
							)
							{
								g.FillPolygon(brush3d, aptButtonFrame);
							}
							g.DrawLine
							(
								m_PenGroupButtonTopLeft, 
								rectButton.Left + 1,     rectButton.Top, 
								rectButton.Right - 1,    rectButton.Top
							);
							g.DrawLine
							(
								m_PenGroupButtonTopLeft, 
								rectButton.Left,     rectButton.Top + 1, 
								rectButton.Left,     rectButton.Bottom - 1
							);
							g.DrawLine
							(
								m_PenGroupButtonBottomRight, 
								rectButton.Left + 1,     rectButton.Bottom, 
								rectButton.Right - 1,    rectButton.Bottom
							);
							g.DrawLine
							(
								m_PenGroupButtonBottomRight, 
								rectButton.Right,        rectButton.Top + 1, 
								rectButton.Right,        rectButton.Bottom - 1
							);
							g.DrawLine
							(
								m_PenGroupButtonBottomRight, 
								rectButton.Left + cyButtonLine,  cyHalfTri, 
								rectButton.Right - cyButtonLine, cyHalfTri
							);
							// Closed nodes add a vertical stroke through the center, turning the
							// minus into a plus; its ends are inset a third of the width from top
							// and bottom. x and cy are reused as scratch here.
							if (!node.Open)
							{
								x = rectButton.Left + rectButton.Width / 2;
								cy = rectButton.Width / 3;
								g.DrawLine
								(
									m_PenGroupButtonBottomRight, 
									x,  rectButton.Top + cy, 
									x,  rectButton.Bottom - cy
								);
							}
						}

						else // record
						{
							// A record row chooses its settings by selection and lets handlers
							// adjust them. It then paints the group bands to its left, its data
							// cells, its details lines and, for the current record, a dotted
							// frame.
							record = gridlines[i].m_Record;

							y = m_Sheet.Sheet2ClientY(gridlines[i].m_Y);
							cyDataHeight = gridlines[i].m_DataHeight;

							cell = new OutputSettings();
							// Selection picks the shared selected or plain settings instance.
							// OnAdjustOutputSettings may replace it through aosargs.Settings,
							// which is why the result is read back. Nothing resets the shared
							// instances between rows, so a handler that changes one instead of
							// replacing it affects later rows too.
							f = m_Sheet.m_Selection.IsSelected(record);
							if (f)
							{
								cell = m_OutputSettingsSelected;
							}
							else
							{
								cell = m_OutputSettings;
							}
							aosargs = new AdjustOutputSettingsEventArgs
							(
								record,
								cell,
								i,
								f
							);
							m_Sheet.OnAdjustOutputSettings(aosargs);
							cell = aosargs.Settings;

							// ------------------------------ GROUP BACKGROUND ------------------------------

							if (cFirstColumn == 0 && m_Sheet.m_GroupSequence.Count > 0)
							{
								// Group bands are painted only when the dirty area includes the
								// first visible column. With GroupFirstLevelIndented false the
								// first level gets no band, so two group levels give one band at
								// left 0. Each band spans the record's total height, details lines
								// included.
								left = 0;
								int firstI;
								if (m_Sheet.GroupFirstLevelIndented)
								{
									firstI = 0;
								}
								else
								{
									firstI = 1;
								}
								// The clip is reset to the whole body because the previous row
								// left a narrower one.
								g.SetClip(clip4, CombineMode.Replace);
								for(iGroupLevel = firstI; iGroupLevel < m_Sheet.m_GroupSequence.Count; iGroupLevel++)
								{
									g.FillRectangle(m_BrshGroupBack, left, y, m_Sheet.GroupAreaWidth - 1, gridlines[i].m_TotalHeight);
									g.FillRectangle(m_BrshDataBack, left + m_Sheet.GroupAreaWidth - 1, y, 1, gridlines[i].m_TotalHeight);
									left += m_Sheet.GroupAreaWidth;
								}
							}

							// ------------------------------ NORMAL CELLS ------------------------------

							for(iColumn = cFirstColumn; iColumn <= cLastColumn; iColumn++)
							{
								// Each cell is clipped to its own rectangle within the body clip,
								// so an output method's drawing is cut off at the cell's edges.
								c = m_Sheet.m_ColsVisible[iColumn];

								rect = new Rectangle
								(
									c.Left,
									y,
									c.Width, 
									cyDataHeight
								);
								using
								(
									Region clip6 = new Region(rect)
								)
								{
									clip6.Intersect(clip4);
									g.SetClip(clip6, CombineMode.Replace);
								}
								g.FillRectangle(cell.BackgroundBrush, c.Left, y, c.Width, cyDataHeight);
								// Bit 1 of the grid style draws a horizontal line on the cell's
								// top edge, but only when the line above is also a record; no such
								// line appears under a group row or on the first grid line. Bit 2
								// draws a vertical line on the right edge of every column except
								// the last visible one.
								if (((int)m_Sheet.m_GridStyle & 1) > 0 && i > 0 && gridlines[i - 1].IsRecord)
								{
									g.DrawLine(m_PenHorizGrid, c.Left, y, c.Right - 1, y);
								}
								if (((int)m_Sheet.m_GridStyle & 2) > 0 && iColumn < m_Sheet.m_ColsVisible.Count - 1)
								{
									g.DrawLine(m_PenVertGrid, c.Right - 1, y, c.Right - 1, y + m_Sheet.Sheet2ClientY(record.Bottom));
								}
								// Per-cell fields are set on the shared settings before each
								// Output call, since the same object serves every column.
								cell.Alignment = c.Alignment;
								cell.VerticalAlignment = c.VerticalAlignment;
								cell.Graphics = g;
								cell.Bounds = new Rectangle
								(
									c.Left,
									y,
									c.Width, 
									cyDataHeight
								);
								// The column's output method draws the value the sheet returns for
								// this column and the record's reference.
								c.OutputMethod.Output
								(
									cell,
									m_Sheet.GetData
									(
										c, 
										record.Reference
									)
								);
							}

							// ------------------------------ DETAILS LINES ------------------------------

							if (f)
							{
								cell = m_OutputSettingsDetailsSelected;
							}
							else
							{
								cell = m_OutputSettingsDetails;
							}
							// Details lines get their own settings pair and their own adjust
							// event, called with the same grid line index and selection flag.
							aosargs = new AdjustOutputSettingsEventArgs
							(
								record,
								cell,
								i,
								f
							);
							m_Sheet.OnAdjustOutputSettings(aosargs);
							cell = aosargs.Settings;

							// Details lines start right under the data row, at the line's top plus
							// its data height, and stack downward, each advancing y by its own
							// height.
							y = m_Sheet.Sheet2ClientY(gridlines[i].m_Y + gridlines[i].m_DataHeight);
							foreach(SheetColumn c2 in m_Sheet.m_ColsDetails)
							{
								data = m_Sheet.GetData(c2, record.Reference);
								cell.Alignment = c2.Alignment;
								cell.VerticalAlignment = c2.VerticalAlignment;
								cell.Graphics = g;
								cell.Bounds = new Rectangle
									(
										c2.Left,
										y,
										c2.Width, 
										cyDataHeight
									);
								// Output methods whose height depends on the value measure it
								// using the bounds set just above; the others use the column's
								// current height. A negative result is a multiple of
								// DefaultDetailsHeight, so -2 with a default of 18 gives 36.
								if ((c2.OutputMethod.GetHeightDependency() & HeightDependency.OnValue) != 0)
								{
									cyDataHeight = c2.GetGridVariableHeight(cell, m_Sheet.LineHeight, false, data);
								}
								else
								{
									cyDataHeight = c2.CurrentHeight;
								}
								if (cyDataHeight < 0)
								{
									cyDataHeight = -1 * cyDataHeight * m_Sheet.DefaultDetailsHeight;
								}
								// Bounds are set again once the final height is known.
								cell.Bounds = new Rectangle
								(
									c2.Left,
									y,
									c2.Width, 
									cyDataHeight
								);
								// The background is painted under a full-width strip clip, from
								// the group prefix to the grid's right end. The clip is then
								// narrowed to the details column for its output.
								rect = new Rectangle
								(
									0, 
									y,
									m_Sheet.VisibleWidth, 
									cyDataHeight
								);

								using
								(
									Region clip5 = new Region(rect)
								)
								{
									clip5.Intersect(clip4);
									g.SetClip(clip5, CombineMode.Replace);
								}
								g.FillRectangle
								(
									cell.BackgroundBrush, 
									m_Sheet.GroupPrefixWidth, 
									y, 
									m_Sheet.GridWidth - m_Sheet.GroupPrefixWidth, 
									cyDataHeight
								);
								using
								(
									Region clip6 = new Region
									(
										new Rectangle(c2.Left, y, c2.Width, cyDataHeight)
									)
								)
								{
									clip6.Intersect(clip4);
									g.SetClip(clip6, CombineMode.Replace);
								}
								c2.OutputMethod.Output(cell, data);
								y += cyDataHeight;
							}

							// ------------------------------ DETAILS MARKUP BACKGROUND ------------------------------

							if (m_Sheet.m_Selection.Current == record)
							{
								// The current record is framed with a dotted rectangle around its
								// total height, data plus details, starting after the group
								// prefix. Width and height are one less so the right and bottom
								// edges fall inside the row.
								j = m_Sheet.Sheet2ClientY(gridlines[i].m_Y);
								ClipBack = new Region
									(
									new Rectangle(0, j, m_Sheet.GridWidth, gridlines[i].m_TotalHeight)
									);
								ClipBack.Intersect(clip4);
								g.SetClip(ClipBack, CombineMode.Replace);
								using
								(
									Pen pen = new Pen
									(
										m_Sheet.ColorMarkupBorder,
										1.0f
									)
								)
								{
									pen.DashStyle = DashStyle.Dot;
									g.DrawRectangle
									(
										pen,
										m_Sheet.GroupPrefixWidth,
										j, 
										m_Sheet.GridWidth - 1 - m_Sheet.GroupPrefixWidth,
										gridlines[i].m_TotalHeight - 1
									);
								}
							}
						}

						// After advancing, the loop ends once the next line's top, in sheet y,
						// lies below the bottom of the dirty area; past the last line the while
						// condition ends it.
						i++;
						if (i < gridlines.Count)
						{
							bNotFinished = gridlines[i].m_Y > m_Sheet.Client2SheetY(pea.ClipRectangle.Bottom);
						}
					}
				}
			}
		}
	}
}
