using System.Windows.Forms;


namespace Pelranix.Components.Sheet {
	// ************************************************************************

	public class SortCriteria {

		internal SheetColumn m_Column;
		internal SortDirection m_Direction;


		/// <summary>
		/// erstellt ein neues SortCriteria
		/// </summary>
		/// <param name="col">Spalte</param>
		/// <param name="direction">Richtung</param>
		public SortCriteria(SheetColumn col, SortDirection direction) {
			// The column is not checked for null; ColumnId and GetColumnIdDirection would throw on
			// a null column.
			m_Column = col;
			m_Direction = direction;
		}


		/// <summary>
		/// erstellt ein neues ColumnIdDirection aus diesem Objekt
		/// </summary>
		/// <returns>entsprechendes ColumnIdDirection</returns>
		public ColumnIdDirection GetColumnIdDirection() {
			return new ColumnIdDirection(m_Column.ColumnId, m_Direction);
		}


		/// <summary>
		/// gibt die Spalte zurück
		/// </summary>
		public SheetColumn Column {
			get	{ return m_Column; }
		}


		/// <summary>
		/// gibt die Spalten-ID zurück
		/// </summary>
		public ColumnId ColumnId {
			get	{ return m_Column.ColumnId; }
		}


		/// <summary>
		/// gibt die Sortierrichtung zurück oder setzt diese
		/// </summary>
		public SortDirection Direction {
			get	{ return m_Direction; }
			set {m_Direction = value; }
		}

	}
}
