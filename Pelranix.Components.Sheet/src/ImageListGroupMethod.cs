/*
 * Groups and orders cell values through an ImageListRelations lookup. Each value that has a
 * relation is grouped under that relation's group name and ranked by its group number. Any other
 * value falls into a null bucket or an unknown bucket, and UnknownToNull can merge the two.
 */
using System;
using System.Collections;

namespace Pelranix.Components.Sheet
{
	public class ImageListGroupMethod : IGroupMethod, IComparer
	{
		private ImageListRelations m_Relations;
		private string m_NullName = "";
		private string m_UnknownName = "";
		private bool m_UnknownToNull = true;

		public ImageListGroupMethod(ImageListRelations relations)
		{
			m_Relations = relations;
		}

		public string NullName
		{
			get
			{
				return m_NullName;
			}
			set
			{
				m_NullName = value;
			}
		}

		public string UnknownName
		{
			get
			{
				return m_UnknownName;
			}
			set
			{
				m_UnknownName = value;
			}
		}

		public bool UnknownToNull
		{
			get
			{
				return m_UnknownToNull;
			}
			set
			{
				m_UnknownToNull = value;
			}
		}


		public IComparer GetComparer()
		{
			return this;
		}

		/// <summary>
		/// A value with no relation gets NullName when it is null or DBNull, or when UnknownToNull
		/// is set; any other such value gets UnknownName.
		/// </summary>
		public string GetGroupName(object data)
		{
			ImageListRelation ilr = m_Relations[data];
			if(ilr != null)
				return ilr.GroupName;
			else if(m_UnknownToNull || data == null || data == System.DBNull.Value)
				return m_NullName;
			else
				return m_UnknownName;
		}

		/// <summary>
		/// Values without a relation get -2 in the null bucket or -1 as unknown. With UnknownToNull
		/// false, null, an unmatched "x" and a relation with group 3 rank -2, -1 and 3, so they
		/// sort in that order.
		/// </summary>
		public int Compare(object x, object y)
		{
			// perform sorting on groupid
			int a, b;
			ImageListRelation ilr = m_Relations[x];
			if(ilr != null)
				a = ilr.Group;
			else if(m_UnknownToNull || x == null || x == System.DBNull.Value)
				a = -2;
			else
				a = -1;

			ilr = m_Relations[y];
			if(ilr != null)
				b = ilr.Group;
			else if(m_UnknownToNull || y == null || y == System.DBNull.Value)
				b = -2;
			else
				b = -1;

			return a.CompareTo(b);
		}

	}
}
