using System;
using System.Xml;
using System.Windows.Forms;


namespace Pelranix.Components.Sheet {
	// ************************************************************************
	/// <summary>
	/// Die Klasse enthält alle erlaubten Layout-Einstellungen eines SheetControls und kann als
	/// Instanz zu einem SheetControl hinzugefügt und von dort auch wieder entfernt werden.
	/// Benutzen Sie die von SheetControl zur Verfügung gestellten Funktionen um das Layout dort
	/// zu setzen und abrufen.
	/// Die Klasse enthält auch statische Funktionen um Layouts zu speichern und zu laden.
	/// </summary>
	public class SheetLayout {
		/// <summary>
		/// These constants fix the XML layout format; renaming any node name makes previously saved
		/// layout files load without that part.
		/// </summary>
		internal const string XmlVersion = "1.0";
		internal const string XmlEncoding = "utf-8";
		internal const string XmlStandalone = "yes";
		internal const string XmlNamespace = "Pelranix.Components.Sheet";
		internal const string XmlNodeSheetLayout = "SheetLayout";
		internal const string XmlNodeDisplayScheme = "DisplayScheme";
		internal const string XmlNodeColumnLayouts = "ColumnLayouts";
		internal const string XmlNodeVisibleColumns = "VisibleColumns";
		internal const string XmlNodeSortSequence = "SortSequence";
		internal const string XmlNodeFilters = "Filters";
		internal const string XmlNodeGroupSequence = "GroupSequence";
		internal const string XmlNodeAppearance = "Appearance";

		internal DisplayScheme m_DisplayScheme;
		internal ColumnLayoutCollection m_ColumnLayouts;
		internal ColumnIdCollection m_VisibleColumns;
		internal ColumnIdDirectionCollection m_SortSequence;
		internal FilterLayoutCollection m_Filters;
		internal ColumnIdDirectionCollection m_GroupSequence;
		internal SheetAppearance m_Appearance;


		/// <summary>
		/// gibt ein leeres SheetLayout zurück
		/// </summary>
		public static SheetLayout Empty {
			// Every call builds a new instance, so callers may change the result without affecting
			// other users of Empty.
			get	{ 
				SheetLayout x = new SheetLayout(); 
				x.m_Appearance = SheetAppearance.NotSpecified;
				x.m_ColumnLayouts = null;
				x.m_DisplayScheme = null;
				x.m_Filters = null;
				x.m_GroupSequence = null;
				x.m_SortSequence = null;
				x.m_VisibleColumns = null;
				return x;
			}
		}


		/// <summary>
		/// gibt alle Anteile zurück, die auch vorhanden, also nicht null sind (im Gegensatz zu
		/// materialize)
		/// </summary>
		public SheetLayoutParts SupportedParts {
			// A part counts as present when its field is non-null; Appearance counts only when it
			// is not NotSpecified, because it is a value type.
			get	{ 
				SheetLayoutParts parts = SheetLayoutParts.None;
				if (m_DisplayScheme != null) 
					parts |= SheetLayoutParts.DisplayScheme;
				if (m_ColumnLayouts != null) 
					parts |= SheetLayoutParts.ColumnStyles;
				if (m_VisibleColumns != null) 
					parts |= SheetLayoutParts.VisibleColumns;
				if (m_SortSequence != null) 
					parts |= SheetLayoutParts.SortSequence;
				if (m_Filters != null) 
					parts |= SheetLayoutParts.Filters;
				if (m_GroupSequence != null) 
					parts |= SheetLayoutParts.GroupedColumns;
				if (m_Appearance != SheetAppearance.NotSpecified) 
					parts |= SheetLayoutParts.Appearance;
				return parts; 
			}
		}


		/// <summary>
		/// gibt das Farbschema zurück
		/// </summary>
		public DisplayScheme DisplayScheme {
			get	{ return m_DisplayScheme; }
			set	{ m_DisplayScheme = value; }
		}


		/// <summary>
		/// gibt die Spaltenstile zurück
		/// </summary>
		public ColumnLayoutCollection ColumnLayouts {
			get	{ return m_ColumnLayouts; }
			set	{ m_ColumnLayouts = value; }
		}


		/// <summary>
		/// gibt die sichtbaren Spalten zurück
		/// </summary>
		public ColumnIdCollection VisibleColumns {
			get	{ return m_VisibleColumns; }
			set	{ m_VisibleColumns = value; }
		}


		/// <summary>
		/// gibt die Sortierreihenfolge zurück
		/// </summary>
		public ColumnIdDirectionCollection SortSequence {
			get	{ return m_SortSequence; }
			set	{ m_SortSequence = value; }
		}


		/// <summary>
		/// gibt die Filter zurück
		/// </summary>
		public FilterLayoutCollection Filters {
			get	{ return m_Filters; }
			set	{ m_Filters = value; }
		}


		/// <summary>
		/// gibt die Gruppierreihenfolge zurück
		/// </summary>
		public ColumnIdDirectionCollection GroupSequence {
			get	{ return m_GroupSequence; }
			set	{ m_GroupSequence = value; }
		}


		/// <summary>
		/// gibt die Darstellungsart zurück
		/// </summary>
		public SheetAppearance Appearance {
			get	{ return m_Appearance; }
			set	{ m_Appearance = value; }
		}


