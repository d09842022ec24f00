/*
 * Keeps an ordered list of sort entries and saves or restores it as one XML element whose children
 * are the entries' own elements. Lookup by column id is a linear scan that returns the first
 * match.
 */
#region Using directives

using System;
using System.Collections;
using System.Xml;

#endregion

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// This type is only used for initalizing/restoring the sorting of a SheetControl
	/// </summary>
	public class ColumnIdDirectionCollection : IEnumerable
	{
		ArrayList m_List = new ArrayList();

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
		

		public ColumnIdDirection this[int index]
		{
			get {return (ColumnIdDirection) m_List[index];}
		}

		public ColumnIdDirection this[ColumnId id]
		{
			get 
			{
				int i = IndexOf (id); 
				// An id with no entry throws instead of returning null.
				if (i < 0) throw new Exception();
				return (ColumnIdDirection) m_List[i];
			}
		}

		public int Count
		{
			get {return m_List.Count;}
		}
	
		public int IndexOf (ColumnId id)
		{
			int i = 0;
			while (i < m_List.Count)
			{
				if (id.Equals (this[i].m_ColumnId)) 
					return i;
				i++;
			} 

			// else
			return -1;
		}

		/// <summary>
		/// Duplicates are not checked; the return value is the new entry's index.
		/// </summary>
		public int Add (ColumnIdDirection idd)
		{
			return m_List.Add (idd);
		}

		public static ColumnIdDirectionCollection FromXmlNode (XmlNode node)
		{
			ColumnIdDirectionCollection lc = new ColumnIdDirectionCollection ();


			// Every child must be a ColumnIdDirection element; any other node, including text or
			// comment nodes, raises XmlException. The container's own name is not checked.
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.Name == ColumnIdDirection.XmlNodeColumnIdDirection)
				{
					lc.Add (ColumnIdDirection.FromXmlNode(child));
				}
				else
					throw new XmlException("Illegal node '" + child.Name + "' in ColumnIdDirectionCollection");
			}
	
			return lc;
		}


		public XmlNode CreateXmlNode (XmlDocument doc, string name)
		{
			// The caller chooses the container element name.
			XmlNode	node = doc.CreateElement(name);

			foreach (ColumnIdDirection idd in m_List)
			{
				node.AppendChild (idd.CreateXmlNode(doc));
			}

			return node;
		}
	}
}
