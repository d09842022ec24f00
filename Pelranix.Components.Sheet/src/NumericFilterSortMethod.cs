/*
 * Orders and filters values of mixed numeric CLR types. NumericComparer ranks null and DBNull
 * lowest, then non-numeric objects, which all tie, then numbers by value; in its
 * non-numeric-to-null mode, non-numeric objects rank with null instead. NumericFilterSortMethod
 * has one shared instance per mode. It routes both sorting and the comparison filter queries
 * through the comparer singleton of the same mode, so a column's sort order and its greater or
 * smaller filters agree.
 */
using System;
using System.Windows.Forms;
using System.Collections;
namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// There is one instance per mode, built in the static constructor; the private constructor
	/// limits it to those two.
	/// </summary>
	internal class NumericComparer: IComparer
	{
		static NumericComparer m_Instance;
		static NumericComparer m_InstanceNonNumericToNull;
		bool m_NonNumericToNull;
		
		private NumericComparer(bool nonNumericToNull)
		{
			m_NonNumericToNull = nonNumericToNull;
		}
		
		static NumericComparer()
		{
			m_Instance = new NumericComparer(false);
			m_InstanceNonNumericToNull = new NumericComparer(true);
		}
		
		public static NumericComparer Instance
		{
			get
			{
				return m_Instance;
			}
		}
		
		public static NumericComparer InstanceNonNumericToNull
		{
			get
			{
				return m_InstanceNonNumericToNull;
			}
		}
		
		/// <summary>
		/// Pairs of integral and decimal values compare as decimal, so even two 64-bit values
		/// compare exactly; pairs of float or double values compare as double.
		/// </summary>
		public int Compare(object x, object y)
		{
			#region NUMBER1
			if(x is byte || x is ushort || x is uint || x is ulong || x is sbyte || x is short || x is int || x is long || x is decimal)
			{
				decimal dx = Convert.ToDecimal(x);
				#region NUMBER12
				if(y is byte || y is ushort || y is uint || y is ulong || y is sbyte || y is short || y is int || y is long || y is decimal)
				{
					return dx.CompareTo(Convert.ToDecimal(y));
				}
				else if(y is float || y is double)
				{
					// A double beyond decimal's range, about 7.9e28, throws OverflowException
					// here, and the pair is then compared as doubles. Example: 5 against 1e30
					// gives 5.0.CompareTo(1e30) = -1.
					try
					{
						return dx.CompareTo(Convert.ToDecimal(y));
					}
					catch(OverflowException)
					{
						return Convert.ToDouble(dx).CompareTo(Convert.ToDouble(y));
					}
				}
				else
				{
					// Any non-numeric y, null and DBNull included, ranks below a number.
					return 1;
				}
				#endregion
			}
			else if(x is float || x is double)
			{
				double dx = Convert.ToDouble(x);
				#region NUMBER11
				if(y is float || y is double)
				{
					return dx.CompareTo(Convert.ToDouble(y));
				}
				else
				{
					// Swapping the arguments reuses the other branches, and negating the result
					// keeps the order antisymmetric. Example: Compare(2.5, 3) evaluates Compare(3,
					// 2.5) = 1 and returns -1.
					return -1 * Compare(y, x);
				}
				#endregion
			}
			else
			{
				// In this mode non-numeric x and y values are treated as null, so they tie with
				// each other and with null.
				if(m_NonNumericToNull &&
					!(y is byte) && !(y is sbyte) &&
					!(y is ushort) && !(y is short) &&
					!(y is uint) && !(y is int) &&
					!(y is long) && !(y is ulong) &&
					!(y is float) && !(y is double) &&
					!(y is decimal)
					)
				{
					y = null;
				}
				if(m_NonNumericToNull)
				{
					x = null;
				}
				#region NULL
				// Null and DBNull tie with each other and rank below any other value left in y.
				if(x == null || x == DBNull.Value)
				{
					if(y != null && y != DBNull.Value)
					{
						return -1;
					}
					else
					{
						return 0;
					}
				}
				#endregion
				else
				{
					#region NUMBER3
					// This branch is reached only with the mode off and x a non-null non-numeric
					// object, which ranks below numbers.
					if(y is byte || y is sbyte || y is ushort || y is short ||
						y is uint || y is int || y is long || y is ulong ||
						y is float || y is double || y is decimal)
					{
						return -1;
					}
					#endregion
					else if(y != null && y != DBNull.Value)
					{
						// Non-numeric objects tie regardless of content: "abc" against "xyz" gives
						// 0.
						return 0;
					}
					else
					{
						// Here y is null or DBNull, which ranks below the non-numeric x.
						return 1;
					}
				}
			}
			#endregion
		}
	}
	
	/// <summary>
	/// The mode is fixed at construction, so callers switch modes by picking the other shared
	/// instance.
	/// </summary>
	public class NumericFilterSortMethod: IFilterMethod, IComparer
	{
		private static NumericFilterSortMethod m_Instance;
		private static NumericFilterSortMethod m_InstanceNonNumericToNull;
		
		static NumericFilterSortMethod()
		{
			m_Instance = new NumericFilterSortMethod(false);
			m_InstanceNonNumericToNull = new NumericFilterSortMethod(true);
		}
		
		bool m_NonNumericToNull = true;
		
		private NumericFilterSortMethod(bool toNull)
		{
			m_NonNumericToNull = toNull;
		}
		
		public static NumericFilterSortMethod Instance
		{
			get
			{
				return m_Instance;
			}
		}
		
		public static NumericFilterSortMethod InstanceNonNumericToNull
		{
			get
			{
				return m_InstanceNonNumericToNull;
			}
		}
		
		int IComparer.Compare(object x, object y)
		{
			if(m_NonNumericToNull)
			{
				return NumericComparer.InstanceNonNumericToNull.Compare(x, y);
			}
			else
			{
				return NumericComparer.Instance.Compare(x, y);
			}
		}
		
		public QueryTypes SupportedQueryTypes
		{
			get
			{
				return
					QueryTypes.Is |
					QueryTypes.IsNot |
					QueryTypes.IsEmpty |
					QueryTypes.IsNotEmpty |
					QueryTypes.IsGreater |
					QueryTypes.IsSmaller |
					QueryTypes.IsGreaterOrEqual |
					QueryTypes.IsSmallerOrEqual;
			}
		}
		
		public AutoFilterEntry[] GetAutoFilterEntries(IEnumerable source)
		{
			return null;
		}
		
		public Filter CreateAutoFilter(SheetColumn column, AutoFilterEntry entry)
		{
			return null;
		}
		
		/// <summary>
		/// Ordered queries test the sign of Compare. Example: IsGreater with source 7 and compare
		/// 5.5 gives Compare(7, 5.5) = 1, so the value passes.
		/// </summary>
		public bool FilterResult(QueryTypes type, object source, object compare)
		{
			switch(type)
			{
				case(QueryTypes.IsGreater):
				{
					return ((IComparer) this).Compare(source, compare) > 0;
				}
				case(QueryTypes.IsGreaterOrEqual):
				{
					return ((IComparer) this).Compare(source, compare) >= 0;
				}
				case(QueryTypes.IsSmaller):
				{
					return ((IComparer) this).Compare(source, compare) < 0;
				}
				case(QueryTypes.IsSmallerOrEqual):
				{
					return ((IComparer) this).Compare(source, compare) <= 0;
				}
				case(QueryTypes.Is):
				{
					return ((IComparer) this).Compare(source, compare) == 0;
				}
				case(QueryTypes.IsNot):
				{
					return ((IComparer) this).Compare(source, compare) != 0;
				}
				// The emptiness tests check only null and DBNull and skip the mode's mapping. So
				// in that mode "abc" is not empty here, although Is with a null compare value
				// matches it.
				case(QueryTypes.IsEmpty):
				{
					return (source == null || source == DBNull.Value);
				}
				case(QueryTypes.IsNotEmpty):
				{
					return (source != null && source != DBNull.Value);
				}
				// Any other query type lets every value pass.
				default:
				{
					return true;
				}
			}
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