		/// <summary>
		/// lädt ein SheetLayout aus einer XML-Datei
		/// </summary>
		/// <param name="filename">zu ladende Datei</param>
		/// <returns>geladenes SheetLayout</returns>
		/// <exception cref="System.ArgumentException">fehlerhaftes XML-Format</exception>
		public static SheetLayout FromXmlFile(string filename) {
			XmlDocument doc = new XmlDocument();
			// With no resolver, external entities and DTDs referenced by the file are not fetched
			// while loading.
			doc.XmlResolver = null;
			doc.Load(filename);
			return FromXmlDocument(doc);
		}

		
		/// <summary>
		/// lädt ein SheetLayout aus einem XML-String
		/// </summary>
		/// <param name="xml">zu ladender XML-String</param>
		/// <returns>geladenes SheetLayout</returns>
		/// <exception cref="System.ArgumentException">fehlerhaftes XML-Format</exception>
		public static SheetLayout FromXml(string xml) {
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			return FromXmlDocument(doc);
		}


		/// <summary>
		/// lädt ein SheetLayout aus XmlDokument
		/// </summary>
		/// <param name="doc">zu ladendes XmlDocument</param>
		/// <returns>geladenes SheetLayout</returns>
		/// <exception cref="System.ArgumentException">fehlerhaftes XML-Format</exception>
		private static SheetLayout FromXmlDocument(XmlDocument doc) {
			XmlNode node = null;
			// The document may hold only one element at top level, and it must be SheetLayout; a
			// second element or any other name throws XmlException, not the ArgumentException
			// named above.
			foreach (XmlNode n in doc.ChildNodes) {
				if (n.NodeType == XmlNodeType.Element) {
					if (node == null && n.Name == XmlNodeSheetLayout) {
						node = n;
					} else {
						throw(new XmlException("Wrong file format."));
					}
				}
			}
			// Reaching here with node null means no element at all, which is rejected the same
			// way.
			if (node != null) {
				SheetLayout layout = new SheetLayout();
				foreach (XmlNode n in node.ChildNodes) {
					// Children are matched by name only and the namespace is ignored; unknown
					// nodes are skipped, and a repeated node overwrites the earlier value.
					switch (n.Name) {
						case SheetLayout.XmlNodeDisplayScheme:
							//not yet supported
							break;
						case SheetLayout.XmlNodeColumnLayouts:
							layout.m_ColumnLayouts = ColumnLayoutCollection.FromXmlNode(n);
							break;
						case SheetLayout.XmlNodeVisibleColumns:
							layout.m_VisibleColumns = ColumnIdCollection.FromXmlNode(n);
							break;
						case SheetLayout.XmlNodeSortSequence:
							layout.m_SortSequence = ColumnIdDirectionCollection.FromXmlNode(n);
							break;
						case SheetLayout.XmlNodeGroupSequence:
							layout.m_GroupSequence = ColumnIdDirectionCollection.FromXmlNode(n);
							break;
						case SheetLayout.XmlNodeAppearance:
							// Only exact, case-sensitive enum names are recognised; any other text
							// leaves the appearance NotSpecified instead of throwing.
							if (n.InnerText == SheetAppearance.Appointments.ToString()) 
								layout.m_Appearance = SheetAppearance.Appointments;
							else if (n.InnerText == SheetAppearance.Cards.ToString()) 
								layout.m_Appearance = SheetAppearance.Cards;
							else if (n.InnerText == SheetAppearance.Grid.ToString()) 
								layout.m_Appearance = SheetAppearance.Grid;
							else
								layout.m_Appearance = SheetAppearance.NotSpecified;
							break;
					}
				}
				return layout;
			} else {
				throw(new XmlException("Wrong file format."));
			}
		}


		/// <summary>
		/// speichert diesen SheetLayout in eine XML-Datei
		/// </summary>
		/// <param name="filename">Dateiname</param>
		public void SaveXmlFile(string filename) {
			XmlDocument doc = CreateXmlDocument();
			doc.Save(filename);
		}


		/// <summary>
		/// erstellt einen XML-String mit diesem SheetLayout
		/// </summary>
		/// <param name="preserveWhitespace">soll Whitespace beibehalten werden?</param>
		/// <returns>XML-String</returns>
		public string GetXml(bool preserveWhitespace) {
			XmlDocument doc = CreateXmlDocument();
			// Set after the document is built, so it has effect only on how OuterXml is produced.
			doc.PreserveWhitespace = preserveWhitespace;
			return doc.OuterXml;
		}
		

		/// <summary>
		/// erstellt ein XmlDocument mit diesem SheetLayout
		/// </summary>
		internal XmlDocument CreateXmlDocument() {
			XmlDocument doc = new XmlDocument();
			XmlDeclaration dec = doc.CreateXmlDeclaration(XmlVersion, XmlEncoding, XmlStandalone);
			doc.AppendChild(dec);
			// Only the root gets the namespace; child elements are created without one, and
			// loading compares plain names, so both must stay consistent.
			XmlNode root = doc.CreateElement(XmlNodeSheetLayout, XmlNamespace);
			// Null parts are left out entirely, so a reloaded layout reports the same
			// SupportedParts. Display scheme and filters are never written.
			if (m_ColumnLayouts != null)
				root.AppendChild(m_ColumnLayouts.CreateXmlNode(doc, XmlNodeColumnLayouts));
			if (m_VisibleColumns != null)
				root.AppendChild(m_VisibleColumns.CreateXmlNode(doc, XmlNodeVisibleColumns));
			if (m_SortSequence != null)
				root.AppendChild(m_SortSequence.CreateXmlNode(doc, XmlNodeSortSequence));
			if (m_GroupSequence != null)
				root.AppendChild(m_GroupSequence.CreateXmlNode(doc, XmlNodeGroupSequence));
			if (m_Appearance != SheetAppearance.NotSpecified) {
				XmlNode node = doc.CreateElement(XmlNodeAppearance);
				node.InnerText = m_Appearance.ToString();
				root.AppendChild(node);
			}
			// The root is appended after its children, after the declaration, so the declaration
			// stays the first node.
			doc.AppendChild(root);
			return doc;
		}

	}
}
