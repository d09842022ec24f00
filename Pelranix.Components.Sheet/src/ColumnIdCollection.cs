using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Verwaltet eine Sammlung von ColumnIds.
	/// </summary>
	public class ColumnIdCollection : ICollection
	{
		private ArrayList m_List;

		/// <summary>
		/// Duplicates are allowed by default; setting this to false checks the current content
		/// first.
		/// </summary>
		private bool m_AllowDoubleIds = true;
		
		
		/// <summary>
		/// Erzeugt eine neue Liste.
		/// </summary>
		public ColumnIdCollection()
		{
			m_List = new ArrayList();
		}
		
		private ColumnIdCollection(IEnumerable enumerable) : this()
		{
			foreach (ColumnId id in enumerable) m_List.Add(id);
		}
		
		/// <summary>
		/// Erzeugt eine neue Liste.
		/// </summary>
		public ColumnIdCollection(ColumnId[] ids) : this((IEnumerable)ids) {}
		
		/// <summary>
		/// Erzeugt eine neue Liste.
		/// </summary>
		public ColumnIdCollection(ColumnIdCollection ids) : this((IEnumerable) ids) {}
		
		/// <summary>
		/// Liefert einen Enumerator.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
		
		/// <summary>
		/// Liefert die ID am angegebenen Index.
		/// </summary>
		public ColumnId this[int index]
		{
			get
			{
				return (ColumnId) m_List[index];
			}
		}

		/// <summary>
		/// Liefert den ersten Wert für die Id.
		/// </summary>
		public ColumnId this[ColumnId id]
		{
			get
			{
				// Lookup uses ArrayList.IndexOf, which calls the stored ids' Equals, so the id
				// returned may differ in its other parts from the one asked for.
				if (m_List.IndexOf(id) >= 0)
				{
					return (ColumnId) m_List[m_List.IndexOf(id)];
				}
				else
				{
					// A missing id throws a plain Exception instead of returning null.
					throw new Exception();
				}
			}
		}
		
		/// <summary>
		/// Liefert den Index der angegebenen Id.
		/// </summary>
		/// <returns>-1 wenn der Wert nicht in der Liste enthalten ist.</returns>
		public int IndexOf (ColumnId id)
		{
			for (int i=0; i < m_List.Count; i++)
			{
				// Calls Equals on the searched id, so a null id throws NullReferenceException.
				if (id.Equals(this[i]))	return i;
			}
			
			return -1;
		}
		
		/// <summary> 
		/// Bestimmt ob die angegebene Id enthalten ist.
		/// </summary>
		public bool Contains(ColumnId id )
		{
			foreach (ColumnId currentId in m_List)
			{
				if (id.Equals(currentId)) return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Liefert oder setzt ob das Hinzufügen oder Angeben von doppelten Schlüsseln
		/// erlaubt ist.
		/// </summary>
		/// <exception cref="Exception"> Bei Setzen auf False wird geworfen wenn doppelts Ids 
		/// enthalten sind.</exception>
		public bool AllowDoubleIds
		{
			get
			{
				return m_AllowDoubleIds;
			}
			set
			{
				if (!value && m_AllowDoubleIds)
				{
					// Every pair is compared, O(n²), and the flag stays unchanged if any pair
					// matches.
					for (int i=0; i < m_List.Count-1 ; i++)
					{
						for (int j=i+1; j < m_List.Count; j++)
						{
							if (this[i].Equals(this[j])) throw new Exception();
						}
					}
				}
				
				m_AllowDoubleIds = value;
			}
		}
		
		// ICollection-Methoden
		/// <summary>
		/// Liefert die Anzahl Elemente.
		/// </summary>
		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}
		
		/// <summary>
		/// Gibt true wenn der Zugriff auf die Collection synchronisiert wird.
		/// </summary>
		public bool IsSynchronized
		{
			get
			{
				return m_List.IsSynchronized;
			}
		}
		
		/// <summary>
		/// Liefert einen Synchonisierungsobjekt. 
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return m_List.SyncRoot;
			}
		}
		

		/// <summary>
		/// Kopiert die Werte in das angegebene Array.
		/// </summary>
		public void CopyTo(System.Array array, int index)
		{
			m_List.CopyTo(array, index);
		}
		
	
		/// <summary>
		/// Fügt der Collection eine ID hinzu.
		/// </summary>
		/// <returns>Der Index der hinzugefügten Id</returns>
		/// <exception cref="Exception"> Geworfen wenn AllowDoubleIds=False ist und
		/// die ID bereits enthalten ist.</exception>
		public int Add(ColumnId id)
		{
			if (!m_AllowDoubleIds && IndexOf(id) >= 0)
			{
				throw new Exception();
			}
			
			return m_List.Add(id);
		}
		

		/// <summary>
		/// Fügt der Collection einen Stringnamen hinzu.
		/// </summary>
		/// <param name="name">Enthält den IDName eines ColumnIds.</param>
		/// <returns>
		/// Der Index der hinzugefügten Id
		/// </returns>
		/// <exception cref="Exception"> Geworfen wenn AllowDoubleIds=False ist und
		/// die Id bereits enthalten ist.</exception>
		public int Add(string name)
		{
			return Add(new ColumnId(name));
		}

		/// <summary>
		/// Fügt die angegebene Kollektion ein.
		/// </summary>
		/// <param name="list">
		/// Die anzuhängende Kollektion.</param>
		/// <exception cref="Exception"> Geworfen wenn AllowDoubleIds=False ist und
		/// die Ids bereits enthalten ist.</exception>
		public void Add(ColumnIdCollection list)
		{
			if (!m_AllowDoubleIds)
			{
				foreach (ColumnId id in list)
				{
					// Only duplicates against existing entries are detected; duplicates within the
					// appended list itself pass.
					if (IndexOf(id) >= 0) throw new Exception();
				}
			}
			
			m_List.AddRange(list);
		}
		
		/// <summary>
		/// Erzeugt eine Liste aus dem übergebenen XML-Knoten.
		/// </summary>
		public static ColumnIdCollection FromXmlNode(XmlNode node)
		{
			ColumnIdCollection newIdCollection = new ColumnIdCollection();

			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.Name == ColumnId.XmlNodeColumnId)
				{
					// Added through Add, so the default of allowing duplicates means repeated ids
					// in the XML are kept.
					newIdCollection.Add(ColumnId.FromXmlNode(child));
				}
				else
				{
					throw new XmlException("Illegal node '" + child.Name + "' in ColumnIdCollection");
				}
			}
			
			return newIdCollection;
		}
		
		/// <summary>
		/// Erzeugt einen XML-Knoten mit dem angegebenen Namen, der alle Ids enthält.
		/// </summary>
		public XmlNode CreateXmlNode(XmlDocument doc, string name)
		{
			// Each id becomes one ColumnId child element, the form FromXmlNode reads back.
			XmlNode parent = doc.CreateElement(name);
			
			foreach (ColumnId id in m_List)
			{
				parent.AppendChild(id.CreateXmlNode(doc));
			}
			
			return parent;
		}
	}
}
