/*
 * Lays out the sheet's visible lines, record rows and group headers, as a vertical stack of pixel
 * bands. GridLineCollection appends each line at the previous line's bottom, so there are no gaps.
 * Adding a line sets the record's or node's GridLine back-reference, and Clear and ClearFrom reset
 * it, so both sides stay in step. Lookups find the line under a Y coordinate by binary search, or
 * step between record lines while skipping group headers.
 */
using System;
using System.Collections;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Represents a line on the grid. This can either be a line with a row or a grouping.
	/// </summary>
	internal class GridLine
	{
		internal SheetRecord m_Record;
		internal GroupNode m_Node;
		internal int m_Y;
		internal int m_TotalHeight;
		internal int m_DataHeight;

		internal GridLine(SheetRecord record, GroupNode node, int y, int dataHeight, int totalHeight)
		{
			m_Record = record;
			m_Node = node;
			m_Y = y;
			m_DataHeight = dataHeight;
			m_TotalHeight = totalHeight;
		}

		//Y-coordinated of the bottom of the row
		internal int Bottom
		{
			get
			{
				return m_Y + m_TotalHeight;
			}
		}

		internal bool IsRecord
		{
			get
			{
				return m_Record != null;
			}
		}


		internal bool IsNode
		{
			get
			{
				return m_Node != null;
			}
		}
	}

	internal class GridLineCollection : IEnumerable
	{
		ArrayList m_List;

		internal GridLineCollection(int capacity)
		{
			m_List = new ArrayList(capacity);
		}

		internal GridLine this[int index]
		{
			get
			{
				return (GridLine)m_List[index];
			}
		}

		internal int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		internal int TotalHeight
		{
			get
			{
				// Because lines are appended contiguously, the last line's bottom is the height of
				// the whole stack; an empty collection is 0 high.
				if (m_List.Count > 0) return ((GridLine)m_List[m_List.Count - 1]).Bottom;
				return 0;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		internal void Clear()
		{
			foreach (GridLine gl in m_List)
			{
				if (gl.m_Record != null) gl.m_Record.GridLine = null;
				if (gl.m_Node != null) gl.m_Node.GridLine = null;
			}
			m_List.Clear();

		}

		/// <summary>
		/// Lines from start onward lose their back-references and are removed; start must lie
		/// between 0 and Count or RemoveRange throws.
		/// </summary>
		internal void ClearFrom(int start)
		{
			for (int i = start; i < m_List.Count; i++)
			{
				GridLine gl = this[i];
				if (gl.m_Record != null) gl.m_Record.GridLine = null;
				if (gl.m_Node != null) gl.m_Node.GridLine = null;
			}
			m_List.RemoveRange(start, m_List.Count - start);
		}

		internal void AddRecord(SheetRecord record, int dataHeight, int totalHeight)
		{
			// The new line's Y is the current TotalHeight, e.g. after lines of heights 20 and 15
			// the next one starts at 35.
			GridLine line = new GridLine(record, null, this.TotalHeight, dataHeight, totalHeight);
			m_List.Add(line);
			record.GridLine = line;
		}

		internal void AddGroupNode(GroupNode node, int height)
		{
			GridLine line = new GridLine(null, node, this.TotalHeight, height, height);
			m_List.Add(line);
			node.GridLine = line;
		}

		internal GridLine GetFirstRecord()
		{
			int i = 0;
			while ((i < m_List.Count) && (!((GridLine)m_List[i]).IsRecord))
			{
				i++;
			}

			if (i >= m_List.Count) return null;
			return (GridLine)m_List[i];
		}

		internal GridLine GetPrevRecord(GridLine gridline)
		{
			// IndexOf is a linear search, and a line from another collection throws
			// ArgumentException; group lines are skipped, and null means there is no earlier
			// record.
			int index = m_List.IndexOf(gridline);
			if (index < 0) throw new ArgumentException("gridline ist not part of this collection", "gridline");
			int i = index - 1;
			while ((i >= 0) && (!((GridLine)m_List[i]).IsRecord))
			{
				i--;
			}
			if (i < 0) return null;
			return (GridLine)m_List[i];
		}

		internal GridLine GetNextRecord(GridLine gridline)
		{
			int index = m_List.IndexOf(gridline);
			if (index < 0) throw new ArgumentException("gridline ist not part of this collection", "gridline");
			int i = index + 1;
			while ((i < m_List.Count) && (!((GridLine)m_List[i]).IsRecord))
			{
				i++;
			}
			if (i >= m_List.Count) return null;
			return (GridLine)m_List[i];
		}

		internal GridLine GetGridLine(int y)
		{
			int index = GetGridLineIndex(y);
			if (index < 0) return null;
			else return (GridLine)m_List[index];
		}

		internal int GetGridLineIndex(int y)
		{
			if (m_List.Count == 0) return -1;
			if ((y < 0) || (y >= TotalHeight)) return -1;

			int start = 0;
			int end = m_List.Count - 1;

			int index = m_List.Count / 2;
			// Narrows to the first line whose Bottom is greater than y. Example with bottoms 20
			// and 35 and y 25: index 1 has Bottom 35, so end becomes 1; index 0 has Bottom 20, so
			// start becomes 1; the search stops at index 1, which spans 20 to 35.
			while (start < end)
			{
				if (this[index].Bottom > y) end = index;
				else start = index + 1;

				index = (end + start) / 2;
			}

			if ((y >= this[index].m_Y) && (y < this[index].Bottom)) return index;
			return -1;
		}
	}
}
