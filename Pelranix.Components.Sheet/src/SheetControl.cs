/*
 * A Windows Forms control that shows connector data either as a grid or as cards. m_RecordsSource
 * holds every record the connector supplies. RefreshRecords filters, groups and sorts them into
 * m_RecordsVisible, and LayoutView then places the columns, builds grid lines or card infos, and
 * sets the scroll bars. Any Changed event of the sort, filter or group sequence reruns that whole
 * pipeline, and connector events add, remove or reload records before it runs. Both child views
 * only draw; their mouse events, and key presses, are handled here. m_InLayout suppresses nested
 * layouts so that a batch of changes ends in one LayoutView call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Tabellen- und Karteikartenansicht für die Daten eines ISheetConnector. Das Sheet hält Spalten,
	/// Datensätze, Filter-, Sortier- und Gruppierfolge und die Auswahl; GridControl und CardsControl
	/// zeichnen nur, Maus und Tastatur werden hier verarbeitet.
	/// </summary>
	public class SheetControl : Control
	{
		#region Felder
		/// <summary>
		/// m_Columns holds every column from the connector. m_ColsVisible holds the grid columns in
		/// display order, and m_ColsDetails holds columns drawn as a full-width row under each
		/// record; BuildColumns and ShowColumn use ShowAsDetails to pick one of these two lists.
		/// </summary>
		internal ColumnCollection m_Columns = new ColumnCollection();
		internal ColumnCollection m_ColsVisible = new ColumnCollection();
		internal ColumnCollection m_ColsDetails = new ColumnCollection();
		internal ColumnCollection m_ColsDetailsFixed = new ColumnCollection();
		/// <summary>
		/// Rebuilt by LayoutColumns on every layout: the grid and detail columns are split by
		/// whether their height depends on the cell value or is fixed.
		/// </summary>
		internal ColumnCollection m_ColsDetailsDependsOnValue = new ColumnCollection();
		internal ColumnCollection m_ColsDependsOnValue = new ColumnCollection();
		internal GridLineCollection m_GridLines;
		internal CardInfoCollection m_CardInfos;
		/// <summary>
		/// m_RecordsSource is in connector load order; m_RecordsVisible is only the records that
		/// pass the filters, in display order, and is replaced on every RefreshRecords.
		/// </summary>
		internal RecordCollection m_RecordsSource = new RecordCollection();
		internal RecordCollection m_RecordsVisible = new RecordCollection();
		internal Selection m_Selection;
		internal SortSequence m_SortSequence;
		internal FilterSequence m_FilterSequence;
		internal GroupSequence m_GroupSequence = new GroupSequence();
		internal GridStyle m_GridStyle = GridStyle.Both;
		internal bool m_AutoFilter;
		internal bool m_SortIcon = true;
		internal SheetColumn m_HighlightedColumn, m_HighlightedAutoFilterColumn;
		/// <summary>
		/// Card metrics in pixels; one card column is m_CardsColumnWidth plus a horizontal margin
		/// on each side, for example 220 + 2 * 6 = 232.
		/// </summary>
		internal int m_CardsColumnWidth = 220, m_CardsHeaderMarginLeft = 3, m_CardsHeaderMarginRight = 3, m_CardsHeaderMarginTop = 2, m_CardsHeaderMarginBottom = 2;
		internal int m_CardsMarginHorizontal = 6, m_CardsMarginVertical = 6, m_CardsBorderMarginHorizontal = 2, m_CardsBorderMarginVertical = 2, m_CardsHeaderDistance = 2;
		/// <summary>
		/// Measured by LayoutLines only while it is zero or less, so it stays fixed once it has
		/// been computed.
		/// </summary>
		protected internal int m_CardsCalculatedCaptionWidth;
		internal string m_CardsCaptionSuffix = ":";
		protected VScrollBar m_sbVertical;
		protected HScrollBar m_sbHorizontal;

		private GridControl m_Grid;
		private CardsControl m_Cards;
		private ISheetConnector m_Connector;
		private IReadForwardConnector m_ReadForward;
		private IReadConnector m_Read;
		private IWriteConnector m_Write;
		private IEventConnector m_Event;
		private SheetAppearance m_Appearance = SheetAppearance.Grid;
		private SheetColumn m_CardsHeaderColumn, m_FillUpColumn, m_ResizeColumn, m_PressedColumn;
		/// <summary>
		/// A fill-up index of -1 means no column fills up. m_PrecalcHeight is the tallest fixed row
		/// height found by LayoutColumns.
		/// </summary>
		private int m_FillUpColumnIndex = -1, m_ResizeOffset, m_PrecalcHeight;
		/// <summary>
		/// m_InLayout blocks nested layouts. m_VScroll and m_HScroll record whether each scroll bar
		/// is shown, and the scroll positions read 0 without them.
		/// </summary>
		private bool m_InLayout, m_VScroll, m_HScroll;
		/// <summary>
		/// m_Anchor is the fixed end of a Shift range selection; it is cleared when its record is
		/// removed or the data is reloaded.
		/// </summary>
		private SheetRecord m_Anchor, m_EditRecord;
		private SheetColumn m_EditColumn;
		private Control m_EditControl;
		private ISheetContextMenu m_ContextMenu;
		/// <summary>
		/// Keys of collapsed group nodes. A key is built from the group names along the node's
		/// path, so the collapsed state survives LayoutLines, which creates new GroupNode objects
		/// each time.
		/// </summary>
		private HashSet<string> m_ClosedNodes = new HashSet<string>();
		/// <summary>
		/// Maps the current GroupNode objects to their keys; it is cleared and refilled by every
		/// LayoutLines.
		/// </summary>
		private Dictionary<GroupNode, string> m_NodeKeys = new Dictionary<GroupNode, string>();
		/// <summary>
		/// Shared by all sheets, and used only to measure text and compute heights, never to draw
		/// on screen.
		/// </summary>
		private static readonly Graphics MeasureGraphics = Graphics.FromImage(new Bitmap(1, 1));

		private Color m_HeaderColorBackground = SystemColors.Control, m_HeaderColorTopLeft = SystemColors.ControlLightLight, m_HeaderColorBottomRight = SystemColors.ControlDark, m_HeaderColorText = SystemColors.ControlText;
		private Color m_DataColorBackground = SystemColors.Window, m_DataColorText = SystemColors.WindowText, m_DataColorSelectedBackground = SystemColors.Highlight, m_DataColorSelectedText = SystemColors.HighlightText;
		private Color m_DataColorHorizontalGrid = Color.FromArgb(225, 225, 225), m_DataColorVerticalGrid = Color.FromArgb(225, 225, 225);
		private Color m_DetailsColorBackground = SystemColors.Window, m_DetailsColorText = SystemColors.GrayText, m_DetailsColorSelectedBackground = SystemColors.Highlight, m_DetailsColorSelectedText = SystemColors.HighlightText;
		private Color m_ColorAutoFilter = Color.Black, m_ColorAutoFilterActive = Color.Blue, m_ColorAutoFilterBackground = Color.White, m_ColorAutoFilterBorder = SystemColors.ControlDark;
		private Color m_ColorGroupBackground = SystemColors.Control, m_ColorGroupText = SystemColors.ControlText, m_ColorGroupUnderline = SystemColors.ControlDark, m_ColorMarkupBorder = Color.Black;
		private Color m_ColorGroupButtonTopLeft = Color.White, m_ColorGroupButtonBottomRight = SystemColors.ControlDarkDark, m_ColorGroupButtonFillTopLeft = Color.White, m_ColorGroupButtonFillBottomRight = SystemColors.Control;
		private Font m_HeaderFont = Control.DefaultFont, m_DataFont = Control.DefaultFont, m_DetailsFont = Control.DefaultFont, m_GroupFont = new Font(Control.DefaultFont, FontStyle.Bold);
		#endregion

		#region Ereignisse
		/// <summary>
		/// Wird bei Doppelklick oder Enter auf einem Datensatz ausgelöst.
		/// </summary>
		public event SheetRecordEventHandler DataCall;

		/// <summary>
		/// Erlaubt das Anpassen der Ausgabe einzelner Zeilen.
		/// </summary>
		public event AdjustOutputSettingsEventHandler AdjustOutputSettings;
		#endregion

		/// <summary>
		/// The selection and the sequences get this sheet before the views exist, so the Selection
		/// handler tests m_Grid, and StyleChanged and LayoutView return early until m_Grid is set.
		/// </summary>
		public SheetControl()
		{
			m_Selection = new Selection(this);
			m_SortSequence = new SortSequence(this);
			m_FilterSequence = new FilterSequence(this);
			m_Selection.Changed += delegate { if (m_Grid != null) ActiveView.Invalidate(); };
			// Any change to sorting, filtering or grouping reruns filtering, sorting and layout
			// for all records.
			m_SortSequence.Changed += delegate { RefreshRecords(); };
			m_FilterSequence.Changed += delegate { RefreshRecords(); };
			m_GroupSequence.Changed += delegate { RefreshRecords(); };
			m_sbVertical = new VScrollBar();
			m_sbHorizontal = new HScrollBar();
			m_sbVertical.Visible = m_sbHorizontal.Visible = false;
			m_sbVertical.ValueChanged += delegate { ActiveView.Invalidate(); };
			m_sbHorizontal.ValueChanged += delegate { ActiveView.Invalidate(); };
			Controls.Add(m_sbVertical);
			Controls.Add(m_sbHorizontal);
			m_Grid = new GridControl(this);
			m_Cards = new CardsControl(this);
			m_Cards.Visible = false;
			// Both views share the same handlers, which use IsCards to know which view is active.
			// Their Click and DoubleClick events are raised again as the sheet's own.
			foreach (Control view in new Control[] { m_Grid, m_Cards })
			{
				view.MouseDown += View_MouseDown;
				view.MouseMove += View_MouseMove;
				view.MouseUp += View_MouseUp;
				view.MouseLeave += View_MouseLeave;
				view.MouseWheel += View_MouseWheel;
				view.Click += delegate(object s, EventArgs e) { OnClick(e); };
				view.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
			}
		}

		#region Öffentliche Eigenschaften
		/// <summary>
		/// Each call wraps the current list in a new collection object.
		/// </summary>
		public ColumnsPropertyCollection Columns { get { return new ColumnsPropertyCollection(m_Columns.GetList()); } }
		public RecordsPropertyCollection Records { get { return new RecordsPropertyCollection(m_RecordsSource.GetList()); } }
		/// <summary>
		/// Die gefilterten Datensätze in Anzeigereihenfolge (Gruppierung, dann Sortierung).
		/// </summary>
		public RecordsPropertyCollection VisibleRecords { get { return new RecordsPropertyCollection(m_RecordsVisible.GetList()); } }
		public Selection Selection { get { return m_Selection; } }
		public SortSequence SortSequence { get { return m_SortSequence; } }
		public FilterSequence FilterSequence { get { return m_FilterSequence; } }
		public GroupSequence GroupSequence { get { return m_GroupSequence; } }

		public bool MultiSelect
		{
			// Any maximum above one counts as multi-select; setting true allows int.MaxValue
			// selections, and setting false allows one.
			get { return m_Selection.MaximumSelections > 1; }
			set { m_Selection.MaximumSelections = value ? int.MaxValue : 1; }
		}

		public SheetAppearance Appearance
		{
			get { return m_Appearance; }
			// NotSpecified falls back to Grid, so the stored appearance is always Grid or an
			// explicit value.
			set { m_Appearance = value == SheetAppearance.NotSpecified ? SheetAppearance.Grid : value; LayoutView(); }
		}

		public bool AutoFilter
		{
			get { return m_AutoFilter; }
			set { m_AutoFilter = value; Invalidate(true); }
		}

		/// <summary>
		/// Die Spalte, die die restliche Breite der Ansicht erhält.
		/// </summary>
		public SheetColumn FillUpColumn
		{
			// An explicitly set column wins. Otherwise the index selects among the visible
			// columns, and an index out of range gives null: index 2 gives the third of three
			// visible columns, but null when only two are visible.
			get { return m_FillUpColumn != null ? m_FillUpColumn : (m_FillUpColumnIndex >= 0 && m_FillUpColumnIndex < m_ColsVisible.Count ? m_ColsVisible[m_FillUpColumnIndex] : null); }
			set { m_FillUpColumn = value; LayoutView(); }
		}

		public int FillUpColumnIndex
		{
			get { return m_FillUpColumnIndex; }
			// Clears the explicit column; otherwise it would keep taking precedence over the
			// index.
			set { m_FillUpColumnIndex = value; m_FillUpColumn = null; LayoutView(); }
		}

		public int CardsColumnWidth { get { return m_CardsColumnWidth; } set { m_CardsColumnWidth = value; LayoutView(); } }

		public SheetColumn CardsHeaderColumn
		{
			// Without an explicit column, the first visible column heads each card; with no
			// visible columns the result is null, and no cards are built.
			get { return m_CardsHeaderColumn != null ? m_CardsHeaderColumn : (m_ColsVisible.Count > 0 ? m_ColsVisible[0] : null); }
			set { m_CardsHeaderColumn = value; LayoutView(); }
		}
		#endregion

		#region Farben, Schriften und Maße
		public Color HeaderColorBackground { get { return m_HeaderColorBackground; } set { m_HeaderColorBackground = value; StyleChanged(); } }
		public Color HeaderColorTopLeft { get { return m_HeaderColorTopLeft; } set { m_HeaderColorTopLeft = value; StyleChanged(); } }
		public Color HeaderColorBottomRight { get { return m_HeaderColorBottomRight; } set { m_HeaderColorBottomRight = value; StyleChanged(); } }
		public Color HeaderColorText { get { return m_HeaderColorText; } set { m_HeaderColorText = value; StyleChanged(); } }
		public Color DataColorBackground { get { return m_DataColorBackground; } set { m_DataColorBackground = value; StyleChanged(); } }
		public Color DataColorText { get { return m_DataColorText; } set { m_DataColorText = value; StyleChanged(); } }
		public Color DataColorSelectedBackground { get { return m_DataColorSelectedBackground; } set { m_DataColorSelectedBackground = value; StyleChanged(); } }
		public Color DataColorSelectedText { get { return m_DataColorSelectedText; } set { m_DataColorSelectedText = value; StyleChanged(); } }
		public Color DataColorHorizontalGrid { get { return m_DataColorHorizontalGrid; } set { m_DataColorHorizontalGrid = value; StyleChanged(); } }
		public Color DataColorVerticalGrid { get { return m_DataColorVerticalGrid; } set { m_DataColorVerticalGrid = value; StyleChanged(); } }
		public Color DetailsColorBackground { get { return m_DetailsColorBackground; } set { m_DetailsColorBackground = value; StyleChanged(); } }
		public Color DetailsColorText { get { return m_DetailsColorText; } set { m_DetailsColorText = value; StyleChanged(); } }
		public Color DetailsColorSelectedBackground { get { return m_DetailsColorSelectedBackground; } set { m_DetailsColorSelectedBackground = value; StyleChanged(); } }
		public Color DetailsColorSelectedText { get { return m_DetailsColorSelectedText; } set { m_DetailsColorSelectedText = value; StyleChanged(); } }
		public Color ColorAutoFilter { get { return m_ColorAutoFilter; } set { m_ColorAutoFilter = value; StyleChanged(); } }
		public Color ColorAutoFilterActive { get { return m_ColorAutoFilterActive; } set { m_ColorAutoFilterActive = value; StyleChanged(); } }
		public Color ColorAutoFilterBackground { get { return m_ColorAutoFilterBackground; } set { m_ColorAutoFilterBackground = value; StyleChanged(); } }
		public Color ColorAutoFilterBorder { get { return m_ColorAutoFilterBorder; } set { m_ColorAutoFilterBorder = value; StyleChanged(); } }
		public Color ColorGroupBackground { get { return m_ColorGroupBackground; } set { m_ColorGroupBackground = value; StyleChanged(); } }
		public Color ColorGroupText { get { return m_ColorGroupText; } set { m_ColorGroupText = value; StyleChanged(); } }
		public Color ColorGroupUnderline { get { return m_ColorGroupUnderline; } set { m_ColorGroupUnderline = value; StyleChanged(); } }
		public Color ColorGroupButtonTopLeft { get { return m_ColorGroupButtonTopLeft; } set { m_ColorGroupButtonTopLeft = value; StyleChanged(); } }
		public Color ColorGroupButtonBottomRight { get { return m_ColorGroupButtonBottomRight; } set { m_ColorGroupButtonBottomRight = value; StyleChanged(); } }
		public Color ColorGroupButtonFillTopLeft { get { return m_ColorGroupButtonFillTopLeft; } set { m_ColorGroupButtonFillTopLeft = value; StyleChanged(); } }
		public Color ColorGroupButtonFillBottomRight { get { return m_ColorGroupButtonFillBottomRight; } set { m_ColorGroupButtonFillBottomRight = value; StyleChanged(); } }
		public Color ColorMarkupBorder { get { return m_ColorMarkupBorder; } set { m_ColorMarkupBorder = value; StyleChanged(); } }
		public Font HeaderFont { get { return m_HeaderFont; } set { m_HeaderFont = value; StyleChanged(); } }
		public Font DataFont { get { return m_DataFont; } set { m_DataFont = value; StyleChanged(); } }
		public Font DetailsFont { get { return m_DetailsFont; } set { m_DetailsFont = value; StyleChanged(); } }
		public Font GroupFont { get { return m_GroupFont; } set { m_GroupFont = value; StyleChanged(); } }
		public string HeaderEllipsis { get; set; } = "...";
		public bool GroupFirstLevelIndented { get; set; }
		public bool GroupUseDataBackground { get; set; }
		public int GroupUnderlineStrength { get; set; } = 1;
		public int DefaultColumnWidth { get; set; } = 100;
		public int MinimumColumnWidth { get; set; } = 12;

		/// <summary>
		/// These heights follow the current fonts: a font 13 pixels high gives a header of 23 and a
		/// line of 17, so changing a font changes the whole layout.
		/// </summary>
		public int HeaderHeight { get { return HeaderFont.Height + 10; } }
		public int LineHeight { get { return DataFont.Height + 4; } }
		public int DefaultRecordHeight { get { return LineHeight; } }
		public int DefaultDetailsHeight { get { return DetailsFont.Height + 4; } }
		public int GroupAreaWidth { get { return 18; } }
		public int GroupAreaHeight { get { return GroupFont.Height + 10; } }
		public Point GroupTextPosition { get { return new Point(GroupAreaWidth, (GroupAreaHeight - GroupFont.Height) / 2); } }
		/// <summary>
		/// One 18-pixel area per grouping level, minus the first level unless
		/// GroupFirstLevelIndented is set. Two levels give (2 - 1) * 18 = 18, or 36 when indented;
		/// no grouping gives Max(0, -1) * 18 = 0.
		/// </summary>
		public int GroupPrefixWidth { get { return Math.Max(0, m_GroupSequence.Count - (GroupFirstLevelIndented ? 0 : 1)) * GroupAreaWidth; } }
		/// <summary>
		/// The right edge of the last visible column, which already includes the group prefix
		/// because LayoutColumns starts placing columns after it.
		/// </summary>
		public int GridWidth { get { return m_ColsVisible.Count > 0 ? m_ColsVisible[m_ColsVisible.Count - 1].Right : GroupPrefixWidth; } }
		public int VisibleWidth { get { return ActiveView.ClientSize.Width; } }
		public int HorizontalPosition { get { return m_HScroll ? m_sbHorizontal.Value : 0; } }
		private int VerticalPosition { get { return m_VScroll ? m_sbVertical.Value : 0; } }
		private bool IsCards { get { return m_Appearance == SheetAppearance.Cards; } }
		private Control ActiveView { get { return IsCards ? (Control)m_Cards : m_Grid; } }
		private int CardsWidth { get { return m_CardInfos == null ? 0 : m_CardInfos.CardColumnCount * (m_CardsColumnWidth + 2 * m_CardsMarginHorizontal); } }

		/// <summary>
		/// Sheet coordinates are content coordinates in which y = 0 is the first line below the
		/// fixed header. With a header of 23 and a vertical scroll of 100, client y 50 is sheet y
		/// 127.
		/// </summary>
		public int Client2SheetX(int x) { return x + HorizontalPosition; }
		public int Sheet2ClientX(int x) { return x - HorizontalPosition; }
		public int Client2SheetY(int y) { return y - HeaderHeight + VerticalPosition; }
		public int Sheet2ClientY(int y) { return y + HeaderHeight - VerticalPosition; }

		/// <summary>
		/// Stellt die Gruppenzeilen auf das flache, helle Aussehen um.
		/// </summary>
		public void EnableModernGroupStyle()
		{
			GroupUseDataBackground = true;
			GroupUnderlineStrength = 2;
			m_ColorGroupText = Color.FromArgb(21, 66, 139);
			m_ColorGroupUnderline = Color.FromArgb(165, 194, 232);
			m_ColorGroupBackground = Color.FromArgb(233, 240, 250);
			m_GroupFont = new Font(DataFont.FontFamily, DataFont.Size + 1, FontStyle.Bold);
			StyleChanged();
		}

		/// <summary>
		/// Returns while the constructor has not yet created the views. New fonts change the line
		/// heights, so the GDI objects are rebuilt and a full layout follows.
		/// </summary>
		private void StyleChanged()
		{
			if (m_Grid == null) return;
			m_Grid.CreateGdiElements();
			m_Cards.CreateGdiElements();
			LayoutView();
		}
		#endregion

		#region Daten und Connectoren
		/// <summary>
		/// Bindet das Sheet an die Datenquelle und übernimmt Spalten und Datensätze.
		/// </summary>
		public void SetConnector(ISheetConnector connector)
		{
			// Detaches the old connector's events and clears its records first, so the old source
			// cannot reach this sheet any more.
			ResetConnectors();
			m_Connector = connector;
			// Any of the four connectors may come back null, and the rest of the class tests each
			// one before use.
			connector.GetConnectors(out m_ReadForward, out m_Read, out m_Write, out m_Event);
			if (m_Event != null)
			{
				m_Event.RecordAdd += Connector_RecordAdd;
				m_Event.RecordRemove += Connector_RecordRemove;
				m_Event.RecordChange += Connector_RecordChange;
				m_Event.DataReset += Connector_DataReset;
				m_Event.ColumnChange += Connector_ColumnChange;
			}
			// Columns come before records, because forward-only loading buffers data in each
			// column object.
			BuildColumns();
			LoadRecords();
			RefreshRecords();
		}

		/// <summary>
		/// Löst das Sheet von der Datenquelle; Spalten und Folgen bleiben erhalten.
		/// </summary>
		public void ResetConnectors()
		{
			// Unhooks the same five handlers that SetConnector attached. The columns and the
			// sequences are kept, and RefreshRecords leaves an empty view.
			if (m_Event != null)
			{
				m_Event.RecordAdd -= Connector_RecordAdd;
				m_Event.RecordRemove -= Connector_RecordRemove;
				m_Event.RecordChange -= Connector_RecordChange;
				m_Event.DataReset -= Connector_DataReset;
				m_Event.ColumnChange -= Connector_ColumnChange;
			}
			m_Connector = null;
			m_ReadForward = null;
			m_Read = null;
			m_Write = null;
			m_Event = null;
			m_Selection.Clear();
			m_RecordsSource.Clear();
			RefreshRecords();
		}

		/// <summary>
		/// Prefers the random-access reader. Without one, forward-only data is read from the column
		/// buffer, where the reference is the row index. Anything else, such as an index past the
		/// buffer or a non-int reference, gives null.
		/// </summary>
		public object GetData(SheetColumn column, object reference)
		{
			if (m_Read != null) return m_Read.GetData(column.ColumnId, reference);
			if (column.m_Buffer != null && reference is int && (int)reference < column.m_Buffer.Count) return column.m_Buffer[(int)reference];
			return null;
		}

		private void BuildColumns()
		{
			// Found columns are taken out of the old collection, so after the loop it holds only
			// the columns that the connector no longer defines.
			ColumnCollection old = m_Columns;
			m_Columns = new ColumnCollection();
			m_ColsVisible.Clear();
			m_ColsDetails.Clear();
			foreach (ColumnDefinition def in m_Connector.ColumnDefinitions)
			{
				// A column that already exists keeps its object, so filters, sort and group
				// criteria that refer to it stay valid across SetConnector calls.
				SheetColumn column = old.GetFromId(def.ColumnId);
				if (column != null)
				{
					old.Remove(column);
				}
				else
				{
					column = new SheetColumn(this, def, 0);
					if (def.MinimumWidth > 0) column.MinimumWidth = def.MinimumWidth;
					column.Resize += delegate { LayoutView(); };
					column.HeaderChange += delegate { Invalidate(true); };
					column.DataChange += delegate { RefreshRecords(); };
				}
				m_Columns.Add(column);
				// Hidden columns and columns that do not start visible are kept in m_Columns but
				// are not shown.
				if (!def.Hidden && def.StartVisible) (def.ShowAsDetails ? m_ColsDetails : m_ColsVisible).Add(column);
			}
			// Criteria on removed columns would refer to dead columns. Their filters, including
			// permanent ones, are dropped, along with their sort and group criteria.
			foreach (SheetColumn gone in old)
			{
				m_FilterSequence.RemoveDepending(gone, true);
				m_SortSequence.Remove(gone);
				if (m_GroupSequence.IsGroupedBy(gone)) m_GroupSequence.Remove(gone);
			}
		}

		private void LoadRecords()
		{
			// The random-access reader takes precedence; the forward reader is used only when
			// there is none.
			m_RecordsSource.Clear();
			if (m_Read != null)
			{
				foreach (object reference in m_Read.RecordReferences) m_RecordsSource.Add(new SheetRecord(this, reference));
			}
			else if (m_ReadForward != null)
			{
				// Forward-only data is buffered per column; the record reference is the row index.
				foreach (SheetColumn column in m_Columns) column.m_Buffer = new ArrayList();
				// Reads rows until NextData returns false, and the loop counter becomes each
				// record's reference, matching its position in every column buffer.
				for (int i = 0; m_ReadForward.NextData(); i++)
				{
					foreach (SheetColumn column in m_Columns) column.m_Buffer.Add(m_ReadForward.GetForwardData(column.ColumnId));
					m_RecordsSource.Add(new SheetRecord(this, i));
				}
			}
		}

		private void Connector_RecordAdd(object sender, object[] references)
		{
			// Records that the filters reject change nothing on screen, so no new layout is needed.
			bool shown = false;
			foreach (object reference in references)
			{
				SheetRecord record = new SheetRecord(this, reference);
				m_RecordsSource.Add(record);
				// A record counts as shown if it passes the current filters; only then is a
				// refresh needed.
				shown |= m_FilterSequence.FilterRecord(record);
			}
			if (shown) RefreshRecords();
		}

		/// <summary>
		/// References that are not known are skipped. Selection and anchor give up removed records,
		/// and the view is refreshed only if one of the removed records was visible.
		/// </summary>
		private void Connector_RecordRemove(object sender, object[] references)
		{
			bool shown = false;
			foreach (object reference in references)
			{
				SheetRecord record = m_RecordsSource.RecordByReference(reference);
				if (record == null) continue;
				shown |= m_RecordsVisible.Contains(record);
				m_RecordsSource.Remove(record);
				m_Selection.RecordRemoved(record);
				if (m_Anchor == record) m_Anchor = null;
			}
			if (shown) RefreshRecords();
		}

		private void Connector_RecordChange(object sender, DataEventArgs ea)
		{
			// Any change reruns filtering and sorting, because the new value can move the record
			// or hide it.
			RefreshRecords();
		}

		private void Connector_DataReset(object sender, EventArgs e)
		{
			// Keeps references rather than records, because LoadRecords creates new SheetRecord
			// objects. After reloading, each reference is looked up again, and references that no
			// longer exist drop out of the selection.
			ArrayList selected = new ArrayList();
			foreach (SheetRecord record in m_Selection.Records) selected.Add(record.Reference);
			object current = m_Selection.Current != null ? m_Selection.Current.Reference : null;
			LoadRecords();
			// The new records replace the old ones silently; the selected references stay selected.
			m_Selection.m_SelectedRecords.Clear();
			foreach (object reference in selected)
			{
				SheetRecord record = m_RecordsSource.RecordByReference(reference);
				if (record != null) m_Selection.m_SelectedRecords.Add(record);
			}
			// The current record becomes null if its reference is gone; the anchor is always
			// dropped, because it pointed to an old object.
			m_Selection.m_CurrentRecord = current != null ? m_RecordsSource.RecordByReference(current) : null;
			m_Anchor = null;
			RefreshRecords();
		}

		private void Connector_ColumnChange(object sender, SheetColumnChangeEventArgs ea)
		{
			// Rebuilds the columns while keeping the existing column objects; the records are not
			// reloaded, only filtered and sorted again.
			BuildColumns();
			RefreshRecords();
		}
		#endregion

		#region Filtern, Sortieren, Gruppieren und Layout
		/// <summary>
		/// Filtert und sortiert die Datensätze neu und baut die Ansicht auf.
		/// </summary>
		private void RefreshRecords()
		{
			// position keeps each record's source index for the final tie-break in the comparison,
			// because List.Sort is not stable; without it, equal records could change order from
			// one refresh to the next.
			List<SheetRecord> list = new List<SheetRecord>();
			Dictionary<SheetRecord, int> position = new Dictionary<SheetRecord, int>();
			foreach (SheetRecord record in m_RecordsSource)
			{
				position[record] = position.Count;
				if (m_FilterSequence.FilterRecord(record)) list.Add(record);
			}
			// SortDirection.None keeps the groups in the order of their first record.
			List<Dictionary<string, int>> firstSeen = new List<Dictionary<string, int>>();
			foreach (GroupCriteria criteria in m_GroupSequence)
			{
				Dictionary<string, int> seen = new Dictionary<string, int>();
				foreach (SheetRecord record in list)
				{
					string name = GroupName(criteria.Column, record);
					if (!seen.ContainsKey(name)) seen[name] = seen.Count;
				}
				firstSeen.Add(seen);
			}
			// Records are compared by each grouping level first, then by the sort criteria, then
			// by source position, so records of one group are always adjacent as LayoutLines
			// expects.
			list.Sort(delegate(SheetRecord a, SheetRecord b)
			{
				int result;
				for (int i = 0; i < m_GroupSequence.Count; i++)
				{
					GroupCriteria gc = m_GroupSequence[i];
					// A direction of None compares first appearance; other directions use the
					// group comparer on the raw data, and Descending negates the result.
					if (gc.Direction == SortDirection.None) result = firstSeen[i][GroupName(gc.Column, a)].CompareTo(firstSeen[i][GroupName(gc.Column, b)]);
					else result = gc.Column.GroupMethod.GetComparer().Compare(a.GetData(gc.Column), b.GetData(gc.Column));
					if (result != 0) return gc.Direction == SortDirection.Descending ? -result : result;
				}
				foreach (SortCriteria sc in m_SortSequence)
				{
					// A sort criterion with direction None takes no part in the order.
					if (sc.Direction == SortDirection.None) continue;
					result = sc.Column.SortMethod.Compare(a.GetData(sc.Column), b.GetData(sc.Column));
					if (result != 0) return sc.Direction == SortDirection.Descending ? -result : result;
				}
				return position[a].CompareTo(position[b]);
			});
			m_RecordsVisible.Clear();
			m_RecordsVisible.AddRange(list.ToArray());
			LayoutView();
		}

		/// <summary>
		/// Null data gives the empty group name, so the firstSeen lookups and the node keys never
		/// get a null key.
		/// </summary>
		private static string GroupName(SheetColumn column, SheetRecord record)
		{
			object data = record.GetData(column);
			return data == null ? "" : column.GroupMethod.GetGroupName(data);
		}

		/// <summary>
		/// Ordnet Spalten, Tabellenzeilen, Karteikarten und Bildlaufleisten neu an.
		/// </summary>
		private void LayoutView()
		{
			// Returns during nested or batched layouts and before the views exist. The finally
			// clears the flag even if a step throws, so later layouts are not blocked.
			if (m_InLayout || m_Grid == null) return;
			m_InLayout = true;
			try
			{
				// A second pass runs when the scroll bars changed the size of the view.
				for (int pass = 0; pass < 2; pass++)
				{
					Size before = ActiveView.ClientSize;
					LayoutColumns();
					LayoutLines();
					ArrangeChildren();
					if (ActiveView.ClientSize == before) break;
				}
			}
			finally
			{
				m_InLayout = false;
			}
			// Invalidates only after the guard is cleared, once for the whole layout.
			Invalidate(true);
		}

		private void LayoutColumns()
		{
			// Columns are placed left to right, starting after the group indentation.
			int left = GroupPrefixWidth;
			SheetColumn fill = FillUpColumn;
			if (fill != null && m_ColsVisible.IndexOf(fill) >= 0)
			{
				int others = 0;
				foreach (SheetColumn column in m_ColsVisible) if (column != fill) others += column.Width;
				// The fill-up column takes the rest of the grid width. For a grid 600 wide with an
				// 18-pixel prefix and other columns totalling 300, it gets 282, but never less
				// than its MinimumWidth.
				fill.m_Width = Math.Max(fill.MinimumWidth, m_Grid.ClientSize.Width - left - others);
			}
			OutputSettings settings = CreateDataOutputSettings(SheetAppearance.Grid);
			m_ColsDependsOnValue.Clear();
			m_ColsDetailsFixed.Clear();
			m_ColsDetailsDependsOnValue.Clear();
			// The fixed row height starts at one line. A negative CurrentHeight counts lines, so
			// -3 with a line height of 17 gives 51 pixels.
			m_PrecalcHeight = LineHeight;
			foreach (SheetColumn column in m_ColsVisible)
			{
				column.SetLeft(left);
				left += column.Width;
				column.CalcCurrentHeight(settings);
				if ((column.OutputMethod.GetHeightDependency() & HeightDependency.OnValue) != 0) m_ColsDependsOnValue.Add(column);
				else m_PrecalcHeight = Math.Max(m_PrecalcHeight, column.CurrentHeight < 0 ? -column.CurrentHeight * LineHeight : column.CurrentHeight);
			}
			foreach (SheetColumn column in m_ColsDetails)
			{
				// Detail columns span the whole row below the data.
				column.SetLeft(GroupPrefixWidth);
				// After the loop, left is the right edge of the last visible column, so detail
				// columns span from the group prefix to that edge, and never less than 0.
				column.m_Width = Math.Max(0, left - GroupPrefixWidth);
				column.CalcCurrentHeight(settings);
				((column.OutputMethod.GetHeightDependency() & HeightDependency.OnValue) != 0 ? m_ColsDetailsDependsOnValue : m_ColsDetailsFixed).Add(column);
			}
		}

		private void LayoutLines()
		{
			OutputSettings settings = CreateDataOutputSettings(SheetAppearance.Grid);
			if (m_GridLines != null) m_GridLines.Clear();
			if (m_CardInfos != null) m_CardInfos.Clear();
			m_NodeKeys.Clear();
			// The capacity leaves room for the group header lines added next to the records.
			GridLineCollection lines = new GridLineCollection(m_RecordsVisible.Count + 16);
			// Holds the current group node of each level while the records are walked in display
			// order; this works because sorting keeps records of one group adjacent.
			GroupNode[] path = new GroupNode[m_GroupSequence.Count];
			foreach (SheetRecord record in m_RecordsVisible)
			{
				bool open = true;
				for (int i = 0; i < path.Length; i++)
				{
					GroupCriteria gc = m_GroupSequence[i];
					object data = record.GetData(gc.Column);
					// A new node starts whenever a record's value differs from the current node at
					// this level; all deeper levels are reset so they start again under the new
					// parent.
					if (path[i] == null || gc.Column.GroupMethod.GetComparer().Compare(path[i].Value, data) != 0)
					{
						// The parent key plus a line break plus the group name: groups A and then
						// B give the key "\nA\nB", so the same names at different parents get
						// different keys.
						string key = (i > 0 ? m_NodeKeys[path[i - 1]] : "") + "\n" + GroupName(gc.Column, record);
						path[i] = new GroupNode(gc.Column.GroupMethod, data, i > 0 ? path[i - 1] : null, i, !m_ClosedNodes.Contains(key));
						m_NodeKeys[path[i]] = key;
						for (int j = i + 1; j < path.Length; j++) path[j] = null;
						// A header line is added only while all ancestors are open; a closed
						// ancestor hides every node and record below it.
						if (open) lines.AddGroupNode(path[i], GroupAreaHeight);
					}
					open &= path[i].Open;
				}
				// Set even for hidden records, so ShowRecord can walk up and open their ancestors.
				record.GroupNode = path.Length > 0 ? path[path.Length - 1] : null;
				if (open)
				{
					int height = record.GetGridDataHeight(settings);
					// The first height covers the data row alone, the second covers the data row
					// plus its detail rows.
					lines.AddRecord(record, height, height + record.GetGridDetailsHeight(settings));
				}
			}
			m_GridLines = lines;
			m_CardInfos = null;
			// Cards are built only in cards view when there is a header column; otherwise
			// m_CardInfos stays null and card lookups find nothing.
			if (IsCards && CardsHeaderColumn != null)
			{
				if (m_CardsCalculatedCaptionWidth <= 0)
				{
					foreach (SheetColumn column in m_ColsVisible)
					{
						if (column.CaptionOnCards) m_CardsCalculatedCaptionWidth = Math.Max(m_CardsCalculatedCaptionWidth, (int)MeasureGraphics.MeasureString(column.Caption + m_CardsCaptionSuffix, HeaderFont).Width + 6);
					}
					// The caption column takes at most half a card; a card column 220 wide caps it
					// at 110.
					m_CardsCalculatedCaptionWidth = Math.Min(m_CardsCalculatedCaptionWidth, m_CardsColumnWidth / 2);
				}
				// The cards are given the height of the cards view, less one vertical margin.
				m_CardInfos = new CardInfoCollection(this, m_RecordsVisible.Count, m_Cards.ClientSize.Height - m_CardsMarginVertical, m_CardsMarginVertical);
				foreach (SheetRecord record in m_RecordsVisible)
				{
					record.CalcCardHeight();
					m_CardInfos.AddRecord(record);
				}
			}
		}

		/// <summary>
		/// Chooses the scroll bars. With a 400 × 300 view and 17-pixel bars, content 500 high needs
		/// a vertical bar, and its width is then checked against 383. A horizontal bar alone makes
		/// the height check run again against the height less the bar. In cards view the content
		/// height is 0, so no vertical bar appears.
		/// </summary>
		private void ArrangeChildren()
		{
			Size size = ClientSize;
			int sbw = SystemInformation.VerticalScrollBarWidth, sbh = SystemInformation.HorizontalScrollBarHeight;
			int contentHeight = IsCards ? 0 : HeaderHeight + m_GridLines.TotalHeight;
			int contentWidth = IsCards ? CardsWidth : GridWidth;
			bool v = contentHeight > size.Height;
			bool h = contentWidth > size.Width - (v ? sbw : 0);
			if (h && !v) v = contentHeight > size.Height - sbh;
			int width = Math.Max(0, size.Width - (v ? sbw : 0)), height = Math.Max(0, size.Height - (h ? sbh : 0));
			(IsCards ? (Control)m_Grid : m_Cards).Visible = false;
			ActiveView.SetBounds(0, 0, width, height);
			ActiveView.Visible = true;
			m_VScroll = v;
			m_HScroll = h;
			m_sbVertical.Visible = v;
			m_sbHorizontal.Visible = h;
			if (v) m_sbVertical.SetBounds(width, 0, sbw, height);
			if (h) m_sbHorizontal.SetBounds(0, height, width, sbh);
			// The header is not scrolled, so the vertical range and the page size both leave out
			// the header height.
			SetScrollRange(m_sbVertical, v ? contentHeight - HeaderHeight : 0, height - HeaderHeight, LineHeight);
			SetScrollRange(m_sbHorizontal, h ? contentWidth : 0, width, 16);
		}

		/// <summary>
		/// Value is set to 0 while the range changes, then restored and clamped by SetScrollValue,
		/// so the scroll position survives the relayout where it still fits.
		/// </summary>
		private static void SetScrollRange(ScrollBar bar, int total, int page, int small)
		{
			int value = bar.Value;
			bar.Value = 0;
			bar.Maximum = Math.Max(0, total - 1);
			bar.LargeChange = Math.Max(1, page);
			bar.SmallChange = small;
			SetScrollValue(bar, value);
		}

		private static void SetScrollValue(ScrollBar bar, int value)
		{
			// A scroll bar stops at Maximum - LargeChange + 1: with Maximum 999 and LargeChange
			// 300, the value is limited to 0..700.
			bar.Value = Math.Max(0, Math.Min(value, bar.Maximum - bar.LargeChange + 1));
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutView();
		}

		internal void OnVisibleWidthChanged()
		{
			LayoutView();
		}

		internal void OnVisibleHeightChanged()
		{
			LayoutView();
		}

		public int GetGridPrecalcRecordHeight()
		{
			return m_PrecalcHeight;
		}

		/// <summary>
		/// Gives the first and last visible column that overlap [sheetLeft, sheetRight]. When none
		/// overlap, first ends up greater than last, for example Count and -1.
		/// </summary>
		public void GetAffectedColumns(int sheetLeft, int sheetRight, out int first, out int last)
		{
			first = 0;
			while (first < m_ColsVisible.Count && m_ColsVisible[first].Right <= sheetLeft) first++;
			last = m_ColsVisible.Count - 1;
			while (last >= 0 && m_ColsVisible[last].Left > sheetRight) last--;
		}

		public void GetAutoFilterDimensions(out int x, out int y, out int cx, out int cy)
		{
			x = 2;
			cx = cy = 13;
			// Centres the 13-pixel button in the header less 3 pixels: a header of 23 gives y =
			// (23 - 3 - 13) / 2 = 3.
			y = (HeaderHeight - 3 - cy) / 2;
		}

		public Rectangle GetGroupButtonRect(GroupNode node, int y)
		{
			// An 8 × 8 box centred in the level's 18-pixel slot; level 1 gives x = 18 + 4 = 22.
			return new Rectangle(node.Level * GroupAreaWidth + (GroupAreaWidth - 9) / 2, y + (GroupAreaHeight - 9) / 2, 8, 8);
		}

		public OutputSettings CreateDataOutputSettings(SheetAppearance appearance)
		{
			OutputSettings settings = new OutputSettings();
			settings.Graphics = MeasureGraphics;
			settings.Font = DataFont;
			settings.ForeColor = DataColorText;
			settings.Background = DataColorBackground;
			settings.SheetAppearance = appearance;
			settings.RightToLeft = RightToLeft == RightToLeft.Yes;
			return settings;
		}

		public OutputSettings CreateCardsHeaderOutputSettings(SheetAppearance appearance)
		{
			OutputSettings settings = CreateDataOutputSettings(appearance);
			// Starts from the data settings and only switches to a bold header font, which is
			// created anew on each call.
			settings.Font = new Font(HeaderFont, FontStyle.Bold);
			return settings;
		}

		protected internal void OnAdjustOutputSettings(AdjustOutputSettingsEventArgs ea)
		{
			if (AdjustOutputSettings != null) AdjustOutputSettings(this, ea);
		}
		#endregion

		#region Spalten
		public void HideColumn(SheetColumn column)
		{
			m_ColsVisible.Remove(column);
			m_ColsDetails.Remove(column);
			LayoutView();
		}

		public void ShowColumn(SheetColumn column)
		{
			// Ignores hidden columns, columns this sheet does not have, and columns that are
			// already shown.
			if (column.Hidden || m_Columns.IndexOf(column) < 0 || m_ColsVisible.IndexOf(column) >= 0 || m_ColsDetails.IndexOf(column) >= 0) return;
			(column.ShowAsDetails ? m_ColsDetails : m_ColsVisible).Add(column);
			LayoutView();
		}

		/// <summary>
		/// Passt die Breite aller sichtbaren Spalten an Titel und Daten an.
		/// </summary>
		public void AutoFitAllColumns()
		{
			// Holding the guard skips any layout that a width change would start, so the batch
			// ends in a single LayoutView; the previous guard value is restored, so this also
			// works when called inside another batch.
			bool inLayout = m_InLayout;
			m_InLayout = true;
			foreach (SheetColumn column in m_ColsVisible) AutoFitColumn(column);
			m_InLayout = inLayout;
			LayoutView();
		}

		public void AutoFitColumn(SheetColumn column)
		{
			OutputSettings settings = CreateDataOutputSettings(SheetAppearance.Grid);
			// The caption width plus 8, plus 10 for the sort icon and 16 for an AutoFilter button:
			// a caption 50 wide gives 84. Every filtered record, including those in collapsed
			// groups, can then widen the column.
			int width = (int)Math.Ceiling(MeasureGraphics.MeasureString(column.Caption, HeaderFont).Width) + 8 + (m_SortIcon ? 10 : 0) + (m_AutoFilter && column.AutoFilter ? 16 : 0);
			if (column.Image != null) width += column.ImageSize.Width + 2;
			foreach (SheetRecord record in m_RecordsVisible) width = Math.Max(width, column.OutputMethod.GetOptimalWidth(settings, record.GetData(column)) + 8);
			column.SetWidth(width, true, false);
		}
		#endregion

		#region Layouts
		/// <summary>
		/// Liefert Spaltenbreiten, sichtbare Spalten, Sortierung, Gruppierung und Ansicht.
		/// </summary>
		public SheetLayout GetLayout()
		{
			// Column styles cover every column; VisibleColumns lists only the grid columns, so
			// detail columns are not part of it.
			SheetLayout layout = new SheetLayout();
			layout.ColumnLayouts = new ColumnLayoutCollection();
			foreach (SheetColumn column in m_Columns) layout.ColumnLayouts.Add(column.GetLayout());
			layout.VisibleColumns = new ColumnIdCollection();
			foreach (SheetColumn column in m_ColsVisible) layout.VisibleColumns.Add(column.ColumnId);
			layout.SortSequence = new ColumnIdDirectionCollection();
			foreach (SortCriteria criteria in m_SortSequence) layout.SortSequence.Add(criteria.GetColumnIdDirection());
			layout.GroupSequence = new ColumnIdDirectionCollection();
			foreach (GroupCriteria criteria in m_GroupSequence) layout.GroupSequence.Add(criteria.GetColumnIdDirection());
			layout.Appearance = m_Appearance;
			return layout;
		}

		/// <summary>
		/// Übernimmt die Teile des Layouts, die es enthält.
		/// </summary>
		public void SetLayout(SheetLayout layout)
		{
			// Only the parts flagged in SupportedParts are applied. The guard holds off layouts
			// until the single RefreshRecords at the end.
			SheetLayoutParts parts = layout.SupportedParts;
			bool inLayout = m_InLayout;
			m_InLayout = true;
			if ((parts & SheetLayoutParts.ColumnStyles) != 0)
			{
				foreach (ColumnLayout columnLayout in layout.ColumnLayouts)
				{
					SheetColumn column = m_Columns.GetFromId(columnLayout.ColumnId);
					if (column != null) column.SetLayout(columnLayout);
				}
			}
			if ((parts & SheetLayoutParts.VisibleColumns) != 0)
			{
				m_ColsVisible.Clear();
				foreach (ColumnId id in layout.VisibleColumns)
				{
					SheetColumn column = m_Columns.GetFromId(id);
					// Unknown ids, hidden columns and detail columns are skipped, so a stored
					// layout cannot put them into the grid.
					if (column != null && !column.Hidden && !column.ShowAsDetails) m_ColsVisible.Add(column);
				}
			}
			if ((parts & SheetLayoutParts.SortSequence) != 0) m_SortSequence.SortByRange(ToCriteria<SortCriteria>(layout.SortSequence, delegate(SheetColumn c, SortDirection d) { return new SortCriteria(c, d); }));
			if ((parts & SheetLayoutParts.GroupedColumns) != 0) m_GroupSequence.SetRange(ToCriteria<GroupCriteria>(layout.GroupSequence, delegate(SheetColumn c, SortDirection d) { return new GroupCriteria(c, d); }));
			// Stored without LayoutView, because the RefreshRecords that follows lays out the
			// view.
			if ((parts & SheetLayoutParts.Appearance) != 0) m_Appearance = layout.Appearance;
			m_InLayout = inLayout;
			RefreshRecords();
		}

		/// <summary>
		/// Turns stored column ids back into criteria and drops ids that no longer match a column.
		/// </summary>
		private T[] ToCriteria<T>(ColumnIdDirectionCollection source, Func<SheetColumn, SortDirection, T> create)
		{
			List<T> result = new List<T>();
			foreach (ColumnIdDirection idd in source)
			{
				SheetColumn column = m_Columns.GetFromId(idd.ColumnId);
				if (column != null) result.Add(create(column, idd.Direction));
			}
			return result.ToArray();
		}

		/// <summary>
		/// Zeigt den Anpassen-Dialog und übernimmt das geänderte Layout.
		/// </summary>
		public void ShowCustomizeDialog(CustomizePage page)
		{
			using (DefaultCustomizeDialog dialog = new DefaultCustomizeDialog())
			{
				// The dialog can apply layouts through AcceptChanges while it is still open; the
				// layout it returns is applied afterwards unless it has no parts.
				dialog.AcceptChanges += delegate(object sender, CustomizeEventArgs ea) { SetLayout(ea.Layout); };
				SheetLayout layout = dialog.ShowCustomizeDialog(this, GetLayout(), page);
				if (layout.SupportedParts != SheetLayoutParts.None) SetLayout(layout);
			}
		}
		#endregion

		#region AutoFilter
		/// <summary>
		/// Liefert die Einträge des AutoFilter-Menüs: "(Alle)" und die Werte der Datensätze, die
		/// alle übrigen Filter passieren.
		/// </summary>
		public AutoFilterEntry[] GetAutoFilterEntries(SheetColumn column)
		{
			ArrayList values = new ArrayList();
			// Filtering with the column excluded ignores this column's own conditions, so the menu
			// offers the values that the other filters still let through.
			foreach (SheetRecord record in m_RecordsSource)
			{
				if (m_FilterSequence.FilterRecord(record, column)) values.Add(record.GetData(column));
			}
			ArrayList entries = new ArrayList();
			entries.Add(AutoFilterEntry.All);
			AutoFilterEntry[] found = column.FilterMethod.GetAutoFilterEntries(values);
			if (found != null) entries.AddRange(found);
			return (AutoFilterEntry[])entries.ToArray(typeof(AutoFilterEntry));
		}

		/// <summary>
		/// Setzt den AutoFilter der Spalte auf den Eintrag; "(Alle)" entfernt ihn.
		/// </summary>
		public void SetAutoFilter(SheetColumn column, AutoFilterEntry entry)
		{
			// "(Alle)" and the empty entry remove only the column's non-permanent filters; any
			// other entry adds the filter built by the column's filter method.
			if (entry.Type == AutoFilterType.All || entry.Type == AutoFilterType.None) m_FilterSequence.RemoveDepending(column, false);
			else m_FilterSequence.Add(column.FilterMethod.CreateAutoFilter(column, entry));
		}

		private void ShowAutoFilterMenu(SheetColumn column)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			string current = m_FilterSequence.GetAutoFilterEntry(column).Text;
			foreach (AutoFilterEntry entry in GetAutoFilterEntries(column))
			{
				AutoFilterEntry selected = entry;
				ToolStripMenuItem item = new ToolStripMenuItem(entry.Text);
				// The AutoFilterEntry.Empty entry has the text "", so "(Alle)" is checked when the
				// column has no AutoFilter.
				item.Checked = entry.Type == AutoFilterType.All ? current == "" : entry.Text == current;
				item.Click += delegate { SetAutoFilter(column, selected); };
				menu.Items.Add(item);
			}
			// Opens under the left edge of the header cell, converted to client coordinates.
			menu.Show(m_Grid, new Point(Sheet2ClientX(column.Left), HeaderHeight));
		}
		#endregion

		#region Kontextmenü
		private void ShowContextMenu(Control view, Point location, ContextMenuOrigin origin, SheetColumn column, SheetRecord record)
		{
			ContextMenuElementCollection elements = new ContextMenuElementCollection();
			// Sorting, grouping, column and AutoFilter items appear only for a header click on a
			// column.
			if (column != null && origin == ContextMenuOrigin.Header)
			{
				AddElement(elements, ContextMenuElementType.SortAscending, false, column.Sortable);
				AddElement(elements, ContextMenuElementType.SortDescending, false, column.Sortable);
				AddElement(elements, ContextMenuElementType.GroupBy, m_GroupSequence.IsGroupedBy(column), true);
				// Hiding is disabled for the last visible column.
				AddElement(elements, ContextMenuElementType.ColumnHide, false, m_ColsVisible.Count > 1);
				AddElement(elements, ContextMenuElementType.ColumnShow, false, true);
				AddElement(elements, ContextMenuElementType.AutoFit, false, true);
				AddElement(elements, ContextMenuElementType.AutoFilter, m_AutoFilter, true);
			}
			AddElement(elements, ContextMenuElementType.GridView, !IsCards, true);
			AddElement(elements, ContextMenuElementType.CardsView, IsCards, true);
			AddElement(elements, ContextMenuElementType.CustomizeView, false, true);
			// The menu is created once, on first use, and reused afterwards.
			if (m_ContextMenu == null)
			{
				m_ContextMenu = new DefaultContextMenu();
				m_ContextMenu.Action += ContextMenu_Action;
			}
			m_ContextMenu.ShowContextMenu(this, PointToClient(view.PointToScreen(location)), origin, column, record, elements, null);
		}

		private static void AddElement(ContextMenuElementCollection elements, ContextMenuElementType type, bool check, bool enabled)
		{
			ContextMenuElement element = ContextMenuElement.BuiltinElement(type);
			element.Checked = check;
			element.Enabled = enabled;
			elements.Add(element);
		}

		private void ContextMenu_Action(object sender, ContextMenuEventArgs ea)
		{
			SheetColumn column = ea.Column;
			switch (ea.Element.Type)
			{
				case ContextMenuElementType.SortAscending: m_SortSequence.SortBy(column, SortDirection.Ascending); break;
				case ContextMenuElementType.SortDescending: m_SortSequence.SortBy(column, SortDirection.Descending); break;
				case ContextMenuElementType.GroupBy: m_GroupSequence.ChangeState(column); break;
				case ContextMenuElementType.ColumnHide: HideColumn(column); break;
				case ContextMenuElementType.ColumnShow: ShowCustomizeDialog(CustomizePage.Columns); break;
				case ContextMenuElementType.AutoFit: AutoFitColumn(column); break;
				case ContextMenuElementType.AutoFilter: AutoFilter = !AutoFilter; break;
				case ContextMenuElementType.GridView: Appearance = SheetAppearance.Grid; break;
				case ContextMenuElementType.CardsView: Appearance = SheetAppearance.Cards; break;
				case ContextMenuElementType.CustomizeView: ShowCustomizeDialog(CustomizePage.Default); break;
			}
		}
		#endregion

		#region Auswahl und Navigation
		protected virtual void OnDataCall(SheetRecordEventArgs ea)
		{
			if (DataCall != null) DataCall(this, ea);
		}

		/// <summary>
		/// Blättert den Datensatz in den sichtbaren Bereich und öffnet seine Gruppen.
		/// </summary>
		public void ShowRecord(SheetRecord record)
		{
			if (record == null) return;
			// A record without a grid line but with a group node lies under a collapsed group.
			// Opening every ancestor and laying out again gives it a line, and only then can it be
			// scrolled to.
			if (record.GridLine == null && record.GroupNode != null)
			{
				for (GroupNode node = record.GroupNode; node != null; node = node.ParentNode)
				{
					if (m_NodeKeys.ContainsKey(node)) m_ClosedNodes.Remove(m_NodeKeys[node]);
				}
				LayoutView();
			}
			if (IsCards && record.CardInfo != null)
			{
				// Scrolls horizontally by whole card columns: with a column width of 232, card
				// column 3 starts at x = 696.
				int width = m_CardsColumnWidth + 2 * m_CardsMarginHorizontal, x = record.CardInfo.m_CardColumn * width;
				if (x < HorizontalPosition) SetScrollValue(m_sbHorizontal, x);
				else if (x + width > HorizontalPosition + m_Cards.ClientSize.Width) SetScrollValue(m_sbHorizontal, x + width - m_Cards.ClientSize.Width);
			}
			else if (!IsCards && record.GridLine != null)
			{
				// A record above the page scrolls to its top; one below the page scrolls until its
				// bottom touches the page's lower edge.
				int page = m_Grid.ClientSize.Height - HeaderHeight;
				if (record.Top < VerticalPosition) SetScrollValue(m_sbVertical, record.Top);
				else if (record.Bottom > VerticalPosition + page) SetScrollValue(m_sbVertical, record.Bottom - page);
			}
		}

		/// <summary>
		/// Wählt den ersten angezeigten Datensatz, dessen Text in der Sortierspalte mit der
		/// Zeichenfolge beginnt oder danach folgt; "0" steht für Ziffern.
		/// </summary>
		public void QuickSelect(string text)
		{
			// Searches the top sort column, or else the card header column. The first prefix match
			// in display order wins. Without one, the first displayed record whose text sorts
			// after the typed text is chosen: for "m" over Apple, Zebra, Mango, Zebra is kept
			// until Mango matches.
			SheetColumn column = m_SortSequence.TopColumn != null ? m_SortSequence.TopColumn : CardsHeaderColumn;
			if (column == null) return;
			SheetRecord after = null;
			foreach (SheetRecord record in DisplayedRecords())
			{
				object data = record.GetData(column);
				string value = data == null ? "" : data.ToString();
				if (value.StartsWith(text, StringComparison.CurrentCultureIgnoreCase) || (text == "0" && value.Length > 0 && char.IsDigit(value[0])))
				{
					after = record;
					break;
				}
				if (after == null && string.Compare(value, text, StringComparison.CurrentCultureIgnoreCase) > 0) after = record;
			}
			if (after == null) return;
			m_Selection.Select(after);
			m_Anchor = after;
			ShowRecord(after);
		}

		/// <summary>
		/// Only records that actually have a line or a card, so records in collapsed groups are
		/// skipped.
		/// </summary>
		private List<SheetRecord> DisplayedRecords()
		{
			List<SheetRecord> result = new List<SheetRecord>();
			if (IsCards && m_CardInfos != null) foreach (CardInfo info in m_CardInfos) result.Add(info.m_Record);
			else if (!IsCards && m_GridLines != null) foreach (GridLine line in m_GridLines) if (line.IsRecord) result.Add(line.m_Record);
			return result;
		}

		/// <summary>
		/// Control toggles one record and Shift selects the range between the anchor and the record
		/// in display order; both need MultiSelect. Otherwise one record is selected, and it
		/// becomes the new anchor.
		/// </summary>
		private void SelectTo(SheetRecord record, bool extend, bool toggle)
		{
			List<SheetRecord> shown = DisplayedRecords();
			if (toggle && MultiSelect)
			{
				m_Selection.Toggle(record);
			}
			else if (extend && MultiSelect && m_Anchor != null && shown.Contains(m_Anchor))
			{
				int a = shown.IndexOf(m_Anchor), b = shown.IndexOf(record);
				// The anchor at index 5 and the record at index 2 give GetRange(2, 4), records 2
				// to 5; the anchor stays for the next Shift step.
				m_Selection.Select(shown.GetRange(Math.Min(a, b), Math.Abs(a - b) + 1).ToArray());
				m_Selection.m_CurrentRecord = record;
				return;
			}
			else
			{
				m_Selection.Select(record);
			}
			m_Anchor = record;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			return HandleKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// While an edit control is open, only Enter, Escape and Tab are handled here, to end the
		/// edit; all other keys go to the edit control.
		/// </summary>
		private bool HandleKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			if (m_EditControl != null)
			{
				if (key != Keys.Enter && key != Keys.Escape && key != Keys.Tab) return false;
				StopEdit(key == Keys.Enter ? InputStopType.ByEnter : key == Keys.Escape ? InputStopType.ByEscape : InputStopType.ByTab);
				return true;
			}
			if (key == Keys.F2) return StartEdit();
			SheetRecord current = m_Selection.Current;
			if (key == Keys.Enter && current != null)
			{
				OnDataCall(new SheetRecordEventArgs(current));
				return true;
			}
			if (key == Keys.A && (keyData & Keys.Control) != 0 && MultiSelect)
			{
				m_Selection.SelectAll();
				return true;
			}
			List<SheetRecord> shown = DisplayedRecords();
			if (shown.Count == 0) return false;
			// The page is the number of whole lines that fit: a view 323 high with a header of 23
			// and lines of 17 gives 17, and never less than 1. Without a current record, Down
			// moves from -1 to 0.
			int index = current == null ? -1 : shown.IndexOf(current), page = Math.Max(1, (ActiveView.ClientSize.Height - HeaderHeight) / LineHeight);
			switch (key)
			{
				case Keys.Up: index = index < 0 ? 0 : index - 1; break;
				case Keys.Down: index++; break;
				case Keys.PageUp: index -= page; break;
				case Keys.PageDown: index += page; break;
				case Keys.Home: index = 0; break;
				case Keys.End: index = shown.Count - 1; break;
				default: return false;
			}
			// Out-of-range indices from PageUp or PageDown are clamped to the first or last
			// displayed record.
			SheetRecord target = shown[Math.Max(0, Math.Min(shown.Count - 1, index))];
			SelectTo(target, (keyData & Keys.Shift) != 0, false);
			ShowRecord(target);
			return true;
		}

		/// <summary>
		/// F2 bearbeitet den aktuellen Datensatz in der ersten sichtbaren Spalte mit Eingabemethode;
		/// Enter schreibt den Wert über den Write-Connector, Escape oder Verlassen verwirft ihn.
		/// </summary>
		private bool StartEdit()
		{
			SheetRecord record = m_Selection.Current;
			// Editing needs a writer, grid view and a current record that has a grid line.
			if (m_Write == null || IsCards || record == null || record.GridLine == null) return false;
			foreach (SheetColumn column in m_ColsVisible)
			{
				if (column.InputMethod == null) continue;
				m_EditColumn = column;
				m_EditRecord = record;
				// Only the first visible column with an input method is edited; the control covers
				// that cell's data area in client coordinates.
				m_EditControl = column.InputMethod.StartInput(this, new Point(Sheet2ClientX(column.Left), Sheet2ClientY(record.Top)), new Size(column.Width, record.GridLine.m_DataHeight), GetData(column, record.Reference));
				m_Grid.Controls.Add(m_EditControl);
				m_EditControl.Leave += delegate { StopEdit(InputStopType.ByOutsideClick); };
				m_EditControl.Focus();
				return true;
			}
			return false;
		}

		private void StopEdit(InputStopType type)
		{
			if (m_EditControl == null) return;
			Control edit = m_EditControl;
			// Clearing the field first makes the Leave event, raised while the control is removed
			// and disposed, find no edit and return, so the edit is not stopped twice.
			m_EditControl = null;
			// Only Enter writes the value back; Escape, Tab and clicking outside discard it.
			if (type == InputStopType.ByEnter) m_Write.SetData(m_EditColumn.ColumnId, m_EditRecord.Reference, m_EditColumn.InputMethod.GetValue());
			m_EditColumn.InputMethod.StopInput(type);
			m_Grid.Controls.Remove(edit);
			edit.Dispose();
			m_Grid.Focus();
		}
		#endregion

		#region Maus
		private SheetColumn ColumnAt(int x, bool border)
		{
			x = Client2SheetX(x);
			foreach (SheetColumn column in m_ColsVisible)
			{
				// A border hit is within 3 pixels of a resizable column's right edge: for an edge
				// at 200, sheet x 197 to 203.
				if (border ? column.Resizable && Math.Abs(x - column.Right) <= 3 : x >= column.Left && x < column.Right) return column;
			}
			return null;
		}

		private bool OnAutoFilterButton(SheetColumn column, Point p)
		{
			int x, y, cx, cy;
			GetAutoFilterDimensions(out x, out y, out cx, out cy);
			// The button lies at the right end of the header cell: left = Right - 2 - 13.
			int left = column.Right - x - cx, sx = Client2SheetX(p.X);
			return m_AutoFilter && column.AutoFilter && sx >= left && sx < left + cx && p.Y >= y && p.Y < y + cy;
		}

		private SheetRecord RecordAt(Point p, out GridLine line)
		{
			line = null;
			if (IsCards)
			{
				if (m_CardInfos == null) return null;
				// A point counts only inside a card, not in the margins between cards. With a
				// column width of 232 and a margin of 6, x = 470 is column 2 at offset 6, a hit; x
				// = 466 has offset 2 and misses.
				int width = m_CardsColumnWidth + 2 * m_CardsMarginHorizontal, x = Client2SheetX(p.X), offset = x % width;
				CardInfo info = offset >= m_CardsMarginHorizontal && offset < m_CardsMarginHorizontal + m_CardsColumnWidth ? m_CardInfos.GetCardInfo(x / width, p.Y) : null;
				return info != null ? info.m_Record : null;
			}
			if (p.Y < HeaderHeight || m_GridLines == null) return null;
			line = m_GridLines.GetGridLine(Client2SheetY(p.Y));
			return line != null ? line.m_Record : null;
		}

		private void View_MouseDown(object sender, MouseEventArgs e)
		{
			Control view = (Control)sender;
			view.Focus();
			if (!IsCards && e.Y < HeaderHeight)
			{
				// Priority in the header: a left click on a border starts a resize, a right click
				// opens the menu, then the AutoFilter button, and otherwise a sortable column is
				// marked; it is sorted on MouseUp.
				SheetColumn border = ColumnAt(e.X, true), column = ColumnAt(e.X, false);
				if (border != null && e.Button == MouseButtons.Left)
				{
					m_ResizeColumn = border;
					// The offset keeps the grab distance: width 100 pressed at x 300 gives 200,
					// and moving to x 340 gives width 140.
					m_ResizeOffset = e.X - border.Width;
				}
				else if (e.Button == MouseButtons.Right) ShowContextMenu(view, e.Location, column != null ? ContextMenuOrigin.Header : ContextMenuOrigin.Empty, column, null);
				else if (column != null && OnAutoFilterButton(column, e.Location)) ShowAutoFilterMenu(column);
				else if (column != null && column.Sortable) m_PressedColumn = column;
				return;
			}
			GridLine line;
			SheetRecord record = RecordAt(e.Location, out line);
			if (line != null && line.IsNode)
			{
				// A double click anywhere on a group line, or a click on its button, toggles the
				// group. When Remove finds no key, the node was open, so it is now closed.
				if (e.Clicks > 1 || GetGroupButtonRect(line.m_Node, Sheet2ClientY(line.m_Y)).Contains(Client2SheetX(e.X), e.Y))
				{
					string key = m_NodeKeys[line.m_Node];
					if (!m_ClosedNodes.Remove(key)) m_ClosedNodes.Add(key);
					LayoutView();
				}
			}
			else if (record != null)
			{
				// A right click on a record that is already selected keeps the multi-selection for
				// the context menu.
				if (e.Button == MouseButtons.Left || !m_Selection.IsSelected(record)) SelectTo(record, (ModifierKeys & Keys.Shift) != 0, (ModifierKeys & Keys.Control) != 0);
				if (e.Button == MouseButtons.Left && e.Clicks > 1) OnDataCall(new SheetRecordEventArgs(record));
			}
			if (e.Button == MouseButtons.Right) ShowContextMenu(view, e.Location, record != null ? ContextMenuOrigin.Data : ContextMenuOrigin.Empty, IsCards ? null : ColumnAt(e.X, false), record);
		}

		private void View_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_ResizeColumn != null)
			{
				m_ResizeColumn.SetWidth(e.X - m_ResizeOffset, true, false);
				return;
			}
			if (IsCards) return;
			SheetColumn hot = e.Y < HeaderHeight ? ColumnAt(e.X, false) : null;
			SheetColumn hotFilter = hot != null && OnAutoFilterButton(hot, e.Location) ? hot : null;
			// The split cursor shows over column borders in the header only.
			m_Grid.Cursor = e.Y < HeaderHeight && ColumnAt(e.X, true) != null ? Cursors.VSplit : Cursors.Default;
			// Only the header is repainted, and only when the highlighted column or the
			// highlighted AutoFilter button changes.
			if (hot != m_HighlightedColumn || hotFilter != m_HighlightedAutoFilterColumn)
			{
				m_HighlightedColumn = hot;
				m_HighlightedAutoFilterColumn = hotFilter;
				m_Grid.Invalidate(new Rectangle(0, 0, m_Grid.Width, HeaderHeight));
			}
		}

		private void View_MouseUp(object sender, MouseEventArgs e)
		{
			// Sorts only if no resize was running and the button was released over the same column
			// it was pressed on.
			if (m_ResizeColumn == null && m_PressedColumn != null && e.Y < HeaderHeight && ColumnAt(e.X, false) == m_PressedColumn) m_SortSequence.SortBy(m_PressedColumn);
			m_ResizeColumn = null;
			m_PressedColumn = null;
		}

		private void View_MouseLeave(object sender, EventArgs e)
		{
			if (m_HighlightedColumn == null && m_HighlightedAutoFilterColumn == null) return;
			m_HighlightedColumn = m_HighlightedAutoFilterColumn = null;
			m_Grid.Invalidate();
		}

		private void View_MouseWheel(object sender, MouseEventArgs e)
		{
			ScrollBar bar = IsCards ? (ScrollBar)m_sbHorizontal : m_sbVertical;
			// 120 delta units per notch scroll 3 lines in grid view or 90 pixels in cards view: a
			// delta of -240 moves 6 lines down. Integer division makes a delta below 120 scroll
			// nothing.
			if (IsCards ? m_HScroll : m_VScroll) SetScrollValue(bar, bar.Value - e.Delta / 120 * 3 * (IsCards ? 30 : LineHeight));
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Detaches from the data source, so its events no longer reach a disposed sheet.
			if (disposing && !IsDisposed)
			{
				// Setting the guard keeps the RefreshRecords in ResetConnectors from laying out
				// views that are being disposed.
				m_InLayout = true;
				ResetConnectors();
			}
			base.Dispose(disposing);
		}
	}
}
