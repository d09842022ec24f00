using System;
using System.Collections;
using System.Windows.Forms;


namespace Pelranix.Components.Sheet {
	// ************************************************************************
	/// <summary>
	/// verkapselt die von einem SheetControl verwaltete Sortierreihenfolge
	/// </summary>
	public class SortSequence : IEnumerable {
		/// <summary>
		/// Raised with null event args, not EventArgs.Empty; handlers must not read from the args.
		/// </summary>
		public event EventHandler Changed;
		/// <summary>
		/// die Standard-Maximallänge (5)
		/// </summary>
		public const int DefaultMaximumLength = 5;
		/// <summary>
		/// die Standard-Kapazität (128)
		/// </summary>
		public const int DefaultCapacity = 128;
		private SheetControl m_Sheet;

		/// <summary>
		/// interne Liste
		/// </summary>
		private ArrayList m_List = new ArrayList(DefaultCapacity);
		/// <summary>
		/// Maximallänge
		/// </summary>
		private int m_MaximumLength = DefaultMaximumLength;


		/// <summary>
		/// erstellt eine neue Sortierreihenfolge
		/// </summary>
		/// <param name="sheet">zugehöriges SheetControl</param>
		internal SortSequence(SheetControl sheet) { 
			m_Sheet = sheet;
		}


		/// <summary>
		/// gibt die Anzahl der Sortierebenen zurück
		/// </summary>
		public int Count {
			get { return m_List.Count; }
		}
	

		/// <summary>
		/// gibt die Maximallänge zurück oder ändert diese. Ist die Liste länger als die neue
		/// Maximallänge, wird sie automatisch verkürzt.
		/// </summary>
		/// <see cref="SortSequence.ShortenList"/>
		public int MaximumLength {
			get { return m_MaximumLength; }
			set {
				m_MaximumLength = value;
				// Raising the limit never re-adds entries dropped earlier, and Changed fires only
				// when entries are actually cut.
				if (m_MaximumLength < m_List.Count) {
					ShortenList();
					OnChanged();
				} 
			}
		}
		

		/// <summary>
		/// gibt eine der Eintragungen zurück
		/// </summary>
		/// <param name="index">Index (0 bis aktuelle Anzahl)</param>
		/// <returns>Sortierkriterium</returns>
		public SortCriteria this[int index] {
			get	{ return (SortCriteria)m_List[index]; }
		}


		/// <summary>
		/// gibt das erste vorhandene Sortierkriterium zurück. 
		/// Falls noch keine Kriterien in der Tabelle vorhanden sind, wird null
		/// zurückgegeben.
		/// </summary>
		public SortCriteria TopCriteria {
			get {
				if (m_List.Count > 0) 
					return this[0]; 
				return null;
			}
		}


		/// <summary>
		/// gibt die Priorität mit der ersten Spalte zurück.
		/// Falls noch keine Kriterien in der Tabelle vorhanden sind, wird null
		/// zurückgegeben.
		/// </summary>
		public SheetColumn TopColumn {
			get {
				if (m_List.Count > 0) 
					return this[0].Column; 
				return null;
			}
		}
	

		/// <summary>
		/// löst das Ereignis beim SheetControl aus
		/// </summary>
		internal void OnChanged() {
			if (Changed != null)
				Changed(this, null);
		}


		/// <summary>
		/// gibt den IEnumerator der internen Liste zurück
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator() {
			return m_List.GetEnumerator();
		}


		/// <summary>
		/// Index des Elements in der Liste
		/// </summary>
		/// <param name="criteria">Sortierkriterium</param>
		/// <returns>Index bzw -1 falls nicht vorhanden</returns>
		public int IndexOf(SortCriteria criteria) {
			return m_List.IndexOf(criteria);
		}


		/// <summary>
		/// Index der Spalte in der Liste
		/// </summary>
		/// <param name="col">Spalte</param>
		/// <returns>Index bzw -1 falls nicht vorhanden</returns>
		public int IndexOf(SheetColumn col) {
			for (int i = 0; i < m_List.Count; i ++) {
				// Uses Equals on the column, while SortBy(SheetColumn) compares with ==, so both
				// must agree for a column to be found.
				if (((SortCriteria)m_List[i]).Column.Equals(col)) 
					return i;
			}
			
			return -1;
		}


		/// <summary>
		/// Index der Spalte mit der angegebenen ID in der Liste
		/// </summary>
		/// <param name="id">Spalten-ID</param>
		/// <returns>Index bzw -1 falls nicht vorhanden</returns>
		public int IndexOf(ColumnId id) {
			for (int i = 0; i < m_List.Count; i ++) {
				if (((SortCriteria)m_List[i]).ColumnId.Equals(id)) 
					return i;
			}
			
			return -1;
		}


		/// <summary>
		/// fügt ein Kriterium am Ende der Liste an
		/// </summary>
		/// <param name="criteria">Sortierkriterium</param>
		/// <returns>Index im Array oder -1 falls Maxlänge erreicht wurde</returns>
		public int Add(SortCriteria criteria) {
			if (criteria == null) throw(new ArgumentNullException());
			// When the list is full the criterion is dropped silently and Changed is not raised.
			// Duplicate columns are not rejected here.
			if (m_List.Count < m_MaximumLength) {
				int index = m_List.Add(criteria);
				OnChanged();
				return index;
			} else { return -1; }
		}


