using System;
using System.Collections;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Ermöglicht eine einheitliche Auflistung verschiedener Filter und
	/// erlaubt eine gemeinsame Abfrage der Filterkriterien.
	/// </summary>
	public class FilterCollection : IEnumerable
	{
		protected ArrayList m_List = new ArrayList();

		/// <summary>
		/// Indiziert die Filter.
		/// </summary>
		public Filter this[int index]
		{
			get
			{
				return (Filter)m_List[index];
			}
		}

		/// <summary>
		/// Gibt die Anzahl Filter zurück.
		/// </summary>
		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		/// <summary>
		/// Wird ausgelöst, wenn sich die Liste der Filter verändert hat.
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// Löst das Changed-Ereignis aus.
		/// </summary>
		protected void OnChanged()
		{
			// While paused, changes are only recorded so that ResumeEvents can raise a single
			// Changed afterwards; with no handler attached and not paused, nothing is recorded.
			if (!m_StopEvents && Changed != null)
			{
				Changed(this, null);
			}
			else if (m_StopEvents)
			{
				m_QueuedChanges = true;
			}
		}

		/// <summary>
		/// Gibt den Enumerator für die Filter zurück.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		/// <summary>
		/// Gibt den Index des übergebenen Filters zurück.
		/// </summary>
		public int IndexOf(Filter filter)
		{
			return m_List.IndexOf(filter);
		}
		
		/// <summary>
		/// Prüft, ob der Filter-Liste der übergebene Filter enthalten ist.
		/// </summary>
		public bool Contains(Filter filter)
		{
			return m_List.Contains(filter);
		}
		
		/// <summary>
		/// Entfernt alle Filter aus der Filter-Liste.
		/// </summary>
		/// <param name="removePermanent">Permanente Filter explizit löschen</param>
		/// <returns>Gibt an, ob Veränderungen vorgenommen wurden.</returns>
		protected bool ClearIntern(bool removePermanent)
		{
			if (m_List.Count > 0)
			{
				if (removePermanent)
				{
					// Handlers are detached before the list is emptied so that removed filters no
					// longer raise this collection's Changed event.
					foreach(Filter filter in m_List)
					{
						filter.Changed -= new EventHandler(Filter_Changed);
					}

					m_List.Clear();
					return true;
				}
				else
				{
					// Löscht alle Filter, außer den permanenten.
					bool result = false;
					// The index only advances when a permanent filter is kept, because RemoveAt
					// shifts the next element into position i.
					for (int i = 0; i < m_List.Count; )
					{
						Filter filter = (Filter)m_List[i];
						if (!filter.Permanent)
						{
							filter.Changed -= new EventHandler(Filter_Changed);
							m_List.RemoveAt(i);
							result = true;
						}
						else
						{
							++i;
						}
					}
					return result;
				}
			}
			return false;
		}

		/// <summary>
		/// Entfernt alle Filter aus der Filter-Liste.
		/// </summary>
		public virtual void Clear()
		{
			if (ClearIntern(true)) OnChanged();
		}
		
		/// <summary>
		/// Fügt einen Filter der Liste hinzu, wobei vorher eine
		/// Bereinigung der Liste vorgenommen wird.
		/// </summary>
		/// <param name="filter">Der zu setzende Filter</param>
		public void Set(Filter filter)
		{
			if (filter == null) throw new ArgumentNullException("filter");

			// A permanent filter clears every filter, permanent ones included; a non-permanent
			// filter clears only the other non-permanent filters.
			ClearIntern(filter.Permanent);
			Add(filter);
		}
		
		/// <summary>
		/// Erzeugt einen Filter und fügt ihn der Liste hinzu, wobei vorher eine
		/// Bereinigung der Liste vorgenommen wird.
		/// </summary>
		/// <param name="column">Spalte</param>
		/// <param name="type">Query-Typ</param>
		/// <param name="compareValue">Vergleichswert</param>
		/// <param name="permanent">Filter als permanent einfügen</param>
		public void Set(SheetColumn column, QueryTypes type, object compareValue,
			bool permanent)
		{
			Set(new ColumnFilter(column, type, compareValue, permanent));
		}
		
		/// <summary>
		/// Erzeugt einen nicht-permanenten Filter und fügt ihn der Liste hinzu, wobei vorher
		/// eine Bereinigung der Liste vorgenommen wird.
		/// </summary>
		/// <param name="column">Spalte</param>
		/// <param name="type">Query-Typ</param>
		/// <param name="compareValue">Vergleichswert</param>
		public void Set(SheetColumn column, QueryTypes type, object compareValue)
		{
			Set(new ColumnFilter(column, type, compareValue, false));
		}

		/// <summary>
		/// Fügt den Filter der Liste hinzu.
		/// </summary>
		/// <param name="filter">Der hinzuzufügende Filter</param>
		public int Add(Filter filter)
		{
			if (filter == null) throw new ArgumentNullException("filter");

			// An auto filter replaces whatever non-permanent filters depend on the same column, so
			// each column keeps at most one such entry.
			if (filter.IsAutoFilter && filter is ColumnFilter)
			{
				RemoveDepending(((ColumnFilter)filter).Column, false);
			}

			// Subscribing before adding means a later change of the filter itself is reported
			// through Filter_Changed.
			filter.Changed += new EventHandler(Filter_Changed);
			int index = m_List.Add(filter);
			
			// Raised even when RemoveDepending has already reported its removals, so one Add can
			// produce two Changed events.
			OnChanged();

			return index;
		}
		
		/// <summary>
		/// Erzeugt einen Filter und fügt ihn der Liste hinzu.
		/// </summary>
		/// <param name="column">Spalte</param>
		/// <param name="type">Query-Typ</param>
		/// <param name="compareValue">Vergleichswert</param>
		/// <param name="permanent">Filter als permanent einfügen</param>
		public void Add(SheetColumn column, QueryTypes type, object compareValue,
			bool permanent)
		{
			Add(new ColumnFilter(column, type, compareValue, permanent));
		}
		
		/// <summary>
		/// Erzeugt einen nicht-permanenten Filter und fügt ihn der Liste
		/// hinzu.
		/// </summary>
		/// <param name="column">Spalte</param>
		/// <param name="type">Query-Typ</param>
		/// <param name="compareValue">Vergleichswert</param>
		public void Add(SheetColumn column, QueryTypes type, object compareValue)
		{
			Add(new ColumnFilter(column, type, compareValue, false));
		}

		/// <summary>
		/// Entfernt den übergebenen Filter aus der Liste.
		/// </summary>
		/// <param name="filter">Der zu entfernende Filter</param>
		public void Remove(Filter filter)
		{
			// Removing a filter that is not in the list still raises Changed; a null filter throws
			// here before the list is touched.
			filter.Changed -= new EventHandler(Filter_Changed);
			
			m_List.Remove(filter);
			OnChanged();
		}
		
		/// <summary>
		/// Entfernt alle Filter aus der Liste, die wegen Veränderung der
		/// übergebenen Spalte ungültig werden.
		/// </summary>
		/// <param name="column">Die zu überprüfende Spalte</param>
		/// <param name="includePermanent">Gibt an, ob permanente Filter ebenfalls entfernt werden
		/// sollen.</param>
		protected internal void RemoveDepending(SheetColumn column, bool includePermanent)
		{
			// Events are paused so that several removals raise at most one Changed once
			// ResumeEvents runs in the finally block.
			PauseEvents();
			try
			{
				// Matches are collected first because Remove changes m_List, which would
				// invalidate the running enumerator.
				ArrayList toRemove = new ArrayList();
				foreach(Filter filter in m_List)
				{
					if (filter.RemoveDepending(column, includePermanent)) toRemove.Add(filter);
				}
				foreach(Filter filter in toRemove)
				{
					Remove(filter);
				}
			}
			finally
			{
				ResumeEvents();
			}
		}
		
		/// <summary>
		/// Gibt an, ob ein Filter für die übergebene Spalte gesetzt ist.
		/// </summary>
		/// <param name="column">Die zu überprüfende Spalte</param>
		/// <param name="includePermanent">Gibt an, ob auch permanente Filter einbezogen werden
		/// sollen.</param>
		public bool HasFilters(SheetColumn column, bool includePermanent)
		{
			foreach(Filter filter in m_List)
			{
				if (filter.DependsOn(column, includePermanent)) return true;
			}
			return false;
		}

		/// <summary>
		/// Gibt den AutoFilterEntry-Eintrag für die übergebene Spalte zurück.
		/// </summary>
		protected internal AutoFilterEntry GetAutoFilterEntry(SheetColumn column)
		{
			foreach(Filter filter in m_List)
			{
				if (filter.IsAutoFilter && filter is ColumnFilter &&
					((ColumnFilter)filter).Column == column) 
					return ((ColumnFilter)filter).AutoFilterEntry;
			}
			// Returned when no auto filter exists for the column, so callers never receive null.
			return AutoFilterEntry.Empty;
		}
		
		/// <summary>
		/// Wird ausgelöst, wenn das Changed-Ereignis des Filters ausgelöst worden ist.
		/// </summary>
		private void Filter_Changed(object sender, EventArgs e)
		{
			OnChanged();
		}
		
		private bool m_StopEvents;
		private bool m_QueuedChanges;
		
		/// <summary>
		/// Pausiert den Aufruf der Ereignis-Handler.
		/// </summary>
		public void PauseEvents()
		{
			// Pausing resets the queued flag, so a nested PauseEvents discards changes queued by
			// the outer pause, and an inner ResumeEvents ends the pause for both.
			m_QueuedChanges = false;
			m_StopEvents = true;
		}
		
		/// <summary>
		/// Setzt die Auslösung von Ereignissen fort.
		/// </summary>
		public void ResumeEvents()
		{
			m_StopEvents = false;
			// The flag is cleared before OnChanged, so this call raises the event instead of
			// queueing it again.
			if (m_QueuedChanges) OnChanged();
		}
	}


	/// <summary>
	/// Stellt eine sequentiell gefilterte Liste dar.
	/// </summary>
	public class FilterSequence : FilterCollection
	{
		private SheetControl 	m_Sheet;


		/// <summary>
		/// Erzeugt eine neue Filterliste für das übergebene Sheet.
		/// </summary>
		internal FilterSequence(SheetControl sheet) : base()
		{
			m_Sheet = sheet;
		}


		/// <summary>
		/// Löscht alle in die Filterliste aufgenommenen Filter.
		/// </summary>
		/// <param name="removePermanent">Explizites Löschen der permanenten Filter</param>
		public void Clear (bool removePermanent)
		{
			if (ClearIntern(removePermanent)) OnChanged();
		}
		
		/// <summary>
		/// Löscht alle nicht-permanenten Filter aus der Filterliste.
		/// </summary>
		public override void Clear ()
		{
			if (ClearIntern(false)) OnChanged();
		}


		/// <summary>
		/// Löscht alle in die Filterliste aufgenommenen Filter und nimmt einen Filter
		/// auf.
		/// </summary>
		/// <param name="id">Id der Spalte auf die der Filter angewendet wird</param>
		/// <param name="type">Abfragetyp</param>
		/// <param name="compareValue">Aktueller Wert. Abhängig von der Spalte und dem
		/// Abfragetyp. Siehe <see cref="ColumnFilter.Compare"/></param>
		public Filter Set (ColumnId id, QueryTypes type, object compareValue)
		{
			// An id that resolves to no column of the sheet is rejected with
			// ArgumentOutOfRangeException rather than creating a filter.
			SheetColumn column = m_Sheet.Columns[id];
			if (column != null)
			{
				Filter filter = new ColumnFilter(column, type, compareValue, false);
				Set(filter);
				return filter;
			}
			else
			{
				throw new ArgumentOutOfRangeException("id");
			}
		}

		/// <summary>
		/// Löscht alle in die Filterliste aufgenommenen Filter und nimmt einen Filter
		/// auf.
		/// </summary>
		/// <param name="id">Id der Spalte, auf die der Filter angewendet wird.</param>
		/// <param name="type">Abfragetyp</param>
		/// <param name="compareValue">Aktueller Wert. Abhängig von der Spalte und dem
		/// Abfragetyp. Siehe <see cref="ColumnFilter.Compare"/></param>
		/// <param name="permanent">Gibt an, ob der Filter ein permanenter Filter ist.
		/// </param>
		public Filter Set (ColumnId id, QueryTypes type, object compareValue,
			bool permanent)
		{
			SheetColumn column = m_Sheet.Columns[id];
			if (column != null)
			{
				Filter filter = new ColumnFilter(column, type, compareValue, permanent);
				Set(filter);
				return filter;
			}
			else
			{
				throw new ArgumentOutOfRangeException("id");
			}
		}


		/// <summary>
		/// Nimmt einen Abfragetyp auf, der zusätzlich zu den bestehenden
		/// Typen angewendet wird.
		/// </summary>
		/// <param name="id">Id der Spalte auf die der Filter angewendet wird</param>
		/// <param name="type">Abfragetyp</param>
		/// <param name="compareValue">Aktueller Wert. Abhängig von der Spalte und dem
		/// Abfragetyp. Siehe <see cref="ColumnFilter.Compare"/></param>
		public Filter Add (ColumnId id, QueryTypes type, object compareValue)
		{
			SheetColumn column = m_Sheet.Columns[id];
			if (column != null)
			{
				Filter filter = new ColumnFilter(column, type, compareValue, false);
				Add(filter);
				return filter;
			}
			else
			{
				throw new ArgumentOutOfRangeException("id");
			}
		}

		/// <summary>
		/// Nimmt einen Abfragetyp auf, der zusätzlich zu den bestehenden
		/// Typen angewendet wird.
		/// </summary>
		/// <param name="id">Id der Spalte auf die der Filter angewendet wird</param>
		/// <param name="type">Abfragetyp</param>
		/// <param name="compareValue">Aktueller Wert. Abhängig von der Spalte und dem
		/// Abfragetyp. Siehe <see cref="ColumnFilter.Compare"/></param>
		/// <param name="permanent">Gibt an, ob der Filter ein permanenter Filter ist.
		/// </param>
		public Filter Add (ColumnId id, QueryTypes type, object compareValue,
			bool permanent)
		{
			SheetColumn column = m_Sheet.Columns[id];
			if (column != null)
			{
				Filter filter = new ColumnFilter(column, type, compareValue, permanent);
				Add(filter);
				return filter;
			}
			else
			{
				throw new ArgumentOutOfRangeException("id");
			}
		}


		/// <summary>
		/// Gibt an, ob in der Filterliste Filter bezogen auf die übergebene
		/// Spalten-Id aufgenommen sind.
		/// </summary>
		/// <param name="id">Die zu überprüfende Spalten-Id</param>
		/// <param name="includePermanent">Gibt an, ob auch permanente Filter geprüft
		/// werden sollen</param>
		public bool HasFilters(ColumnId id, bool includePermanent)
		{
			SheetColumn column = m_Sheet.Columns[id];
			// An unknown column id counts as having no filters instead of throwing.
			if (column != null) return HasFilters(column, includePermanent);
			return false;
		}


		/// <summary>
		/// Bestimmt, ob der Datensatz den aufgenommenen Filtern entspricht.
		/// </summary>
		/// <param name="excludeColumn">Spalte, die bei Filterung nicht
		/// berücksichtigt werden soll, <c>null</c> für keinen Ausschluß</param>
		public bool FilterRecord(SheetRecord sourceRecord, SheetColumn excludeColumn)
		{
			// Filters are applied in list order and evaluation stops at the first one that rejects
			// the record; an empty list accepts every record.
			foreach (Filter filter in m_List)
			{
				if (!filter.DoFilter(sourceRecord, excludeColumn)) return false;
			}

			return true;
		}

		/// <summary>
		/// Bestimmt, ob der Datensatz den aufgenommenen Filtern entspricht.
		/// </summary>
		public bool FilterRecord(SheetRecord sourceRecord)
		{
			return FilterRecord(sourceRecord, null);
		}
	}
}
