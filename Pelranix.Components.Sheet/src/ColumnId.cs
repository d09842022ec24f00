using System;
using System.Xml;

namespace Pelranix.Components.Sheet
{

	/// <summary>
	/// Stellt einen Identifikator für eine Spalte bereit, der auf verschiedene
	/// Weise gebildet werden kann.
	/// </summary>
	public class ColumnId
	{
		internal const string XmlNodeColumnId = "ColumnId";
		internal const string XmlNodeInteger = "Integer";
		internal const string XmlNodeString = "String";
		
		
		private bool m_IntegerSet = false;
		private int m_Int;
		private string m_String = "";
		private object m_Reference = null;
		
		private ColumnId()
		{
		}
		
		/// <summary>
		/// Erzeugt einen neuen Spalten-Identifikator.
		/// </summary>
		/// <param name="i">Ganzzahliger Bezeichner</param>
		public ColumnId(int i)
		{
			m_Int = i;
			m_IntegerSet = true;
		}
		
		/// <summary>
		/// Erzeugt einen neuen Spalten-Identifikator.
		/// </summary>
		/// <param name="str">Stringbasierter Bezeichner</param>
		public ColumnId(string str)
		{
			m_String = str;
		}
		
		/// <summary>
		/// Erzeugt einen neuen Spalten-Identifikator.
		/// </summary>
		/// <param name="reference">Referenz-basierter Bezeichner.</param>
		public ColumnId(object reference)
		{
			m_Reference = reference;
		}
		
		/// <summary>
		/// Erzeugt einen neuen Spalten-Identifikator.
		/// </summary>
		/// <param name="str">Stringbasierter Bezeichner</param>
		/// <param name="reference">Referenz-basierter Bezeichner.</param>
		public ColumnId(string str, object reference) : this(str)
		{
			m_Reference = reference;
		}
		
		/// <summary>
		/// Erzeugt einen neuen Spalten-Identifikator.
		/// </summary>
		/// <param name="i">Ganzzahliger Bezeichner</param>
		/// <param name="str">Stringbasierter Bezeichner</param>
		public ColumnId(int i, string str) : this(i)
		{
			m_String = str;
		}
		
		/// <summary>
		/// Erzeugt einen neuen Spalten-Identifikator.
		/// </summary>
		/// <param name="i">Ganzzahliger Bezeichner</param>
		/// <param name="str">Stringbasierter Bezeichner</param>
		/// <param name="reference">Referenz-basierter Bezeichner.</param>
		public ColumnId(int i, string str, object reference) : this(i, str)
		{
			m_Reference = reference;
		}
		
