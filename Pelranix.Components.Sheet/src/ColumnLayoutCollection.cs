/*
 * Keeps an ordered list of column id and width pairs and saves or restores it as one XML element
 * with one ColumnLayout child per entry, in list order. Lookup by id scans linearly and returns
 * the first match.
 */
#region Using directives

using System;
using System.Collections;
using System.Xml;

#endregion

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// This type is only used for initalizing/restoring the layout (i.e. ColDefinitions and widths) of a SheetControl
	/// </summary>
	public class ColumnLayoutCollection : IEnumerable
	{
		ArrayList m_List = new ArrayList();

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		public ColumnLayout this[int index]
		{
			get {return (ColumnLayout) m_List[index];}
		}

		public ColumnLayout this[ColumnId id]
		{
			get 
			{
				int i = IndexOf (id); 
				// A missing id throws rather than returning null.
				if (i < 0) throw new Exception();
				return (ColumnLayout) m_List[i];
			}
		}
	
		public int IndexOf (ColumnId id)
		{
			for (int  i=0; i < m_List.Count; i++)
			{
				if (id.Equals (this[i].m_ColumnId)) 
					return i;
			} 

			// else
			return -1;
		}


		/// <summary>
		/// There is no duplicate check; the return value is the index of the added entry.
		/// </summary>
		public int Add (ColumnLayout layout)
		{
			return m_List.Add (layout);
		}
	


		public static ColumnLayoutCollection FromXmlNode (XmlNode node)
		{
			ColumnLayoutCollection lc = new ColumnLayoutCollection ();


			// Any child not named ColumnLayout, including text or comment nodes, raises
			// XmlException; the container name is not checked.
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.Name == ColumnLayout.XmlNodeColumnLayout)
				{
					lc.Add (ColumnLayout.FromXmlNode(child));
				}
				else
					throw new XmlException("Illegal node '" + child.Name + "' in ColumnLayoutCollection");
			}
	
			return lc;
		}

		public XmlNode CreateXmlNode (XmlDocument doc, string name)
		{
			XmlNode	node = doc.CreateElement(name);

			foreach (ColumnLayout layout in m_List)
			{
				node.AppendChild (layout.CreateXmlNode(doc));
			}

			return node;
		}
	}
}
