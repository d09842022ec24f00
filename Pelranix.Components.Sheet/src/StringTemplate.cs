using System;
using System.Windows.Forms;


namespace Pelranix.Components.Sheet {
	// ************************************************************************
	/// <summary>
	/// kompletter DataTemplate für String-Daten
	/// </summary>
	public class StringTemplate : BaseTypeTemplate {

		/// <summary>
		/// erstellt einen neuen StringTemplate
		/// </summary>
		public StringTemplate() {
			// Only output is set; sorting, grouping, filtering and input stay null for string
			// data.
			m_OutputMethod = new DefaultOutput();
		}
	}
}
