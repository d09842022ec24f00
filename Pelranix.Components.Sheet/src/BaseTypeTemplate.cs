using System.Collections;


namespace Pelranix.Components.Sheet {
	// ************************************************************************
	/// <summary>
	/// Basis für DataTemplates, hält die Methoden für Ausgabe, Sortierung, Gruppierung,
	/// Filterung und Eingabe
	/// </summary>
	public abstract class BaseTypeTemplate : ITypeTemplate {
		/// <summary>
		/// Derived templates fill these in their constructors; members left unset stay null, and
		/// callers must allow for that.
		/// </summary>
		protected IOutputMethod m_OutputMethod;
		protected IComparer m_SortMethod;
		protected IGroupMethod m_GroupMethod;
		protected IFilterMethod m_FilterMethod;
		protected IInputMethod m_InputMethod;


		/// <summary>
		/// erstellt einen neuen BaseTypeTemplate
		/// </summary>
		protected BaseTypeTemplate() {
		}


		/// <summary>
		/// gibt die Ausgabemethode zurück
		/// </summary>
		public IOutputMethod OutputMethod {
			get	{ return m_OutputMethod; }
		}


		/// <summary>
		/// gibt die Sortiermethode zurück
		/// </summary>
		public IComparer SortMethod {
			get	{ return m_SortMethod; }
		}


		/// <summary>
		/// gibt die Gruppiermethode zurück
		/// </summary>
		public IGroupMethod GroupMethod {
			get	{ return m_GroupMethod; }
		}


		/// <summary>
		/// gibt die Filtermethode zurück
		/// </summary>
		public IFilterMethod FilterMethod {
			get	{ return m_FilterMethod; }
		}


		/// <summary>
		/// gibt die Eingabemethode zurück
		/// </summary>
		public IInputMethod InputMethod {
			get	{ return m_InputMethod; }
		}
	}
}
