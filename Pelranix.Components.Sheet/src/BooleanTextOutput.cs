using System;
using System.Windows.Forms;


namespace Pelranix.Components.Sheet {
	// ************************************************************************
	/// <summary>
	/// Textausgabe für boolische Werte. Die Texte für wahr, falsch und andere Werte sind einstellbar,
	/// z.B. "ja" / "nein" statt der Standardtexte.
	/// </summary>
	public class BooleanTextOutput : BaseTextOutputMethod {
		private string m_TrueString;
		private string m_FalseString;
		private string m_OtherString;


		/// <summary>
		/// erstellt einen einfachen BooleanTextOutput (wahr, falsch, andere)
		/// </summary>
		public BooleanTextOutput() : this(true.ToString(), false.ToString(), "") {
		}


		/// <summary>
		/// erstellt einen einfachen BooleanTextOutput (truestring, falsestring, andere)
		/// </summary>
		public BooleanTextOutput(string truestring, string falsestring) : this(truestring, falsestring, "") {
		}


		/// <summary>
		/// erstellt einen benutzerdefinierten BooleanTextOutput
		/// </summary>
		public BooleanTextOutput(string truestring, string falsestring, string otherstring) {
			m_TrueString = truestring;
			m_FalseString = falsestring;
			m_OtherString = otherstring;
		}

		/// <summary>
		/// gibt den Ausgabewert für wahr an (Standard: true.ToString())
		/// </summary>
		public string TrueString {
			get		{ return m_TrueString; }
			set		{ m_TrueString = value; }
		}


		/// <summary>
		/// gibt den Ausgabewert für falsch an (Standard: false.ToString())
		/// </summary>
		public string FalseString {
			get		{ return m_FalseString; }
			set		{ m_FalseString = value; }
		}


		/// <summary>
		/// gibt den Ausgabewert für andere Werte an (Standard: "")
		/// </summary>
		public string OtherString {
			get		{ return m_OtherString; }
			set		{ m_OtherString = value; }
		}


		/// <summary>
		/// gibt den Anzuzeigenden String für diese Spaltenempfehlung zurück
		/// </summary>
		/// <param name="data">der anzuzeigende Wert</param>
		/// <param name="settings">die Einstellungen der Ausgabe</param>
		/// <returns>darzustellender String oder null</returns>
		protected override string GetString(object data, OutputSettings settings) {
			// Non-bool values, including null and DBNull, show OtherString, which is empty by
			// default.
			if (data is bool) {
				bool b = (bool)data;
				if (b)
					return m_TrueString;
				else
					return m_FalseString;
			} else {
				return m_OtherString;
			}
		}
	}
}
