using System;
using System.Collections;

namespace Pelranix.Components.Sheet {
	/// <summary>
	/// Placement of one card: its card column, its top y in pixels and its height.
	/// </summary>
	internal class CardInfo {
		internal SheetRecord	m_Record;
		internal int			m_CardColumn;
		internal int			m_Y;
		internal int			m_Height;
		internal CardInfo(SheetRecord record, int column, int y, int height) {
			m_Record = record;
			m_CardColumn = column;
			m_Y = y;
			m_Height = height;
		}

		internal int Bottom {
			get { return m_Y + m_Height; }
		}
	}

	/// <summary>
	/// This class contains all visible cards currently on the screen.
	/// </summary>
	internal class CardInfoCollection : IEnumerable {
		/// <summary>
		/// Cards are kept in layout order, by ascending card column and then by y within a column.
		/// GetCardInfoIndex depends on this order.
		/// </summary>
		private	SheetControl	m_Sheet;
		private	ArrayList	m_List;
		private	int			m_Height;
		private int			m_Margin = 0;
		#region Events
		/// <summary>
		/// Occurs when the collection contents changed.
		/// </summary>
		public event EventHandler Changed;
		#endregion

		/// <summary>
		/// Creates an instance of the CardInfoCollection class.
		/// </summary>
		/// <param name="sheet">the sheet owning the cards</param>
		/// <param name="capacity">the initial capacity of the record collection. This is best determined by taking the
		/// height of the sheet and dividing it by the average record card height.</param>
		/// <param name="height">the height of the sheet. We'll need this to calculate the card offsets.</param>
		/// <param name="margin">the margin between cards and at the top and the bottom of the column</param>
		internal CardInfoCollection(SheetControl sheet, int capacity, int height, int margin) {
			m_Sheet = sheet;
			m_List = new ArrayList(capacity);
			m_Height = height;
			m_Margin = margin;
		}

		internal CardInfo this[int index] {
			get { return (CardInfo)m_List[index]; }
		}

		internal int Count {
			get { return m_List.Count; }
		}

		/// <summary>
		/// Returns -1 when there are no cards. CardColumnCount is this value plus one.
		/// </summary>
		internal int LastCardColumn {
			get {
				if(m_List.Count > 0) {
					return ((CardInfo)m_List[m_List.Count - 1]).m_CardColumn;
				}
				else {
					return -1;
				}
			}
		}

		internal int CardColumnCount {
			get {
				if(m_List.Count > 0) {
					return ((CardInfo)m_List[m_List.Count - 1]).m_CardColumn + 1;
				}
				else {
					return 0;
				}
			}
		}

		private int LastCardBottom {
			get {
				if(m_List.Count > 0) {
					return ((CardInfo)m_List[m_List.Count - 1]).Bottom;
				}
				else {
					return 0;
				}
			}
		}

		public IEnumerator GetEnumerator() {
			return m_List.GetEnumerator();
		}

		public int Height {
			get { return m_Height; }
			set {
				if(m_Height != value) {
					m_Height = value;
					RecalcPositions();
				}
			}
		}

		public int Margin {
			get { return m_Margin; }
			set {
				if(m_Margin != value) {
					m_Margin = value;
					RecalcPositions();
				}
			}
		}

		private void OnChanged() {
			if(Changed != null) Changed(this, null);
		}

		/// <summary>
		/// The whole layout is rebuilt from the first card while keeping each card's height,
		/// because a new height or margin can move cards into other columns.
		/// </summary>
		private void RecalcPositions() {
			ArrayList	old = m_List;
			m_List = new ArrayList(old.Capacity);
			foreach(CardInfo info in old) {
				AddRecord(info.m_Record, info.m_Height);
			}
			OnChanged();
		}

		internal void Clear() {
			foreach(CardInfo info in m_List) {
				if(info.m_Record != null) {
					info.m_Record.CardInfo = null;
				}
			}
			m_List.Clear();
		}

		internal void ClearFrom(int start) {
			for(int i=start;i<m_List.Count;i++) {
				CardInfo	info = this[i];
				if(info.m_Record != null) {
					info.m_Record.CardInfo = null;
				}
			}
			m_List.RemoveRange(start, m_List.Count - start);
		}

		/// <summary>
		/// Adds a card to the collection.
		/// </summary>
		/// <param name="record">the SheetRecord to attach to this card</param>
		/// <param name="height">the height of the card</param>
		/// <remarks>This method calculates the position of the card.</remarks>
		private void AddRecord(SheetRecord record, int height) {
			int	col;
			int	y;
			if(m_List.Count > 0) {
				col = this.LastCardColumn;
				y = this.LastCardBottom;
				// A card moves to the next column when the space below the last bottom can't hold
				// the margin plus the card. Example: height 500, margin 10, last bottom 420, card
				// 80: 80 < 90, so the card starts the next column at y 10. A card taller than the
				// sheet is still placed at the top of a new column.
				if(m_Height - y < height + m_Margin) {
					col ++;
					y = 0;
				}
			}
			else {
				col = 0;
				y = 0;
			}
			// The margin goes above each card, so consecutive cards are separated by one margin.
			CardInfo	newcard = new CardInfo(record, col, y + m_Margin, height);
			m_List.Add(newcard);
			// The record points back to its card. Clear and ClearFrom null this link again.
			record.CardInfo = newcard;
		}

		internal void AddRecord(SheetRecord record) {
			int	col;
			int	y;
			int	height = record.CardHeight;
			if(m_List.Count > 0) {
				col = this.LastCardColumn;
				y = this.LastCardBottom;
				if(m_Height - y < height + m_Margin) {
					col ++;
					y = 0;
				}
			}
			else {
				col = 0;
				y = 0;
			}
			CardInfo	newcard = new CardInfo(record, col, y + m_Margin, height);
			m_List.Add(newcard);
			record.CardInfo = newcard;
		}

		internal CardInfo GetCardInfo(int column, int y) {
			int	i = GetCardInfoIndex(column, y);
			if(i >= 0) {
				return (CardInfo)m_List[i];
			}
			else {
				return null;
			}
		}

		/// <summary>
		/// Searches for an card at the directed location in columnspace and returns the index in the collection 
		/// </summary>
		/// <param name="column">the column to look in</param>
		/// <param name="y">the vertical position in pixels within the column</param>
		/// <returns>The index in the collection or -1 if not found</returns>
		internal int GetCardInfoIndex(int column, int y) {
			// This is a binary search for the first card whose column lies past the point's
			// column, or whose bottom lies below y in the same column. Points outside the used
			// columns or the height return -1.
			if(m_List.Count > 0 && column >= 0 && column <= this.LastCardColumn && y >= 0 && y < Height) {
				int	lower = 0;
				int	upper = m_List.Count - 1;
				int test = m_List.Count / 2;
				do {
					if(this[test].m_CardColumn > column || (this[test].m_CardColumn == column && this[test].Bottom > y)) {
						upper = test;
					}
					else {
						lower = test + 1;
					}
					test = (lower + upper) / 2;
				} while(lower < upper);
				// A point in the margin gap above the found card returns -1.
				if(test >= 0 && test < m_List.Count && column == ((CardInfo)m_List[test]).m_CardColumn && y >= ((CardInfo)m_List[test]).m_Y && y < ((CardInfo)m_List[test]).Bottom) {
					return test;
				}
				else {
					return -1;
				}
			}
			else {
				return -1;
			}
		}
	}
}