		/// <summary>
		/// fügt ein Kriterium am Ende der Liste an
		/// </summary>
		/// <param name="col">Spalte</param>
		/// <param name="direction">Richtung</param>
		/// <returns>Index im Array oder -1 falls Maxlänge erreicht wurde</returns>
		public int Add(SheetColumn col, SortDirection direction) {
			return Add(new SortCriteria(col, direction));
		}


		/// <summary>
		/// fügt ein Kriterium am Ende der Liste an
		/// </summary>
		/// <param name="id">Spalten-ID</param>
		/// <param name="direction">Richtung</param>
		/// <returns>Index im Array, -1 falls Spalte nicht gefunden wurde oder -1 falls Maxlänge 
		/// erreicht</returns>
		public int Add(ColumnId id, SortDirection direction) {
			// Unknown IDs return -1, the same value as a full list, so callers cannot tell the two
			// cases apart.
			SheetColumn col = m_Sheet.Columns[id];
			if (col != null)
				return Add(new SortCriteria(col, direction));
			return -1;
		}


		/// <summary>
		/// fügt ein Kriterium am Ende der Liste an
		/// </summary>
		/// <param name="id">Spalten-ID</param> 
		/// <returns>Index im Array, -1 falls Spalte nicht gefunden wurde oder -1 falls Maxlänge 
		/// erreicht</returns>
		public int Add(ColumnId id) {
			return Add(id, SortDirection.Ascending);
		}


		/// <summary>
		/// fügt ein Kriterium am Ende der Liste an
		/// </summary>
		/// <param name="col">Spalte</param>
		/// <returns>Index im Array oder -1 falls Maxlänge erreicht wurde</returns>
		public int Add(SheetColumn col) {
			return Add(col, SortDirection.Ascending);
		}


		/// <summary>
		/// fügt mehrere Kriterien am Ende der Liste an, höchstens bis zur Maximallänge
		/// </summary>
		/// <param name="criterias">Array von Sortierkriterien</param>
		public void AddRange(SortCriteria[] criterias) {
			if (m_List.Count < m_MaximumLength) {
				// Example: maximum 5, 3 entries, 4 new criteria: only the first 2 are kept and the
				// rest are dropped.
				if (m_List.Count + criterias.Length > m_MaximumLength) {
					SortCriteria[] subCriterias = new SortCriteria[m_MaximumLength - m_List.Count];
					for (int i = 0; i < m_MaximumLength - m_List.Count; i ++)
						subCriterias[i] = criterias[i];
					criterias = subCriterias;
				}
				// Changed is raised even for an empty array. Null entries are not checked and
				// enter the list as they are.
				m_List.AddRange(criterias);
				OnChanged();
			}
		}



		/// <summary>
		/// fügt die gegebene Anzahl Kriterien am Ende der Liste an, höchstens bis zur Maximallänge
		/// </summary>
		/// <param name="criterias">Array von SortCriterias</param>
		/// <param name="count">Anzahl der Kriterien, die aus dem Array gelesen werden.</param>
		public void AddRange(SortCriteria[] criterias, int count) {
			if (m_List.Count < m_MaximumLength) {
				// The count is not checked against the array length; a count larger than the array
				// throws IndexOutOfRangeException part-way through after some entries were already
				// added, and Changed is then not raised.
				int limit = Math.Min(count, m_MaximumLength - m_List.Count);
				for (int i = 0; i < limit; i ++)
					m_List.Add(criterias[i]);
				// Raised even when count is zero or less and nothing was added.
				OnChanged();
			}
		}


		/// <summary>
		/// entfernt das Kriterium im Index aus der Sortierfolge
		/// </summary>
		/// <param name="index">Index im Array (0 bis aktuelle Anzahl)</param>
		public void RemoveAt(int index) {
			m_List.RemoveAt(index);
			OnChanged();
		}


		/// <summary>
		/// entfernt die angegebene Spalte aus der Sortierfolge, falls sie vorhanden ist
		/// </summary>
		/// <param name="col">Spalte</param>
		/// <returns>ob Element gelöscht wurde</returns>
		private bool InternRemove(SheetColumn col) {
			// Does not raise Changed, so callers that change more can raise it once at the end.
			int index = IndexOf(col);
			if (index >= 0) {
				m_List.RemoveAt(index);
				return true;
			}
			return false;
		}


		/// <summary>
		/// entfernt die angegebene Spalte aus der Sortierfolge,falls sie vorhanden ist
		/// </summary>
		/// <param name="col">Spalte</param>
		public void Remove(SheetColumn col) {
			if (InternRemove(col)) {
				OnChanged();
			}
		}


