/*
 * Builds groups for numeric column values, either by exact value or by ranges. In range mode each
 * value is scaled by base to the power of -GroupDigit, shifted by GroupDigitAddend/base and
 * floored. That integer bucket drives both the comparer from GetComparer and the group name, which
 * formats the bucket's lower and upper bounds. The setters that shape the bucket recompute the
 * cached factor and shift through CalcHelper. Names can be rendered through the linked
 * NumericOutputMethod to carry its format and sign strings.
 */
using System;
using System.Collections;
namespace Pelranix.Components.Sheet
{
	public class NumericGroupMethod: IGroupMethod, IComparer
	{
		bool m_NonNumericToNull = true;
		NumericOutputMethod m_NumericOutputMethod;
		bool m_GroupExactly = true;
		ushort m_GroupDigitBase = 10;
		short m_GroupDigit = 0;
		ushort m_GroupDigitAddend = 0;
		bool m_ShowNormalizedPart;
		string m_FormatString = "{0}";
		bool m_UseNumericOutputMethod = true;
		string m_NonNumericString = "";
		string m_NullString = "";
		
		/// <summary>
		/// These fields cache the scale and shift in both decimal and double; the initial values
		/// already match the defaults of digit 0 and addend 0.
		/// </summary>
		decimal m_HelpFactorDecimal = 1;
		decimal m_HelpAddendDecimal = 0;
		double m_HelpFactorDouble = 1;
		double m_HelpAddendDouble = 0;
		
		public NumericGroupMethod(NumericOutputMethod outputMethod)
		{
			m_NumericOutputMethod = outputMethod;
		}
		
		public NumericGroupMethod()
		: this(null)
		{}
		
		public bool NonNumericToNull
		{
			get
			{
				return m_NonNumericToNull;
			}
			set
			{
				m_NonNumericToNull = value;
			}
		}
		
		public bool GroupExactly
		{
			get
			{
				return m_GroupExactly;
			}
			set
			{
				m_GroupExactly = value;
			}
		}
		
		public short GroupDigit
		{
			get
			{
				return m_GroupDigit;
			}
			set
			{
				if(m_GroupDigit != value)
				{
					m_GroupDigit = value;
					CalcHelper();
				}
			}
		}
		
		public ushort GroupDigitBase
		{
			get
			{
				return m_GroupDigitBase;
			}
			set
			{
				// Bases below 2 are rejected: 0 would divide by zero in CalcHelper, and 1 would
				// leave the factor at 1 for every digit.
				if(value <= 1)
				{
					throw new ArgumentOutOfRangeException();
				}
				if(m_GroupDigitBase != value)
				{
					if(m_GroupDigitAddend >= m_GroupDigitBase)
					{
						m_GroupDigitAddend = 0;
					}
					m_GroupDigitBase = value;
					CalcHelper();
				}
			}
		}
		
		public ushort GroupDigitAddend
		{
			get
			{
				return m_GroupDigitAddend;
			}
			set
			{
				// Keeping the addend below the base keeps the shift addend/base in [0, 1), less
				// than one bucket.
				if(value >= GroupDigitBase)
				{
					throw new ArgumentOutOfRangeException();
				}
				if(m_GroupDigitAddend != value)
				{
					m_GroupDigitAddend = value;
					CalcHelper();
				}
			}
		}
		
		public bool ShowNormalizedPart
		{
			get
			{
				return m_ShowNormalizedPart;
			}
			set
			{
				m_ShowNormalizedPart = value;
			}
		}
		
		public bool UseNumericOutputMethod
		{
			get
			{
				return m_UseNumericOutputMethod;
			}
			set
			{
				m_UseNumericOutputMethod = value;
			}
		}
		
		public string FormatString
		{
			get
			{
				return m_FormatString;
			}
			set
			{
				m_FormatString = value;
			}
		}
		
		public string NonNumericString
		{
			get
			{
				return m_NonNumericString;
			}
			set
			{
				m_NonNumericString = value;
			}
		}
		
		public string NullString
		{
			get
			{
				return m_NullString;
			}
			set
			{
				m_NullString = value;
			}
		}
		
		/// <summary>
		/// Exact grouping sorts with the shared comparer; range grouping returns this object, whose
		/// Compare orders by bucket.
		/// </summary>
		public IComparer GetComparer()
		{
			if(m_GroupExactly)
			{
				return NumericComparer.InstanceNonNumericToNull;
			}
			else
			{
				return this;
			}
		}

		int IComparer.Compare(object x, object y)
		{
			// The mode is applied during normalisation, so the plain comparer is enough. With
			// factor 0.1, for example, 41 and 47 both become 4 and tie.
			return NumericComparer.Instance.Compare(GetNormalisedValue(x), GetNormalisedValue(y));
		}
		
		/// <summary>
		/// The factor is base to the power of -GroupDigit, built by repeated decimal division or
		/// multiplication. Example: base 10 with digit 2 gives 0.01, and digit -1 gives 10, while
		/// digit -29 makes the multiplication throw OverflowException. The shift is addend/base, so
		/// 5/10 gives 0.5.
		/// </summary>
		private void CalcHelper()
		{
			m_HelpFactorDecimal = 1;
			if(m_GroupDigit > 0)
			{
				for(int i=0; i<m_GroupDigit; i++)
				{
					m_HelpFactorDecimal /= m_GroupDigitBase;
				}
			}
			else
			{
				for(int i=0; i<(-1*m_GroupDigit); i++)
				{
					m_HelpFactorDecimal *= m_GroupDigitBase;
				}
			}
			m_HelpFactorDouble = (double) m_HelpFactorDecimal;
			
			m_HelpAddendDecimal = ((decimal) m_GroupDigitAddend) / ((decimal) m_GroupDigitBase);
			m_HelpAddendDouble = ((double) m_GroupDigitAddend) / ((double) m_GroupDigitBase);
		}
		
