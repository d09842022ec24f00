/*
 * Keeps the ordered list of GroupCriteria and raises Changed, with null event args, after changes
 * made through its methods. A column is found by comparing each criterion's Column reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelranix.Components.Sheet
{
	public class GroupSequence : IEnumerable
	{
		ArrayList m_List = new ArrayList(DefaultCapacity);

		public event EventHandler Changed;

		public const int DefaultCapacity = 128;

		public GroupSequence()
		{
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		internal void OnChanged()
		{
			if (Changed != null) Changed(this, null);
		}

		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		public GroupCriteria this[int index]
		{
			get
			{
				return (GroupCriteria)m_List[index];
			}
		}

		/// <summary>
		/// Clearing an empty sequence raises no event.
		/// </summary>
		public void Clear()
		{
			if (m_List.Count > 0)
			{
				m_List.Clear();
				OnChanged();
			}
		}

		public int Add(GroupCriteria gc)
		{
			int index = m_List.Add(gc);
			OnChanged();
			return index;
		}

		public void AddRange(GroupCriteria[] criterias)
		{
			m_List.AddRange(criterias);
			OnChanged();
		}

		/// <summary>
		/// Copies the first count entries and raises Changed once; a count above the array length
		/// throws IndexOutOfRangeException.
		/// </summary>
		public void AddRange(GroupCriteria[] criterias, int count)
		{
			for (int i = 0; i < count; i++) m_List.Add(criterias[i]);
			OnChanged();
		}

		/// <summary>
		/// Raises Changed even when gc is not in the list.
		/// </summary>
		public void Remove(GroupCriteria gc)
		{
			m_List.Remove(gc);
			OnChanged();
		}

		/// <summary>
		/// Unlike Remove(GroupCriteria), a column that is not grouped throws a plain Exception.
		/// </summary>
		public void Remove(SheetColumn col)
		{
			int index = IndexOf(col);
			if (index >= 0)
			{
				m_List.RemoveAt(index);
				OnChanged();
			}
			else
			{
				throw new Exception();
			}
		}

		public int IndexOf(GroupCriteria gc)
		{
			return m_List.IndexOf(gc);
		}

		public int IndexOf(SheetColumn col)
		{
			for (int i = 0; i < m_List.Count; i++)
			{
				if (((GroupCriteria)m_List[i]).Column == col) return i;
			}

			return -1;
		}

		/// <summary>
		/// The list is cleared without an event, so AddRange raises a single Changed for the whole
		/// replacement.
		/// </summary>
		public void SetRange(GroupCriteria[] criterias)
		{
			m_List.Clear();
			AddRange(criterias);
		}

		public void SetRange(GroupCriteria[] criterias, int count)
		{
			m_List.Clear();
			AddRange(criterias, count);
		}

		public bool IsGroupedBy(SheetColumn col)
		{
			return IndexOf(col) >= 0;
		}

		/// <summary>
		/// Toggles grouping for col: an existing criterion is removed, otherwise an ascending one
		/// is appended at the end.
		/// </summary>
		public void ChangeState(SheetColumn col)
		{
			if (IsGroupedBy(col)) Remove(col);
			else Add(new GroupCriteria(col, SortDirection.Ascending));
		}
	}
}
