/*
 * Holds one sort entry, a column id with an ascending or descending direction, and converts it to
 * and from an XML element. CreateXmlNode writes the column id's own node followed by a Direction
 * element holding the enum name. FromXmlNode expects exactly two children in either order and
 * rebuilds the pair, raising XmlException on bad structure or value.
 */
#region Using directives

using System.Xml;

#endregion

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// This class pairs a ColumnId with a SortDirection.
	/// </summary>
	public class ColumnIdDirection
	{
		/// <summary>
		/// These element names are shared with the collection, which uses the outer name to
		/// recognise child entries.
		/// </summary>
		internal const string XmlNodeColumnIdDirection = "ColumnIdDirection";
		internal const string XmlNodeDirection         = "Direction";
		internal              ColumnId      m_ColumnId;
		internal              SortDirection m_Direction;


		public ColumnIdDirection (ColumnId id, SortDirection direction)
		{
			m_ColumnId  = id;
			m_Direction = direction;
		}

		public ColumnId ColumnId 
		{
			get {return m_ColumnId;}
		}
		
		/// <summary>
		/// The column id is fixed after construction; only the direction can change.
		/// </summary>
		public SortDirection Direction 
		{
			get {return m_Direction;}
			set {m_Direction = value;}
		}
		

		internal static ColumnIdDirection FromXmlNode (XmlNode node)
		{
			// Template:
			//	 <ColumnIdDirection>
			// 		<ColumnId/>
			//		<Direction></Direction>
			//	 </ColumnIdDirection>

			if (node.ChildNodes.Count != 2)
				throw new XmlException("Syntax error in ColumnIdDirection-node.");

			// Get ColumnId and Direction-nodes
			//
			XmlNode node_colid, node_dir;
			// Children may come in either order: if the first is not named ColumnId, the second is
			// taken as the id. Only the direction node's name is checked here.
			if (node.ChildNodes[0].Name == "ColumnId")
			{
				node_colid  = node.ChildNodes[0];
				node_dir    = node.ChildNodes[1];
			}
			else
			{
				node_colid  = node.ChildNodes[1];
				node_dir    = node.ChildNodes[0];
			}

			// Create columnid
			//
			ColumnId colid;						
			colid = ColumnId.FromXmlNode (node_colid);

			// Fetch sort direction
			//
			if (node_dir.Name != XmlNodeDirection)
				throw new XmlException("Wrong node '" + node_dir.Name + "' in ColumnIdDirection-node.");

			SortDirection dir;
			// The text must equal an enum name exactly, for example "Descending"; any other
			// spelling or case throws.
			if      (node_dir.InnerText == SortDirection.Ascending.ToString())
				dir = SortDirection.Ascending;
			else if (node_dir.InnerText == SortDirection.Descending.ToString())
				dir = SortDirection.Descending;
			else
				throw new XmlException("Wrong value '" + node_dir.InnerText + "' for Direction-node in ColumnIdDirection-node");

			// and return
			return new ColumnIdDirection (colid, dir);
		}

		internal XmlNode CreateXmlNode (XmlDocument doc)
		{
			// Template:
			//	 <ColumnIdDirection>
			// 		<ColumnId/>
			//		<Direction>Ascending</Direction>
			//	 </ColumnIdDirection>

			XmlNode     node;

			node = doc.CreateElement(XmlNodeColumnIdDirection);
						
			// Insert wrapped ColumnId
			node.AppendChild (m_ColumnId.CreateXmlNode(doc));
		
			// Insert direction
			XmlNode dirNode = doc.CreateElement (XmlNodeDirection);
			dirNode.InnerText = m_Direction.ToString();
			node.AppendChild (dirNode);

			return node;
		}
	}
}
