#region Using directives

using System;
using System.Xml;

#endregion

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// This type is only used for initalizing/restoring the layout (i.e. ColDefinitions and widths) of a SheetControl
	/// </summary>
	public class ColumnLayout
	{
		internal const string XmlNodeColumnLayout = "ColumnLayout";
		internal const string XmlNodeWidth        = "Width";

		internal ColumnId m_ColumnId;
		internal int m_Width;

		
		public ColumnLayout (ColumnId id, int width)
		{
			m_ColumnId = id;
			m_Width  = width;
		}

		public ColumnId ColumnId 
		{
			get {return m_ColumnId;}
		}
		
		public int Width 
		{
			get {return m_Width;}
		}



		/// <summary>
		/// Same two-child layout as ColumnIdDirection, with Width in place of Direction; the
		/// ColumnId child may come first or second.
		/// </summary>
		public static ColumnLayout FromXmlNode (XmlNode node)
		{
			// Template:
			//	 <ColumnLayout>
			// 		<ColumnId/>
			//		<Width></Width>
			//	 </ColumnLayout>

			if (node.ChildNodes.Count != 2)
				throw new XmlException("Syntax error in ColumnLayout-node.");

			// Get ColumnId and Width-nodes
			//
			XmlNode node_colid, node_width;
			if (node.ChildNodes[0].Name == "ColumnId")
			{
				node_colid  = node.ChildNodes[0];
				node_width  = node.ChildNodes[1];
			}
			else
			{
				node_colid  = node.ChildNodes[1];
				node_width  = node.ChildNodes[0];
			}

			// Create columnid
			//
			ColumnId colid;						
			colid = ColumnId.FromXmlNode (node_colid);

			if (node_width.Name != XmlNodeWidth)
				throw new XmlException("Wrong node '" + node_width.Name + "' in ColumnLayout-node.");

			// convert to int
			int width;
			try
			{
				// Convert.ToInt32 uses the current culture; any failure is wrapped in XmlException
				// with the bad text.
				width = Convert.ToInt32 (node_width.InnerText);
			}
			catch (Exception e)
			{
				throw new XmlException ("Conversion error with width value '" + node_width.InnerText + "' in ColumnLayout-node.", e);
			}

			// and return
			return new ColumnLayout (colid, width);
		}

		public XmlNode CreateXmlNode (XmlDocument doc)
		{
			// Template:
			//	 <ColumnLayout>
			// 		<ColumnId/>
			//		<Width></Width>
			//	 </ColumnLayout>

			XmlNode     node;

			node = doc.CreateElement(XmlNodeColumnLayout);
						
			// Insert wrapped ColumnId
			node.AppendChild (m_ColumnId.CreateXmlNode(doc));
		
			// Insert width
			XmlNode widthNode = doc.CreateElement (XmlNodeWidth);
			widthNode.InnerText = m_Width.ToString();
			node.AppendChild (widthNode);

			return node;
		}
	}
}
