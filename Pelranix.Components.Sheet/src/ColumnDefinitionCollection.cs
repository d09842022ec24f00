#region Using directives

using System;
using System.Collections;

#endregion

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// A collection of column definitions.
	/// </summary>
	public class ColumnDefinitionCollection : IEnumerable
	{
		ArrayList     m_List;

		/// <summary>
		/// creates an empty collection
		/// </summary>
		public ColumnDefinitionCollection()
		{
			m_List = new ArrayList ();
		}

		/// <summary>
		/// creates a collection and fills it with user-generic columns.
		/// </summary>
		public ColumnDefinitionCollection (string[] names) : this()
		{
			foreach (string name in names)
			{
				Add (name);
			}
		}
	
		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		/// <summary>
		/// this method gives the possiblity of partially predefining columns, since all settings you have made for the <see cref="ColumnDefinition">ColumnDefinition</see> are taken over as inital col settings.
		/// </summary>
		/// <param name="cd">a <see cref="ColumnDefinition">ColumnDefinition</see> containing initialization-values</param>
		/// <returns>the <see cref="ColumnDefinition">ColumnDefinition</see> you added</returns>
		public ColumnDefinition Add (ColumnDefinition cd)
		{
			m_List.Add (cd);
			return cd;
		}

		/// <summary>
		/// convenience wrapper
		/// </summary>
		public ColumnDefinition Add (ColumnDefinition cd, ColumnId id)
		{
			cd.ColumnId = id;
			m_List.Add (cd);
			return cd;
		}

		/// <summary>
		/// convenience wrapper
		/// </summary>
		public ColumnDefinition Add (ColumnId columnid)
		{
			ColumnDefinition cd = new ColumnDefinition (columnid);
			m_List.Add (cd);
			return cd;			
		}

		/// <summary>
		/// convenience wrapper for user-generic column
		/// </summary>
		public ColumnDefinition Add (string name)
		{
			ColumnDefinition cd = new ColumnDefinition (new ColumnId (name));
			m_List.Add (cd);
			return cd;			
		}

		/// <summary>
		/// convenience wrapper for system-specific column
		/// </summary>
		public ColumnDefinition Add (int index, string name)
		{
			ColumnDefinition cd = new ColumnDefinition (new ColumnId (index, name));
			m_List.Add (cd);
			return cd;			
		}

		/// <summary>
		/// convenience wrapper for user-generic column
		/// </summary>
		public ColumnDefinition Add (string name, string caption)
		{
			// This uses the (id, name) constructor, so the string lands in Name, not Caption.
			ColumnDefinition cd = new ColumnDefinition (new ColumnId (name), caption);
			m_List.Add (cd);
			return cd;			
		}

		/// <summary>
		/// convenience wrapper for system-specific column
		/// </summary>
		public ColumnDefinition Add (ColumnId id, string caption)
		{
			ColumnDefinition cd = new ColumnDefinition (id, caption);
			m_List.Add (cd);
			return cd;			
		}

		/// <summary>
		/// convenience wrapper for user-generic column
		/// </summary>
		public ColumnDefinition Add (string name, string caption, ITypeTemplate type)
		{
			// This uses the (id, name, type) constructor, so the string lands in Name; Caption
			// stays empty.
			ColumnDefinition cd = new ColumnDefinition (new ColumnId (name), caption, type);
			m_List.Add (cd);
			return cd;			
		}

		/// <summary>
		/// convenience wrapper for system-specific column
		/// </summary>
		public ColumnDefinition Add (ColumnId id, string caption, ITypeTemplate type)
		{
			ColumnDefinition cd = new ColumnDefinition (id, caption, type);
			m_List.Add (cd);
			return cd;			
		}

		/// <summary>
		/// this method gives the possiblity of partially predefining columns, since all settings you have made for the ColumnDefinition are taken over as inital col settings
		/// </summary>
		public ColumnDefinition Insert (int index, ColumnDefinition cd)
		{
			m_List.Insert (index, cd);
			return cd;
		}

		/// <summary>
		/// convenience method: inserts a User-generic Column that is caltulated internally
		/// </summary>
		public ColumnDefinition Insert (int index, string name, string caption)
		{
			// new colid for deferred
			ColumnDefinition cd = new ColumnDefinition (new ColumnId (name), caption);
			m_List.Insert (index, cd);
			return cd;
		}

		/// <summary>
		/// convenience method: inserts a User-generic Column that is caltulated internally
		/// </summary>
		public ColumnDefinition Insert (int index, ColumnId id, string caption)
		{
			// new colid for deferred
			ColumnDefinition cd = new ColumnDefinition (id, caption);
			m_List.Insert (index, cd);
			return cd;
		}

		/// <summary>
		/// convenience method: inserts a User-generic Column that is caltulated internally
		/// </summary>
		public ColumnDefinition Insert (int index, string name, string caption, ITypeTemplate type)
		{
			// new colid for deferred
			ColumnDefinition cd = new ColumnDefinition (new ColumnId (name), caption, type);
			m_List.Insert (index, cd);
			return cd;
		}

		/// <summary>
		/// convenience method: inserts a User-generic Column that is caltulated internally
		/// </summary>
		public ColumnDefinition Insert (int index, ColumnId id, string caption, ITypeTemplate type)
		{
			ColumnDefinition cd = new ColumnDefinition (id, caption, type);
			m_List.Insert (index, cd);
			return cd;
		}
		
		public bool IsDefined (ColumnId id)
		{
			foreach (ColumnDefinition cd in m_List)
			{
				if (cd.ColumnId.Equals(id))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Linear search by ColumnId.Equals; returns null when not found, unlike the layout and
		/// sort collections, which throw.
		/// </summary>
		public ColumnDefinition this [ColumnId id] 
		{
			get 
			{		
				foreach (ColumnDefinition cd in m_List)
				{
					if (cd.ColumnId.Equals(id))
						return cd;
				}
				return null;
			}
		}
	}
}
