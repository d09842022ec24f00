using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelranix.Components.Sheet {
	#region Selection
	/// <summary>Represents the set of selected records in a <see cref="SheetControl">SheetControl</see>.</summary>
	public class Selection {
		SheetControl m_Sheet;
		internal RecordCollection m_SelectedRecords;
		internal SheetRecord m_CurrentRecord;
		/// <summary>
		/// int.MaxValue means no practical limit until a caller sets one.
		/// </summary>
		internal int m_MaximumSelections = int.MaxValue;
		SelectedRecordsCollection m_RecordsProperty;

		internal Selection(SheetControl sheet) {
			m_Sheet = sheet;
			m_SelectedRecords = new RecordCollection();
			m_RecordsProperty = new SelectedRecordsCollection(this);
		}

		/// <summary>Occurs when the selection changes.</summary>
		public event System.EventHandler Changed;

		/// <summary>Gets a collection of currently selected records.</summary>
		public SelectedRecordsCollection Records { get { return m_RecordsProperty; } }

		/// <summary>The currently key record. This value can be null.</summary>
		public SheetRecord Current { get { return m_CurrentRecord; } }

		/// <summary>Gets the number of records currently selected.</summary>
		public int Count { get { return m_RecordsProperty.Count; } }

		/// <summary>Gets or sets the maximum records that can be selected at once.</summary>
		public int MaximumSelections {
			get { return m_MaximumSelections; }
			set {
				m_MaximumSelections = value;
				// Lowering the limit drops the most recently added records from the end of the
				// list. Changed is raised only when something was actually removed.
				if(m_SelectedRecords.Count > m_MaximumSelections) {
					m_SelectedRecords.RemoveRange(Math.Max(m_MaximumSelections, 0), m_SelectedRecords.Count - Math.Max(m_MaximumSelections, 0));
					OnChanged();
				}
			}
		}

		void OnChanged() {
			// Handlers receive null instead of EventArgs.Empty.
			if(Changed != null)
				Changed(this, null);
		}

		/// <summary>Clears the selection.</summary>
		public void Clear() {
			if(m_SelectedRecords.Count > 0 || m_CurrentRecord != null) {
				m_CurrentRecord = null;
				m_SelectedRecords.Clear();
				OnChanged();
			}
		}

		/// <summary>Returns true if the specified record is selected.</summary>
		public bool IsSelected(SheetRecord record) {
			return m_SelectedRecords.IndexOf(record) >= 0;
		}

		/// <summary>Selects the specified record by clearing the current selection and adding the record to the collection.</summary>
		public void Select(SheetRecord record) {
			m_SelectedRecords.Clear();
			// A limit of zero or less blocks all selection, so the selection is left empty and
			// there is no current record.
			if(record != null && m_MaximumSelections > 0) {
				m_SelectedRecords.Add(record);
				m_CurrentRecord = record;
			} else {
				m_CurrentRecord = null;
			}
			OnChanged();
		}

		/// <summary>Selects the specified records by clearing the current selection and adding the records to the collection.</summary>
		public void Select(SheetRecord[] records) {
			m_SelectedRecords.Clear();
			if(records != null && records.Length > 0) {
				// The array is cut to the first m_MaximumSelections entries. A negative limit
				// gives an empty array, and the loop does not run.
				if(records.Length > m_MaximumSelections) {
					SheetRecord[] temp = new SheetRecord[Math.Max(m_MaximumSelections, 0)];
					for(int counter = 0; counter < m_MaximumSelections; counter++)
						temp[counter] = records[counter];
					records = temp;
				}
				m_SelectedRecords.AddRange(records);
				// The last record kept becomes the current record, so after truncation it is the
				// last one within the limit.
				m_CurrentRecord = records.Length > 0 ? records[records.Length - 1] : null;
			} else {
				m_CurrentRecord = null;
			}
			OnChanged();
		}

		/// <summary>Selects all records in the <see cref="SheetControl">SheetControl</see>.  This is only
		/// applicable in <see cref="SheetAppearance">Grid</see> appearance, and when <see cref="MaximumSelections"/> is greater
		/// than zero and when there is at least one record.</summary>
		public void SelectAll() {
			System.Collections.Generic.List<SheetRecord> list = new List<SheetRecord>();
			// Only visible records are collected, and AddRange then applies the limit and the
			// source-membership check.
			foreach(SheetRecord record in m_Sheet.VisibleRecords) {
				list.Add(record);
			}
			SheetRecord[] untypedList = new SheetRecord[list.Count];
			list.CopyTo(untypedList);
			AddRange(untypedList);
		}

		internal void Deselect(SheetRecord record, SheetRecord newCurrent) {
			if(record != null && m_SelectedRecords.Contains(record))
				m_SelectedRecords.Remove(record);
			// The new current record is added only when it still belongs to the record source;
			// otherwise there is no current record.
			if(newCurrent != null && m_Sheet.m_RecordsSource.Contains(newCurrent))
				Add(newCurrent);
		}

		/// <summary>Selects the record that references the specified object by clearing the current
		/// selection and adding this record.</summary>
		public void SelectByReference(object reference) {
			SheetRecord record = m_Sheet.Records[reference];
			if(record != null)
				Select(record);
			else
				throw new Exception();
		}

		/// <summary>Adds the specified record to the current selection.</summary>
		public void Add(SheetRecord record) {
			// Adding a record that is already selected still makes it current and raises Changed.
			// A full selection ignores the call without raising Changed.
			if(record != null && m_SelectedRecords.Count < m_MaximumSelections && m_Sheet.m_RecordsSource.Contains(record)) {
				if(!m_SelectedRecords.Contains(record)) {
					m_SelectedRecords.Add(record);
				}
				m_CurrentRecord = record;
				OnChanged();
			}
		}

		/// <summary>Adds the specified records to the current selection.</summary>
		public void AddRange(SheetRecord[] records) {
			if(records != null && records.Length > 0 && m_SelectedRecords.Count < m_MaximumSelections) {
				SheetRecord current = null;
				foreach(SheetRecord record in records) {
					// Duplicates and records not in the source are skipped, and the loop stops
					// once the limit is reached.
					if(!m_SelectedRecords.Contains(record) && m_Sheet.m_RecordsSource.Contains(record) && m_SelectedRecords.Count < m_MaximumSelections) {
						m_SelectedRecords.Add(record);
						current = record;
					}
					if(m_SelectedRecords.Count >= m_MaximumSelections)
						break;
				}
				// The current record changes only if at least one record was actually added, but
				// Changed is raised either way.
				if(current != null)
					m_CurrentRecord = current;
				OnChanged();
			}
		}

		/// <summary>Adds the record that references the specified object to the current
		/// selection.</summary>
		public void AddByReference(object reference) {
			SheetRecord record = m_Sheet.Records[reference];
			if(record != null)
				Add(record);
			else
				throw new Exception();
		}

		/// <summary>Removes the specified record from the current selection.</summary>
		public void Remove(SheetRecord record) {
			if(record != null) {
				m_SelectedRecords.Remove(record);
				// The removed record stays the current record even though it is no longer
				// selected.
				m_CurrentRecord = record;
			}
			OnChanged();
		}

		/// <summary>Removes the record that references the specified object from the current
		/// selection.</summary>
		public void RemoveByReference(object reference) {
			SheetRecord record = m_Sheet.Records[reference];
			if(record != null)
				Remove(record);
			else
				throw new Exception();

		}

		/// <summary>
		/// This does not raise Changed. If the current record is removed, the first remaining
		/// selected record becomes current.
		/// </summary>
		internal void RecordRemoved(SheetRecord record) {
			if(m_SelectedRecords.IndexOf(record) >= 0) {
				m_SelectedRecords.Remove(record);
				if(m_CurrentRecord == record) {
					if(m_SelectedRecords.Count > 0)
						m_CurrentRecord = m_SelectedRecords[0];
					else
						m_CurrentRecord = null;
				}
			}
		}

		/// <summary>Adds the specified record to the selection if it is not already selected
		/// otherwise it is removed.</summary>
		public void Toggle(SheetRecord record) {
			if(IsSelected(record))
				Remove(record);
			else
				Add(record);
		}

		/// <summary>Adds the record that referenced the specified object to the selection
		/// if it is not already selected otherwise it is removed.</summary>
		public void ToggleByReference(object reference) {
			SheetRecord record = m_Sheet.Records[reference];
			if(record != null)
				Toggle(record);
			else
				throw new Exception();
		}

	}
	#endregion

	#region SelectedRecordsCollection
	/// <summary>Provides access to the selected records in a selection.</summary>
	public class SelectedRecordsCollection : System.Collections.IEnumerable {
		Selection m_Selection;

		internal SelectedRecordsCollection(Selection selection) {
			m_Selection = selection;
		}

		/// <summary>Gets a record enumerator.</summary>
		/// <returns></returns>
		public System.Collections.IEnumerator GetEnumerator() {
			return m_Selection.m_SelectedRecords.GetEnumerator();
		}

		/// <summary>Gets the specified record.</summary>
		public SheetRecord this[int index] { get { return m_Selection.m_SelectedRecords[index]; } }

		/// <summary>Gets the number of records in the collection.</summary>
		public int Count { get { return m_Selection.m_SelectedRecords.Count; } }

	}
	#endregion
}
