using System;
using System.Collections;


namespace Pelranix.Components.Sheet {

	// ************************************************************************
	/// <summary>
	/// basis für Comparer, die keine Vergleichswerte mit XmlVergleichen besitzen 
	/// </summary>
	public abstract class BaseTextFilterSortMethod : IFilterMethod, IComparer {
		/// <summary>
		/// Defaults to false, so Compare is case-insensitive unless this is set; FilterResult
		/// always compares case-sensitively except for ContainsWithToLower.
		/// </summary>
		private bool m_CaseSensitive;

		/// <summary>
		/// wandelt die Daten in einen String um für Vergleichszwecke
		/// </summary>
		/// <param name="data">Daten</param>
		/// <returns>String Daten</returns>
		protected abstract string GetString(object data);

		/// <summary>gibt an ob bei der Suche die Groß- und Kleinschreibung zählt</summary>
		public bool CaseSensitive {
			get	{ return m_CaseSensitive; }
			set { m_CaseSensitive = value; }
		}

		/// <summary>
		/// gibt die unterstützten Vergleichsarten aus
		/// </summary>
		public QueryTypes SupportedQueryTypes {
			get { return	QueryTypes.Contains | QueryTypes.ContainsNot | QueryTypes.Is |
							QueryTypes.IsNot | QueryTypes.IsEmpty | QueryTypes.IsNotEmpty |
							QueryTypes.IsGreater | QueryTypes.IsSmaller | 
							QueryTypes.IsGreaterOrEqual | QueryTypes.IsSmallerOrEqual |
							QueryTypes.BeginsWith | QueryTypes.BeginsNotWith | 
							QueryTypes.EndsWith | QueryTypes.EndsNotWith |
							QueryTypes.ContainsWithToLower; }
		}


		/// <summary>
		/// berechnet, ob der Wert dem Filter entspricht
		/// </summary>
		/// <param name="type">Vergleichsmethode</param>
		/// <param name="source">Quellwert</param>
		/// <param name="compare">Vergleichswert</param>
		/// <returns>ob der Quellwert den angegebenen Filter erfüllt</returns>
		public bool FilterResult(QueryTypes type, object source, object compare) {
			// GetString may return null; the string branches below then throw
			// NullReferenceException, and only IsEmpty and IsNotEmpty check for null.
			string sourceString = GetString(source);
			string compareString;
			// A string compare value is used as given, so a filter typed as text is not passed
			// through GetString.
			if (compare is string)
				compareString = (string)compare;
			else
				compareString = GetString(compare);
			switch(type) {
				case QueryTypes.Contains:
					// The length check only skips the search early; IndexOf would give the same
					// result without it.
					return ((sourceString.Length >= compareString.Length) && (sourceString.IndexOf(compareString) >= 0));
				case QueryTypes.ContainsNot:
					return ((sourceString.Length < compareString.Length) || (sourceString.IndexOf(compareString) < 0));
				case QueryTypes.Is:
					return (sourceString == compareString);
				case QueryTypes.IsNot:
					return (sourceString != compareString);
				case QueryTypes.IsEmpty:
					// Null, DBNull and a null or empty string all count as empty.
					if ((source == System.DBNull.Value) || (source == null) || (sourceString == null)) 
						return true;
					else
						return (sourceString == "");
				case QueryTypes.IsNotEmpty:
					if ((source == System.DBNull.Value) || (source == null) || (sourceString == null)) 
						return false;
					else
						return (sourceString != "");
				case QueryTypes.IsGreater:
					// The ordering tests use Compare, which honours CaseSensitive, unlike Is and
					// BeginsWith.
					return (Compare(source, compare) > 0);
				case QueryTypes.IsSmaller:
					return (Compare(source, compare) < 0);
				case QueryTypes.IsGreaterOrEqual:
					return (Compare(source, compare) >= 0);
				case QueryTypes.IsSmallerOrEqual:
					return (Compare(source, compare) <= 0);
				case QueryTypes.BeginsWith:
					return ((sourceString.Length >= compareString.Length) && (sourceString.Substring(0, compareString.Length) == compareString));
				case QueryTypes.BeginsNotWith:
					// The length check must come first, since Substring throws when compareString
					// is longer than sourceString.
					return ((sourceString.Length < compareString.Length) || (sourceString.Substring(0, compareString.Length) != compareString));
				case QueryTypes.EndsWith:
					return ((sourceString.Length >= compareString.Length) && (sourceString.Substring(sourceString.Length - compareString.Length, compareString.Length) == compareString));
				case QueryTypes.EndsNotWith:
					return ((sourceString.Length < compareString.Length) || (sourceString.Substring(sourceString.Length - compareString.Length, compareString.Length) != compareString));
				case QueryTypes.ContainsWithToLower:
					// Lowercasing uses the current culture.
					return ((sourceString.ToLower().Contains(compareString.ToLower())));
			}
			// A type not handled here lets every value through.
			return true;
		}


