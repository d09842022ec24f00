/*
 * Filters and sorts values by their position in an ImageListRelations, so equality and range
 * queries compare positions instead of the values themselves. A position below zero counts as "not
 * related", and every comparison involving such a value fails. SupportOrder decides whether the
 * range query types are offered at all.
 */
namespace Pelranix.Components.Sheet
{
	using System;
	using System.Collections;
	using System.Windows.Forms;

	public class ImageListFilterSortMethod : IFilterMethod, IComparer
	{
		private ImageListRelations m_Relations;
		private bool m_SupportOrder;

		public ImageListFilterSortMethod(ImageListRelations relations, bool supportOrder)
		{
			this.m_Relations = relations;
			this.m_SupportOrder = supportOrder;
		}

		public ImageListFilterSortMethod(ImageListRelations relations) : this(relations, true)
		{ }

		public bool SupportOrder
		{
			get
			{
				return this.m_SupportOrder;
			}
			set
			{
				this.m_SupportOrder = value;
			}
		}

		public QueryTypes SupportedQueryTypes
		{
			get
			{
				// With SupportOrder false, only the equality and emptiness queries are offered.
				if (this.m_SupportOrder)
				{
					return (QueryTypes.Is | QueryTypes.IsNot | QueryTypes.IsEmpty | QueryTypes.IsNotEmpty |
					        QueryTypes.IsGreater | QueryTypes.IsSmaller | QueryTypes.IsGreaterOrEqual | QueryTypes.IsSmallerOrEqual);
				}
				else
				{
					return (QueryTypes.Is | QueryTypes.IsNot | QueryTypes.IsEmpty | QueryTypes.IsNotEmpty);
				}
			}
		}

		public bool FilterResult(QueryTypes type, object source, object compare)
		{
			// Both positions are looked up before the switch, even for the empty checks, which
			// ignore them.
			int sourcePos = this.m_Relations.GetPosition(source);
			int comparePos = this.m_Relations.GetPosition(compare);

			switch (type)
			{
				/* Range methods */
				case QueryTypes.IsGreater:
					return ((sourcePos >= 0) && (comparePos >= 0) && (sourcePos > comparePos));
				case QueryTypes.IsGreaterOrEqual:
					return ((sourcePos >= 0) && (comparePos >= 0) && (sourcePos >= comparePos));
				case QueryTypes.IsSmaller:
					return ((sourcePos >= 0) && (comparePos >= 0) && (sourcePos < comparePos));
				case QueryTypes.IsSmallerOrEqual:
					return ((sourcePos >= 0) && (comparePos >= 0) && (sourcePos <= comparePos));

#region Equals
				/* Equals methods */
				case QueryTypes.Is:
					// Is and IsNot both return false when either value has a negative position, so
					// an unrelated value is neither equal nor unequal to anything.
					return ((sourcePos >= 0) && (comparePos >= 0) && (sourcePos == comparePos));
				case QueryTypes.IsNot:
					return ((sourcePos >= 0) && (comparePos >= 0) && (sourcePos != comparePos));
#endregion
				/* Empty methods */
				case QueryTypes.IsEmpty:
					// Emptiness looks only at the source value, treating null and DBNull as empty.
					return ((source == null) || (source == DBNull.Value));
				case QueryTypes.IsNotEmpty:
					return ((source != null) && (source != DBNull.Value));
			}
			// Any query type not listed above lets the row through.
			return true;
		}

		public AutoFilterEntry[] GetAutoFilterEntries(IEnumerable source)
		{
			return null;
		}

		public Filter CreateAutoFilter(SheetColumn column, AutoFilterEntry entry)
		{
			return null;
		}

		public int Compare(object x, object y)
		{
			// Plain integer comparison of positions, so values with a negative position sort
			// before every related value.
			return this.m_Relations.GetPosition(x).CompareTo(this.m_Relations.GetPosition(y));
		}

		public CompareValueTypeInfo GetCompareValueType(QueryTypes queryType)
		{
			return null;
		}

		public object ConvertAndValidate(object source, QueryTypes queryType)
		{
			return null;
		}
		
		public string CompareValueToString(object compareValue)
		{
			return "";
		}

		public object StringToCompareValue(string compareString)
		{
			return null;
		}
	}
}
