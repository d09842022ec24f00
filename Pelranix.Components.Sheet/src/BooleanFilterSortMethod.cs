using System;
using System.Collections;
using System.Windows.Forms;


namespace Pelranix.Components.Sheet {
	// ************************************************************************
	/// <summary>
	/// Filter für boolsche Werte
	/// </summary>
	public class BooleanFilterSortMethod : IFilterMethod, IComparer {

		private static BooleanFilterSortMethod m_Instance;

		static BooleanFilterSortMethod() {
			m_Instance = new BooleanFilterSortMethod();
		}


		/// <summary>
		/// gibt die statische Instanz zurück
		/// </summary>
		public static BooleanFilterSortMethod Instance {
			get { return m_Instance; }
		}


		/// <summary>
		/// sorgt dafür, daß wahr vor falsch kommt; andere Werte werden wie falsch behandelt
		/// </summary>
		/// <param name="x">Wert</param>
		/// <param name="y">Vergleichswert</param>
		/// <returns>siehe Comparer.Compare</returns>
		int IComparer.Compare(object x, object y) {
			return BooleanComparer.Instance.Compare(x, y);
		}
		

		/// <summary>
		/// gibt die unterstützen Vergleichsarten aus
		/// </summary>
		public QueryTypes SupportedQueryTypes {
			get { return	QueryTypes.Is | QueryTypes.IsNot | QueryTypes.IsEmpty | QueryTypes.IsNotEmpty; }
		}


		/// <summary>
		/// Holt einen Array von den möglichen Filtereinträgen
		/// </summary>
		/// <param name="source">Datenquelle</param>
		/// <returns>AutoFilterEnties-Array</returns>
		public AutoFilterEntry[] GetAutoFilterEntries(IEnumerable source) {
			bool isTrue = false;
			bool isFalse = false;
			foreach(object o in source) {
				if (o is bool) {
					bool b = (bool)o;
					if (b == true)
						isTrue = true;
					else
						isFalse = true;
				}
				// Stops scanning once both values were found, as no further entries are possible.
				if (isTrue) {
					if (isFalse) {
						break;
					}
				}
			}
			// True comes before false in the result, to match BooleanComparer.
			ArrayList al = new ArrayList(2);
			if (isTrue)
				al.Add(new AutoFilterEntry("wahr", true));
			if (isFalse)
				al.Add(new AutoFilterEntry("falsch", false));
			AutoFilterEntry[] ret = new AutoFilterEntry[al.Count];
			al.CopyTo(ret);
			return ret;
		}


		/// <summary>
		/// Bildet einen Filter
		/// </summary>
		/// <param name="column">Spalte, für die der Filter gebildet wird</param>
		/// <param name="entry">AutoFilterEntry, für den der Filter gebildet werden soll.</param>
		public Filter CreateAutoFilter(SheetColumn column, AutoFilterEntry entry) {
			return ColumnFilter.AutoFilter(column, QueryTypes.Is, entry.CompareValue, entry);
		}


		/// <summary>
		/// berechnet, ob der Wert dem Filter entspricht
		/// </summary>
		/// <param name="type">Vergleichsmethode</param>
		/// <param name="source">Quellwert</param>
		/// <param name="compare">Vergleichswert</param>
		/// <returns>ob der Quellwert den angegebenen Filter erfüllt</returns>
		public bool FilterResult(QueryTypes type, object source, object compare) {
			bool _source;
			if (source is bool)
				_source = (bool)source;
			else
				_source = false;
			bool _compare;
			if (compare is bool)
				_compare = (bool)compare;
			else
				_compare = false;
			switch(type) {
				case QueryTypes.Is:
					// Is matches equal bools, and also non-bool source values when the compare
					// value is null or DBNull.
					return (((source is bool) && (compare is bool) && (_source == _compare)) ||
							(!(source is bool) && ((compare == DBNull.Value) || (compare == null))));
				case QueryTypes.IsNot:
					// IsNot is the exact negation of Is for every pair of inputs.
					return ((!(source is bool) || !(compare is bool) || (_source != _compare)) &&
							((source is bool) || ((compare != DBNull.Value) && (compare != null))));
				case QueryTypes.IsEmpty:
					return ((source == null) || (source == DBNull.Value));
				case QueryTypes.IsNotEmpty:
					return ((source != null) && (source != DBNull.Value));
			}
			// Any type not in SupportedQueryTypes lets every value through.
			return true;
		}


		/// <summary>
		/// gibt den eigenen Datentyp des Vergleichswerts und die dazugehörenden Daten zurück
		/// </summary>
		/// <param name="queryType">der Komparator für den der Typ benötigt wird</param>
		/// <returns>CompareValueTypeInfo-Klasse</returns>
		public CompareValueTypeInfo GetCompareValueType(QueryTypes queryType) {
			return null;
		}


		/// <summary>
		/// validiert und konvertiert die gegebenen (DB-)Daten zu dem jeweiligen QueryType entsprechend,
		/// gibt diese Daten zurück
		/// </summary>
		/// <param name="source">Eingabedaten</param>
		/// <param name="queryType">Abfrageart</param>
		/// <returns>Ausgabedaten</returns>
		/// <exception cref="CompareValueValidationException">falls die Daten nicht validiert werden konnten</exception>
		public object ConvertAndValidate(object source, QueryTypes queryType) {
			if (source is bool)
				return source;
			throw new CompareValueValidationException("Der übergebene Typ ist kein Wahrheitswert");
		}
		

		/// <summary>
		/// wandelt den Vergleichswert zu einem String um.
		/// </summary>
		/// <param name="compareValue">Vergleichswert zum filtern</param>
		/// <returns>String-Version des Vergleichswerts</returns>
		public string CompareValueToString(object compareValue) {
			return compareValue.ToString();
		}


		/// <summary>
		/// wandelt einen String in einen Vergleichswert um. Erkannt werden die Stringdarstellungen
		/// von wahr und falsch, bei anderen Werten wird eine Exception ausgelöst.
		/// </summary>
		/// <param name="compareString">Zeichenkette mit dem Vergleichswert</param>
		/// <returns>Wert eines bestimmten Datentyps</returns>
		public object StringToCompareValue(string compareString) {
            // Only the exact culture-invariant texts "True" and "False" are accepted; any other
            // text, including lower case, throws a plain Exception.
            if (compareString == true.ToString())
				return true;
            if (compareString == false.ToString())
				return false;
			throw new Exception();
		}
	}
}
