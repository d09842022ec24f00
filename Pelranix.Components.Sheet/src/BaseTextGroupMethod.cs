using System;
using System.Collections;


namespace Pelranix.Components.Sheet {
	/// <summary>
	/// Zusammenfassung für Textdarstellungs-GroupMethod.
	/// </summary>
	public abstract class BaseTextGroupMethod : IGroupMethod, IComparer {
		protected BaseTextGroupMethod() {
		}

		/// <summary>
		/// interne Variable
		/// </summary>
		protected bool m_CaseSensitive = false;


		/// <summary>gibt an ob bei der Suche die Groß- und Kleinschreibung zählt</summary>
		public bool CaseSensitive {
			get	{ return m_CaseSensitive; }
			set { m_CaseSensitive = value; }
		}

		/// <summary>
		/// wandelt ein Objekt in einen String um
		/// </summary>
		/// <param name="data">Objekt</param>
		/// <returns>Stringdarstellung</returns>
		protected abstract string GetString(object data);


		/// <summary>
		/// Implemented explicitly, so callers reach it only through IComparer, for example via
		/// GetComparer.
		/// </summary>
		int IComparer.Compare(object x, object y) {
			if (m_CaseSensitive)
				return Comparer.Default.Compare(GetString(x), GetString(y));
			else
				return  CaseInsensitiveComparer.Default.Compare(GetString(x), GetString(y));
		}


		/// <summary>
		/// holt einen Comparer, welcher Werte lexikographisch anordnet
		/// </summary>
		/// <returns>Comparer</returns>
		public IComparer GetComparer() {
			return this;
		}


		/// <summary>
		/// wandelt ein Objekt derzeugehörigen Wert in einen Gruppennamen um
		/// </summary>
		/// <param name="data">Wert</param>
		/// <returns>Gruppenname</returns>
		public string GetGroupName(object data) {
			return GetString(data);
		}
	}
}
