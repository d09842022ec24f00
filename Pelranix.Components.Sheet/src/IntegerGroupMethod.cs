/*
 * Groups integer values into bands by dividing them by the integer given to the constructor, so
 * values in the same band compare as equal; other values fall back to case-insensitive comparison.
 */
using System;
using System.Collections;

namespace Pelranix.Components.Sheet
{
	public class IntegerGroupMethod : IGroupMethod
	{
		public IntegerGroupMethod(int irrelevantDigits)
		{
			m_IrrelevantDigits = irrelevantDigits;
			m_Comparer = new IntegerGroupComparer(this);
		}

		protected int m_IrrelevantDigits;
		IntegerGroupComparer m_Comparer;

		#region --- Comparer --------------------
		protected class IntegerGroupComparer : IComparer
		{
			IntegerGroupMethod m_Method;

			protected internal IntegerGroupComparer(IntegerGroupMethod method)
			{
				m_Method = method;
			}
			public int Compare(object x, object y)
			{
				// Every type listed fits Convert.ToInt64, with UInt64 accepted only up to
				// Int64.MaxValue; if either side is anything else, CaseInsensitiveComparer
				// compares both.
				if (!((x is System.Int64) || (x is System.Int32) || (x is System.Int16) || (x is System.SByte) || (x is System.UInt64 && (ulong)x <= 9223372036854775807) || (x is System.UInt32) || (x is System.UInt16) || (x is System.Byte)))
					return CaseInsensitiveComparer.Default.Compare(x, y);
				if (!((y is System.Int64) || (y is System.Int32) || (y is System.Int16) || (y is System.SByte) || (y is System.UInt64 && (ulong)y <= 9223372036854775807) || (y is System.UInt32) || (y is System.UInt16) || (y is System.Byte)))
					return CaseInsensitiveComparer.Default.Compare(x, y);

				// x & y are integers => calculate value of group to x and y and compare
				long cx = Convert.ToInt64(x) / m_Method.m_IrrelevantDigits;
				long cy = Convert.ToInt64(y) / m_Method.m_IrrelevantDigits;

				return cx.CompareTo(cy);
			}

		}
		#endregion

		#region IGroupMethod Members

		public IComparer GetComparer()
		{
			return m_Comparer;
		}

		public string GetGroupName(object data)
		{
			return data.ToString();
		}

		#endregion
	}
}
