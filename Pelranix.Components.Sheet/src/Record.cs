namespace Pelranix.Components.Sheet {
	#region SheetRecord
	/// <summary>Represents a record in a SheetControl.</summary>
	public class SheetRecord {
		SheetControl m_Sheet;
		object m_Reference;
		GroupNode m_GroupNode;
		GridLine m_GridLine;
		CardInfo m_CardInfo;
		/// <summary>
		/// int.MinValue marks the card height as not yet calculated; CardHeight computes it on
		/// first read and then reuses it until CalcCardHeight runs again.
		/// </summary>
		int m_CardHeight = int.MinValue;

		/// <summary>Creates a new record with a reference to the specified .NET object.</summary>
		/// <param name="sheet"></param>
		/// <param name="reference"></param>
		protected internal SheetRecord(SheetControl sheet, object reference) {
			m_Sheet = sheet;
			m_Reference = reference;
		}

		/// <summary>Gets the .NET object this record references.</summary>
		public object Reference {
			get { return m_Reference; }
		}

		/// <summary>Gets the top Y coordinate of this record, in virtual coordinates.</summary>
		public int Top {
			get {
				// A record with no grid line has not been laid out, so Top and Bottom report -1
				// instead of a coordinate.
				if(m_GridLine != null)
					return m_GridLine.m_Y;
				return -1;
			}
		}

		/// <summary>Gets the bottom Y coordinate of this record, in virtual coordinates.</summary>
		public int Bottom {
			get {
				if(m_GridLine != null)
					return m_GridLine.Bottom;
				return -1;
			}
		}

		#region Internal
		internal GridLine GridLine {
			get { return m_GridLine; }
			set { m_GridLine = value; }
		}

		internal GroupNode GroupNode {
			get { return m_GroupNode; }
			set { m_GroupNode = value; }
		}

		internal CardInfo CardInfo {
			get { return m_CardInfo; }
			set { m_CardInfo = value; }
		}

		internal int CardHeight {
			get {
				if(m_CardHeight == int.MinValue)
					CalcCardHeight();
				return m_CardHeight;
			}
		}

		internal int GetGridDataHeight(OutputSettings settings) {
			int typicalLineHeight = m_Sheet.LineHeight;
			// The precalculated record height is the floor, so value-dependent columns can only
			// make the record taller, never shorter.
			int maximum = m_Sheet.GetGridPrecalcRecordHeight();
			int test;
			// Only columns whose height depends on their value are measured per record; the result
			// is the tallest of them.
			foreach(SheetColumn col in m_Sheet.m_ColsDependsOnValue) {
				test = col.GetGridVariableHeight(settings, typicalLineHeight, false, m_Sheet.GetData(col, m_Reference));
				if(test > maximum)
					maximum = test;
			}
			return maximum;
		}

		internal int GetGridDetailsHeight(OutputSettings settings) {
			int result = 0;
			int variableHeight;
			foreach(SheetColumn col in m_Sheet.m_ColsDetailsFixed) {
				variableHeight = col.CurrentHeight;
				// A negative height counts lines, not pixels: -3 with a default record height of
				// 18 gives 54.
				if(variableHeight < 0) variableHeight = -1 * variableHeight * m_Sheet.DefaultRecordHeight;
				result += variableHeight;
			}
			// Value-dependent detail columns follow the same negative-means-lines rule, but their
			// heights are added together instead of taking the largest.
			foreach(SheetColumn col in m_Sheet.m_ColsDetailsDependsOnValue) {
				variableHeight = col.GetGridVariableHeight(settings, m_Sheet.LineHeight, false, m_Sheet.GetData(col, m_Reference));
				if(variableHeight < 0) variableHeight = -1 * variableHeight * m_Sheet.DefaultRecordHeight;
				result += variableHeight;
			}
			return result;
		}

		internal void CalcCardHeight() {
			OutputSettings settings = m_Sheet.CreateDataOutputSettings(SheetAppearance.Cards);
			OutputSettings headerSettings = m_Sheet.CreateCardsHeaderOutputSettings(SheetAppearance.Cards);
			int typicalLineHeight = m_Sheet.LineHeight;
			// Get header height
			int cardHeight = m_Sheet.CardsHeaderColumn.OutputMethod.GetHeight(headerSettings,
				m_Sheet.CardsColumnWidth - m_Sheet.m_CardsHeaderMarginLeft - m_Sheet.m_CardsHeaderMarginRight,
				m_Sheet.GetData(m_Sheet.CardsHeaderColumn, m_Reference));
			// A negative header height is a line count, so -2 with a line height of 16 becomes 32
			// before the margins are added.
			if(cardHeight < 0) cardHeight = -1 * cardHeight * m_Sheet.LineHeight;
			cardHeight += m_Sheet.m_CardsHeaderMarginTop + m_Sheet.m_CardsHeaderMarginBottom;
			// Get columns' height
			object data;
			int maximum;
			// The header column is already counted above, so it is skipped here to avoid adding
			// its height twice.
			foreach(SheetColumn col in m_Sheet.m_ColsVisible) {
				if(col != m_Sheet.CardsHeaderColumn) {
					data = m_Sheet.GetData(col, m_Reference);
					// With HideEmptyOnCards set, null, DBNull and whitespace-only values add no
					// height; otherwise every visible column is measured.
					if(!col.HideEmptyOnCards || (data != null && data != System.DBNull.Value && data.ToString().Trim() != string.Empty)) {
						// Calculate width for columns in caption
						if(col.CaptionOnCards)
							maximum = m_Sheet.m_CardsColumnWidth - m_Sheet.m_CardsCalculatedCaptionWidth;
						else
							maximum = m_Sheet.m_CardsColumnWidth;
						cardHeight += col.GetVariableHeight(settings, maximum, typicalLineHeight, true, m_Sheet.GetData(col, m_Reference));
					}
				}
			}
			m_CardHeight = cardHeight;
		}

		internal object GetData(SheetColumn column) {
			return m_Sheet.GetData(column, m_Reference);
		}
		#endregion
	}

	#endregion

	#region RecordCollection

	/// <summary>Represents a collection of <see cref="SheetRecord">SheetRecord</see> objects.</summary>
	public class RecordCollection : System.Collections.IEnumerable {
		internal const int DefaultCapacity = 256;

		/// <summary>Gets an enumerator for the records in the collection.</summary>
		/// <returns></returns>
		public System.Collections.IEnumerator GetEnumerator() {
			return m_List.GetEnumerator();
		}

		internal System.Collections.IList GetList() {
			return m_List;
		}

		System.Collections.ArrayList m_List = new System.Collections.ArrayList(DefaultCapacity);

		/// <summary>Gets the number of records in the collection.</summary>
		public int Count { get { return m_List.Count; } }

		/// <summary>Gets the specified record in the collection.</summary>
		public SheetRecord this[int index] { get { return (SheetRecord)m_List[index]; } }

		/// <summary>Removes all records in the collection.</summary>
		public void Clear() { m_List.Clear(); }

		/// <summary>Determines if the specified record is in the collection.</summary>
		public bool Contains(SheetRecord record) { return m_List.Contains(record); }

		/// <summary>Adds the specified record to the collection.</summary>
		public int Add(SheetRecord record) { return m_List.Add(record); }

		/// <summary>Adds a range of records to the collection.</summary>
		public void AddRange(SheetRecord[] records) { m_List.AddRange(records); }

		/// <summary>Removes the specified record from the collection.</summary>
		public void Remove(SheetRecord record) { m_List.Remove(record); }

		/// <summary>Removes a range of records from the collection.</summary>
		public void RemoveRange(int index, int count) { m_List.RemoveRange(index, count); }

		/// <summary>Gets the index of the specified record, or -1 if it is not in the collection.</summary>
		public int IndexOf(SheetRecord record) { return m_List.IndexOf(record); }

		/// <summary>Returns the first record that references the specified .NET object, or null is none exists.</summary>
		public SheetRecord RecordByReference(object reference) {
			// Equals is called on the record's reference, so a record whose reference is null
			// throws here. The first match wins when several records share a reference.
			foreach(SheetRecord rec in m_List)
				if(rec.Reference.Equals(reference))
					return rec;
			return null;
		}

		/// <summary>Sorts the collection.</summary>
		/// <param name="comparer"></param>
		public void Sort(System.Collections.IComparer comparer) {
			m_List.Sort(comparer);
		}

		/// <summary>Gets a copy of the records between start and end (inclusive).</summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		public SheetRecord[] GetRange(SheetRecord start, SheetRecord end) {
			// Start and end may come in either order; the indexes are swapped so the copy always
			// runs forward, and both records must be in the collection.
			int si = IndexOf(start);
			int ei = IndexOf(end);
			if(si < 0 || ei < 0)
				throw new System.Exception();
			int temp;
			if(si > ei) {
				temp = si;
				si = ei;
				ei = temp;
			}
			// The range is inclusive, so start and end being the same record gives a one-element
			// array.
			SheetRecord[] result = new SheetRecord[ei - si + 1];
			m_List.CopyTo(si, result, 0, ei - si + 1);
			return result;
		}
	}

	#endregion

	#region RecordsPropertyCollection

	/// <summary>Provides access to the records in the collection by reference.</summary>
	public class RecordsPropertyCollection : System.Collections.IEnumerable {

		/// <summary>Gets the record that references the specified object.</summary>
		public SheetRecord this[object reference] {
			get {
				// This is a linear search, so each lookup costs time in proportion to the number
				// of records.
				foreach(SheetRecord rec in m_list)
					if(rec.Reference.Equals(reference))
						return rec;
				return null;
			}
		}

		readonly System.Collections.IList m_list = null;

		internal RecordsPropertyCollection(System.Collections.IList list) {
			m_list = list;
		}

		/// <summary>Gets an enumerator of records in the collection.</summary>
		/// <returns></returns>
		public System.Collections.IEnumerator GetEnumerator() {
			return m_list.GetEnumerator();
		}

	}
	#endregion

	#region SheetRecordEventArgs
	/// <summary>Provides data for <see cref="SheetControl">SheetControl</see> events that involve records.</summary>
	public class SheetRecordEventArgs : System.EventArgs {
		/// <summary>Creates a new SheetRecordEventArgs for the specified record.</summary>
		/// <param name="record">The record involved in the event.</param>
		public SheetRecordEventArgs(SheetRecord record) {
			m_Record = record;
		}

		private SheetRecord m_Record;
		/// <summary>Gets or sets the record involved in this event.</summary>
		public SheetRecord Record {
			get { return m_Record; }
			set { m_Record = value; }
		}
	}
	#endregion
}
