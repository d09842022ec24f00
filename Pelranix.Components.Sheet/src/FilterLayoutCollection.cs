using System.Windows.Forms;


namespace Pelranix.Components.Sheet {
	// ************************************************************************
	/// <summary>
	/// klingt komisch, wegen Kompatibilität jetzt aber mal so geblieben...
	/// </summary>
	public class FilterLayoutCollection {

		/// <summary>
		/// Carries no state; only its presence or absence in a SheetLayout matters, and it is never
		/// written to or read from XML.
		/// </summary>
		public FilterLayoutCollection() {
		}
	}
}