		/// <summary>
		/// entfernt die Spalte mit der angegebenen ID aus der Sortierfolge,falls sie vorhanden ist
		/// </summary>
		/// <param name="id">Spalten-ID</param>
		public void Remove(ColumnId id) {
			int index = IndexOf(id);
			if (index >= 0) {
				m_List.RemoveAt(index);
				OnChanged();
			}
		}


		/// <summary>
		/// leert die Sortierfolge
		/// </summary>
		public void Clear() {
			if (m_List.Count > 0) {
				m_List.Clear();
				OnChanged();
			}
		}


		/// <summary>
		/// aktualisiert das zugehörige SheetControl (egal ob es Änderungen am Inhalt gab, siehe auch
		/// ShortenList)
		/// </summary>
		public void Refresh() {
			OnChanged();
		}


		/// <summary>
		/// verkürzt die Liste auf die maximal zulässige Länge. Das Changed-Ereignis wird dabei
		/// nicht ausgelöst.
		/// </summary>
		public void ShortenList() {
			if (m_List.Count > m_MaximumLength) {
				m_List.RemoveRange(m_MaximumLength, m_List.Count - m_MaximumLength);
			}
		}


		/// <summary>
		/// sortiert das SheetControl nach dem angegebenen Kriterium. Die restliche Liste 
		/// verschiebt sich nach unten, sofern die gegebene Spalte bisher noch nicht enthalten war.
		/// </summary>
		/// <param name="col">Spalte</param>
		/// <param name="direction">Richtung</param>
		public void SortBy(SheetColumn col, SortDirection direction) {
			SortBy(new SortCriteria(col, direction));
		}


		/// <summary>
		/// sortiert das SheetControl nach dem angegebenen Kriterium. Die restliche Liste 
		/// verschiebt sich nach unten, sofern die gegebene Spalte bisher noch nicht in der
		/// Liste vorhanden war.
		/// </summary>
		/// <param name="id">Spalten-ID</param>
		/// <param name="direction">Richtung</param>
		public void SortBy(ColumnId id, SortDirection direction) {
			SheetColumn col = m_Sheet.Columns[id];
			if (col != null)
				SortBy(new SortCriteria(col, direction));
		}
		

		/// <summary>
		/// sortiert das SheetControl nach dem angegebenen Kriterium. Die restliche Liste 
		/// verschiebt sich nach unten sofern die gegebene Spalte bisher noch nicht in der
		/// Liste vorhanden war.
		/// </summary>
		/// <param name="criteria">Sortierkriterium</param>
		public void SortBy(SortCriteria criteria) {
			// Removing first keeps each column at most once; inserting at the front moves all
			// other levels down one.
			InternRemove(criteria.Column);
			m_List.Insert(0, criteria);
			// Cuts off the lowest level when the list was already full. Example: maximum 5 with 5
			// entries, a new column pushes the fifth one out.
			ShortenList();
			OnChanged();
		}


		/// <summary>
		/// sortiert das SheetControl nach dem angegebenen Kriterium. Falls die gegebene Spalte
		/// sich derzeit aufsteigend auf Sortierebene 1 befindet, lautet die neue Ordnung absteigend,
		/// sonst aufsteigend. Die restliche Liste verschiebt sich nach unten.
		/// </summary>
		/// <param name="col">Spalte</param>
		public void SortBy(SheetColumn col) {
			SortDirection direction;
			// Repeated calls on the same top column toggle between ascending and descending; any
			// other column, or a descending top column, starts ascending.
			if ((m_List.Count > 0) && (this[0].Column == col) && (this[0].Direction == SortDirection.Ascending))
				direction = SortDirection.Descending;
			else
				direction = SortDirection.Ascending;
			SortBy(new SortCriteria(col, direction));
		}


		/// <summary>
		/// sortiert das SheetControl nach dem angegebenen Kriterium. Falls die gegebene Spalte
		/// sich derzeit aufsteigend auf Sortierebene 1 befindet, lautet die neue Ordnung absteigend.
		/// </summary>
		/// <param name="id">Spalten-ID</param>
		public void SortBy(ColumnId id) {
			SheetColumn col = m_Sheet.Columns[id];
			if (col != null)
				SortBy(col);
		}


		/// <summary>
		/// das SheetControl wird nach den angegebenen Kriterien neu sortiert. Die bisherige Liste
		/// wird geleert und die Kriterien werden bis zur maximalen Länge übernommen.
		/// </summary>
		/// <param name="criterias">Array von Kriterien</param>
		public void SortByRange(SortCriteria[] criterias) {
			// Clears without raising Changed; if the list is already at its maximum length
			// AddRange does nothing, so Changed is raised only when the maximum is above zero.
			m_List.Clear();
			AddRange(criterias);
		}


		/// <summary>
		/// das SheetControl wird nach den angegebenen Kriterien neu sortiert. Die bisherige Liste
		/// wird geleert und die Kriterien werden bis zur maximalen Länge übernommen.
		/// </summary>
		/// <param name="criterias">Array von Sortierkriterien</param>
		/// <param name="count">Anzahl Einträge</param>
		public void SortByRange(SortCriteria[] criterias, int count) {
			m_List.Clear();
			AddRange(criterias, count);
		}
	}
}
