/*
 * Orders sheet cell values for sorting, putting null and DBNull first and comparing everything
 * else case-insensitively.
 */
using System;
using System.Collections;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Default comparer for sorting in a SheetControl
	/// </summary>
	public class DefaultSheetComparer : IComparer
	{
		private DefaultSheetComparer()
		{
		}

		public static DefaultSheetComparer m_Default = new DefaultSheetComparer();

		/// <summary>
		/// Gets the default comparer
		/// </summary>
		public static DefaultSheetComparer Default
		{
			get
			{
				return m_Default;
			}
		}

		#region IComparer Members

		/// <summary>
		/// Compares 2 Objects
		/// </summary>
		public int Compare(object x, object y)
		{
			bool xisnull = (x == null) || (x == DBNull.Value);
			bool yisnull = (y == null) || (y == DBNull.Value);
			// Null and DBNull are equal to each other and sort before any other value, e.g.
			// Compare(DBNull.Value, "a") returns -1.
			if (xisnull)
			{
				if (yisnull) return 0;
			}
			if (xisnull) return -1;
			if (yisnull) return 1;

			object xtocompare;
			// Values that are not IComparable are compared by their ToString text, so
			// CaseInsensitiveComparer can still order them.
			if ((x is string) || (x is IComparable)) xtocompare = x;
			else xtocompare = x.ToString();

			object ytocompare;
			if ((y is string) || (y is IComparable)) ytocompare = y;
			else ytocompare = y.ToString();

			return CaseInsensitiveComparer.Default.Compare(xtocompare, ytocompare);
		}

		#endregion

	}
}
