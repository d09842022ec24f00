using System.Collections;


namespace Pelranix.Components.Sheet {
	/// <summary>
	/// Darstellungshilfsklasse. Ünterstützt IComparer.
	/// </summary>
	class BooleanComparer : IComparer {
		private BooleanComparer() {
		}


		/// <summary>
		/// The instance is built once in the static constructor and shared by all callers; it has
		/// no state.
		/// </summary>
		static BooleanComparer() {
			m_Instance = new BooleanComparer();
		}


		private static BooleanComparer m_Instance;


		/// <summary>
		/// gibt die Instanz des BooleanComparers zurück
		/// </summary>
		public static BooleanComparer Instance {
			get { return m_Instance; }
		}


		/// <summary>
		/// vergleicht zwei Werte
		/// </summary>
		/// <param name="x">Wert</param>
		/// <param name="y">Comparewert</param>
		/// <returns>Ergebnis des Vergleichs</returns>
		public int Compare(object x, object y){
			bool _x;
			if (x is bool)
				_x = (bool)x;
			else
				_x = false;
			bool _y;
			if (y is bool)
				_y = (bool)y;
			else
				_y = false;
			
			// Orders true before false; non-bool values count as false. Example: Compare(true,
			// null) returns -1, Compare(false, null) returns 0.
			if ((_x == true) && (_y == false))
				return -1;
			else if (_x == _y)
				return 0;
			else
				return 1;
		}
	}
}