		/// <summary>
		/// Holt einen Array von den möglichen Filtereinträgen
		/// </summary>
		/// <param name="source">Datenquelle</param>
		/// <returns>AutoFilterEnties-Array</returns>
		public AutoFilterEntry[] GetAutoFilterEntries(IEnumerable source) {
			const int MaxResults = 1024;
			ArrayList al = new ArrayList(MaxResults);
			foreach(object ob in source) {
				string str = GetString(ob);
				// Null, DBNull and values whose text is empty are skipped; duplicates are removed
				// by exact, case-sensitive text.
				if ((ob != null) && (ob != DBNull.Value) && (str != null) && (str != "")) {
					if (al.IndexOf(str) < 0) {
						al.Add(str);
					}
					// Once more than 1024 distinct values are found the whole list is dropped and
					// null returned, so callers must allow for null.
					if (al.Count > MaxResults) {
						return null;
					}
				}
			}
			AutoFilterEntry[] ret = new AutoFilterEntry[al.Count];
			// Sorted case-insensitively, so entries differing only in case stay separate but lie
			// next to each other.
			al.Sort(CaseInsensitiveComparer.Default);
			for(int i = 0; i < al.Count; i ++) {
				// The entry text and the compare value are the same string, which FilterResult
				// then takes as is.
				ret[i] = new AutoFilterEntry((string)al[i], al[i]);
			}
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
		/// führt einen Vergleich zweier Objekte in lexikographischer Ordnung aus
		/// </summary>
		/// <param name="x">Objekt 1</param>
		/// <param name="y">Objekt 2</param>
		/// <returns>-1 falls x kleiner ist als y; 0 falls sie gleich sind; +1 falls x
		/// größer ist als y</returns>
		public int Compare(object x, object y) {
			if (m_CaseSensitive)
				return Comparer.Default.Compare(GetString(x), GetString(y));
			else
				return CaseInsensitiveComparer.Default.Compare(GetString(x), GetString(y));
		}


		/// <summary>
		/// gibt den eigenen Datentyp des Vergleichswerts und die dazugehörenden Daten zurück
		/// </summary>
		/// <param name="queryType">der Komparator für den der Typ benötigt wird</param>
		/// <returns>CompareValueTypeInfo-Klasse</returns>
		public CompareValueTypeInfo GetCompareValueType(QueryTypes queryType) {
			// Returns null because no special type information exists for the compare value.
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
			if (source is string)
				return source;
			throw new CompareValueValidationException("Der übergebene Typ ist kein String");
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
		/// wandelt einen String in einen Vergleichswert um. Hier wird der String unverändert
		/// zurückgegeben.
		/// </summary>
		/// <param name="compareString">Zeichenkette mit dem Vergleichswert</param>
		/// <returns>Wert eines bestimmten Datentyps</returns>
		public object StringToCompareValue(string compareString) {
			return compareString;
		}

	}
}