		/// <summary>
		/// Bildet die Identifikator-Gleichheit ab.
		/// </summary>
		/// <param name="obj">Das zu vergleichende Objekt</param>
		public override bool Equals (object obj)
		{
			if (obj is ColumnId)
			{
				ColumnId other = obj as ColumnId;
				// Equality is not transitive: ids (1,"a") and (2,"b") both equal an id built from
				// (1,"b"), yet not each other.
				if ((m_IntegerSet && other.m_IntegerSet && m_Int.Equals(other.m_Int)) ||
					(m_Reference != null && m_Reference == other.m_Reference) ||
					(m_String != "" && m_String.Equals(other.m_String)))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Bildet die Identifikator-Gleichheit ab.
		/// </summary>
		public static bool operator==(ColumnId id1, ColumnId id2)
		{
			// Two null operands are equal; a single null operand is unequal.
			if (ReferenceEquals(id1, null)) return ReferenceEquals(id2, null);
			return id1.Equals(id2);
		}

		/// <summary>
		/// Bildet die Identifikator-Ungleichheit ab.
		/// </summary>
		public static bool operator !=(ColumnId id1, ColumnId id2)
		{
			return !(id1 == id2);
		}

		/// <summary>
		/// Liefert fuer ein Object dessen Hashcode.
		/// </summary>
		public override int GetHashCode()
		{
			// Only the first set part feeds the hash, so ids that are equal through a different
			// part can hash differently, for example (1,"a") and ("a").
			if (m_IntegerSet)
			{
				return m_Int.GetHashCode();
			}
			else if (m_String != string.Empty)
			{
				return m_String.GetHashCode();
			}
			else if (m_Reference != null)
			{
				return m_Reference.GetHashCode();
			}
			else
			{
				return base.GetHashCode ();
			}
		}
		
		
		/// <summary>
		/// Liefert eine lesbare Darstellung der Id.
		/// </summary>
		/// <returns>Eine lesbare Darstellung der Id.</returns>
		public override String ToString ()
		{
			string str;
			
			// The catch covers an id with no part set, where String throws.
			try
			{
				str = String;
			}
			catch
			{
				str = base.ToString();
			}
			
			return str;
		}
		
		
		/// <summary>
		/// Gibt den ganzzahliger Bezeichner des Identifikators zurück.
		/// </summary>
		/// <exception cref="Exception"> Wird geworfen, wenn kein
		/// ganzzahliger Bezeichner gesetzt ist.</exception>
		public int Int
		{
			get
			{
				if (m_IntegerSet) return m_Int;
				else throw new Exception();
			}
		}
		
		/// <summary>
		/// Gibt den String-Bezeichner des Identifikators zurück.
		/// </summary>
		public string String
		{
			get
			{
				// Falls back to the integer and then the reference's text, so an id built from an
				// integer still returns a string, for example 5 gives "5".
				if (m_String != "") return m_String;
				else if (m_IntegerSet) return Convert.ToString(m_Int);
				else if (m_Reference != null) return m_Reference.ToString();
				else throw new Exception();
			}
		}
		
		/// <summary>
		/// Gibt die Referenz zurück.
		/// </summary>
		public object Reference
		{
			get
			{
				return m_Reference;
			}
		}
		
		/// <summary>
		/// Gibt die gesetzten Bezeichnerbestandteile zurück.
		/// </summary>
		public IdentificationParts IdentificationParts
		{
			get
			{
				IdentificationParts result =
					IdentificationParts.None;
				
				if (m_IntegerSet) result |= IdentificationParts.Integer;
				if (m_String != "") result |= IdentificationParts.String;
				if (m_Reference != null) result |= IdentificationParts.Reference;
				
				return result;
			}
		}
		
		
		/// <summary>
		/// Only integer and string parts are read; any other child element fails the whole load.
		/// </summary>
		internal static ColumnId FromXmlNode(XmlNode node)
		{
			if (node.ChildNodes.Count == 0)
				throw new XmlException("Missing child nodes in ColumnId-node.");
			
			ColumnId newId = new ColumnId();
			
			foreach (XmlNode child in node.ChildNodes)
			{
				switch (child.Name)
				{
				case XmlNodeInteger:
					try
					{
						// Convert.ToInt32 accepts culture-formatted text; values out of the Int32
						// range or non-numeric text are wrapped in an XmlException.
						newId.m_Int = Convert.ToInt32(child.InnerText);
						newId.m_IntegerSet = true;
					}
					catch (Exception exp)
					{
						throw new XmlException("Conversion error with integer value '" +
							child.InnerText + "' in ColumnId-node.", exp);
					}
					break;
				case XmlNodeString:
					newId.m_String = child.InnerText;
					break;
				default:
					throw new XmlException("Unknown child node '" + child.Name +
						"' in ColumnId-node.");
				}
			}
			
			return newId;
		}

		/// <summary>
		/// The reference part is never written, so an id that has only a reference produces an
		/// empty ColumnId element, which FromXmlNode then rejects.
		/// </summary>
		internal XmlNode CreateXmlNode(XmlDocument doc)
		{
			XmlNode parent = doc.CreateElement(ColumnId.XmlNodeColumnId);
			
			if (m_IntegerSet)
			{
				XmlNode child = doc.CreateElement(XmlNodeInteger);
				child.InnerText = Convert.ToString(m_Int);
				parent.AppendChild(child);
			}
			if (m_String != System.String.Empty)
			{
				XmlNode child = doc.CreateElement(XmlNodeString);
				child.InnerText = m_String;
				parent.AppendChild(child);
			}
			
			return parent;
		}
	}
}
