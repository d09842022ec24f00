/*
 * Maps cell values to image indexes, descriptions, group numbers and group names.
 * ImageListRelations keeps the relations in an ArrayList in insertion order, and it is searched
 * linearly for each lookup. The image-list output and group methods use its indexer to turn a cell
 * value into a relation.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Pelranix.Components.Sheet
{
	public class ImageListRelation
	{
		private object m_Reference;
		private int m_Image;
		private string m_Description;
		private int m_Group;
		private string m_GroupName;

		/// <summary>
		/// The short form reuses the image index as the group number and the description as the
		/// group name.
		/// </summary>
		public ImageListRelation(object reference, int image, string description) : this(reference, image, description, image, description)
		{
		}

		public ImageListRelation(object reference, int image, string description, int group, string groupName)
		{
			m_Reference = reference;
			m_Image = image;
			m_Description = description;
			m_Group = group;
			m_GroupName = groupName;
		}

		public object Reference
		{
			get { return m_Reference; }
			set { m_Reference = value; }
		}
		
		public int Image
		{
			get { return m_Image; }
			set { m_Image = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public int Group
		{
			get { return m_Group; }
			set { m_Group = value; }
		}

		public string GroupName
		{
			get { return m_GroupName; }
			set { m_GroupName = value; }
		}
	}


	public class ImageListRelations : IEnumerable
	{
		private ArrayList m_List;

		public ImageListRelations()
		{
			m_List = new ArrayList();
		}

	
		public ImageListRelation this[object reference]
		{
			get { return GetItem(reference); }
		}

		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		/// <summary>
		/// Returns the first relation whose Reference.Equals the argument, so the earlier of two
		/// duplicate references wins. Boxed values match only if their types match too: a reference
		/// of int 1 matches data int 1 but not long 1.
		/// </summary>
		protected ImageListRelation GetItem(object reference)
		{
			foreach(ImageListRelation ilr in m_List)
				if(ilr.Reference.Equals(reference))
					return ilr;
			return null;
		}

		/// <summary>
		/// Uses the same Equals test as the indexer and returns -1 when nothing matches.
		/// </summary>
		public int GetPosition(object reference)
		{
			for(int i = 0; i < m_List.Count; i++)
				if(((ImageListRelation)m_List[i]).Reference.Equals(reference))
					return i;
			return -1;
		}

		/// <summary>
		/// Returns the new index from the ArrayList, and duplicate references are not rejected.
		/// </summary>
		public int Add(ImageListRelation ilr)
		{
			return m_List.Add(ilr);
		}

		public ImageListRelation Add(object reference, int image, string description)
		{
			return Add(reference, image, description, image, description);
		}

		public ImageListRelation Add(object reference, int image, string description, int group, string groupName)
		{
			ImageListRelation ilr = new ImageListRelation(reference, image, description, group, groupName);
			m_List.Add(ilr);
			return ilr;
		}

		public void Insert(int index, ImageListRelation ilr)
		{
			m_List.Insert(index, ilr);
		}

		public void Insert(int index, object reference, int image, string description)
		{
			Insert(index, reference, image, description, image, description);
		}

		public void Insert(int index, object reference, int image, string description, int group, string groupName)
		{
			ImageListRelation ilr = new ImageListRelation(reference, image, description, group, groupName);
			m_List.Insert(index, ilr);
		}

		public void Remove(ImageListRelation ilr)
		{
			m_List.Remove(ilr);
		}

		public void RemoveAt(int index)
		{
			m_List.RemoveAt(index);
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
	}
}
