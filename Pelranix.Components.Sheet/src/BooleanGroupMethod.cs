using System.Collections;


namespace Pelranix.Components.Sheet {
	// ************************************************************************
	/// <summary>
	/// Gruppenfilter für boolsche Werte (wahr, falsch, andere).
	/// </summary>
	public class BooleanGroupMethod : IGroupMethod {
		private string m_TrueString;
		private string m_FalseString;
		private string m_OtherString;


		/// <summary>
		/// erstellt einen einfachen BooleanGroupMethod (wahr, falsch, andere)
		/// </summary>
		public BooleanGroupMethod() : this(true.ToString(), false.ToString(), "") {
		}


		/// <summary>
		/// erstellt einen einfachen BooleanGroupMethod (truestring, falsestring, andere)
		/// </summary>
		public BooleanGroupMethod(string truestring, string falsestring) : this(truestring, falsestring, "") {
		}


		/// <summary>
		/// erstellt einen benutzerdefinierten BooleanGroupMethod
		/// </summary>
		public BooleanGroupMethod(string truestring, string falsestring, string otherstring) {
			m_TrueString = truestring;
			m_FalseString = falsestring;
			m_OtherString = otherstring;
		}

		/// <summary>
		/// gibt den Gruppennamen für wahr an (Standard: true.ToString())
		/// </summary>
		public string TrueString {
			get		{ return m_TrueString; }
			set		{ m_TrueString = value; }
		}


		/// <summary>
		/// gibt den Gruppennamen für falsch an (Standard: false.ToString())
		/// </summary>
		public string FalseString {
			get		{ return m_FalseString; }
			set		{ m_FalseString = value; }
		}


		/// <summary>
		/// gibt den Gruppennamen für andere Werte an (Standard: "")
		/// </summary>
		public string OtherString {
			get		{ return m_OtherString; }
			set		{ m_OtherString = value; }
		}


		/// <summary>
		/// holt einen Comparer, welcher wahr vor falsch anordnet
		/// </summary>
		/// <returns>Comparer</returns>
		public IComparer GetComparer() {
			return BooleanComparer.Instance;
		}


		/// <summary>
		/// wandelt einen Wert in einen Gruppennamen um
		/// </summary>
		/// <param name="data">Wert</param>
		/// <returns>Gruppenname</returns>
		public string GetGroupName(object data) {
			if (data is bool) {
				bool b = (bool)data;
				if (b)
					return m_TrueString;
				else
					return m_FalseString;
			} else {
				// Null, DBNull and any non-bool value all land in the one group named by
				// OtherString.
				return m_OtherString;
			}
		}
	}
}