		/// <summary>
		/// Numbers become floor(value * factor + shift): as decimal for integral and decimal input,
		/// and as double for float and double. Example: factor 0.1 and shift 0.5 map 47 to
		/// floor(5.2) = 5 and 44 to 4. Null and DBNull pass through; other objects become null only
		/// in non-numeric-to-null mode.
		/// </summary>
		private object GetNormalisedValue(object data)
		{
			#region NUMBER1
			if(data is byte || data is ushort || data is uint || data is ulong || data is sbyte || data is short || data is int || data is long || data is decimal)
			{
				decimal dataDecimal = Convert.ToDecimal(data);
				dataDecimal = m_HelpFactorDecimal * dataDecimal;
				dataDecimal += m_HelpAddendDecimal;
				dataDecimal = decimal.Floor(dataDecimal);
				return dataDecimal;
			}
			else if(data is float || data is double)
			{
				double dataFloat = Convert.ToDouble(data);
				dataFloat = m_HelpFactorDouble * dataFloat;
				dataFloat += m_HelpAddendDouble;
				dataFloat = Math.Floor(dataFloat);
				return dataFloat;
			}
			else if(data == null || data == Convert.DBNull)
			{
				return data;
			}
			else if(m_NonNumericToNull)
			{
				return null;
			}
			else
			{
				return data;
			}
			#endregion
		}
		
		/// <summary>
		/// With a linked output method, the value is rendered through GetOutputString. For SignNear
		/// or SignFar, the sign string is then prefixed or appended here, because that text holds
		/// only the magnitude. Otherwise the raw value goes to String.Format.
		/// </summary>
		protected virtual object GetOutputObject(object data)
		{
			if(m_NumericOutputMethod != null && m_UseNumericOutputMethod)
			{
				bool isNegative;
				bool isNonNumeric;
				bool isNull;
				
				string show = m_NumericOutputMethod.GetOutputString(data, out isNegative, out isNonNumeric, out isNull);
				
				SignMode signmode = m_NumericOutputMethod.SignMode;
				if(!isNonNumeric && !isNull)
				{
					if(signmode == SignMode.SignFar || signmode == SignMode.SignNear)
					{
						string sign;
						if(isNegative)
						{
							sign = m_NumericOutputMethod.NegativeSignString;
						}
						else
						{
							sign = m_NumericOutputMethod.PositiveSignString;
						}
						if(signmode == SignMode.SignNear)
						{
							show = sign + show;
						}
						else
						{
							show = show + sign;
						}
					}
				}
				
				return show;
			}
			else
			{
				return data;
			}
		}

		public string GetGroupName(object data)
		{
			if(m_GroupExactly)
			{
				#region NUMBER1
				if(data is byte || data is ushort || data is uint || data is ulong || data is short || data is sbyte || data is int || data is long ||
					data is float || data is double || data is decimal)
				{
					try
					{
						// The value, or the output method's text for it, fills this FormatString;
						// an invalid format gives an empty name.
						return String.Format(m_FormatString, GetOutputObject(data));
					}
					catch
					{
						return "";
					}
				}
				#endregion
				else
				{
					#region NULL
					if(data == null || data == Convert.DBNull)
					{
						return m_NullString;
					}
					#endregion
					#region NONNUMERIC1
					else if(m_NonNumericToNull)
					{
						return m_NullString;
					}
					#endregion
					else
					{
						return m_NonNumericString;
					}
				}
			}
			else
			{
				object normalisedValue = GetNormalisedValue(data);
				#region NUMBER3
				if(normalisedValue is byte || normalisedValue is ushort || normalisedValue is uint || normalisedValue is ulong || normalisedValue is short || normalisedValue is sbyte || normalisedValue is int || normalisedValue is long ||
					normalisedValue is float || normalisedValue is double || normalisedValue is decimal)
				{
					object x = GetNormalisedValue(data);
					object y;
					// The upper bound is the start of the next bucket. Unless ShowNormalizedPart
					// is set, both bounds are mapped back to the value scale by (bucket - shift) /
					// factor. For example, bucket 5 with shift 0.5 and factor 0.1 gives 45 and 55,
					// which covers values from 45 up to, but not including, 55.
					if(x is double)
					{
						double dx = (double) x;
						double dy = dx + 1;
						if(!m_ShowNormalizedPart)
						{
							dx = (dx - m_HelpAddendDouble) / m_HelpFactorDouble;
							dy = (dy - m_HelpAddendDouble) / m_HelpFactorDouble;
						}
						x = dx;
						y = dy;
					}
					else
					{
						decimal dx = (decimal) x;
						decimal dy = dx + 1;
						if(!m_ShowNormalizedPart)
						{
							dx = (dx - m_HelpAddendDecimal) / m_HelpFactorDecimal;
							dy = (dy - m_HelpAddendDecimal) / m_HelpFactorDecimal;
						}
						x = dx;
						y = dy;
					}
					try
					{
						// The lower bound fills {0} and the upper bound fills {1}; the default
						// "{0}" shows only the lower bound, while "{0} - {1}" shows both.
						return String.Format(m_FormatString, GetOutputObject(x), GetOutputObject(y));
					}
					catch
					{
						return "";
					}
				}
				#endregion
				else
				{
					#region NULL
					// In range mode, a non-numeric object shows NullString when the mode turned it
					// into null, and NonNumericString otherwise.
					if(normalisedValue == null || normalisedValue == Convert.DBNull)
					{
						return m_NullString;
					}
					#endregion
					else
					{
						return m_NonNumericString;
					}
				}
			}
		}
	}
}
