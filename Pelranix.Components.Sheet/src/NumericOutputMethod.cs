/*
 * Draws numeric cell values and measures them. GetOutputString turns integral, floating or decimal
 * values into text and reports the sign, null and non-numeric cases. Unless the sign mode is
 * SignInText, it formats only the magnitude, so that Output can draw the sign in its own strip at
 * the near or far edge. GetMinimumWidth adds that strip to the measured text, and the same figure
 * drives GetOptimalWidth and the choice to draw ExceedString when a cell is too narrow. Most
 * setters raise OnChanged only when the value changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Pelranix.Components.Sheet
{
	public class NumericOutputMethod : BaseOutputMethod
	{
		SignMode m_SignMode;
		string m_NegativeSignString;
		string m_PositiveSignString;
		bool m_UseNegativeColor;
		Color m_NegativeColor;
		string m_FormatString;
		string m_NonNumericString;
		string m_NullString;
		string m_ExceedString;
		bool m_ShowExceedString;
		
		public NumericOutputMethod()
		: this("{0}", "", "", SignMode.Default)
		{}
		
		public NumericOutputMethod(string formatStr, string nullStr, string nonNumericStr, SignMode signmode)
		{
			// The defaults are a red negative colour that starts switched off, "-" and "+" as sign
			// strings, far and top alignment, and a run of '#' that is shown when the text does
			// not fit.
			m_SignMode = signmode;
			m_NegativeColor = Color.Red;
			m_UseNegativeColor = false;
			m_NegativeSignString = "-";
			m_PositiveSignString = "+";
			m_DefaultAlignment = Alignment.Far;
			m_DefaultVerticalAlignment = Pelranix.Components.Sheet.VerticalAlignment.Top;
			
			m_FormatString = formatStr;
			m_NonNumericString = nonNumericStr;
			m_NullString = nullStr;
			
			m_ExceedString = "########################################";
			m_ShowExceedString = true;
		}
		
		public string NegativeSignString
		{
			get
			{
				return m_NegativeSignString;
			}
			set
			{
				if(value != m_NegativeSignString)
				{
					m_NegativeSignString = value;
					OnChanged();
				}
			}
		}
		
		public string PositiveSignString
		{
			get
			{
				return m_PositiveSignString;
			}
			set
			{
				if(value != m_PositiveSignString)
				{
					m_PositiveSignString = value;
					OnChanged();
				}
			}
		}
		
		public SignMode SignMode
		{
			get
			{
				return m_SignMode;
			}
			set
			{
				if(m_SignMode != value)
				{
					m_SignMode = value;
					OnChanged();
				}
			}
		}
		
		public bool UseNegativeColor
		{
			get
			{
				return m_UseNegativeColor;
			}
			set
			{
				if(m_UseNegativeColor != value)
				{
					m_UseNegativeColor = value;
					OnChanged();
				}
			}
		}
		
		public Color NegativeColor
		{
			get
			{
				return m_NegativeColor;
			}
			set
			{
				// Setting a colour also turns negative colouring on, and it notifies even when the
				// colour is unchanged.
				m_NegativeColor = value;
				m_UseNegativeColor = true;
				OnChanged();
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
				if(m_FormatString != value)
				{
					m_FormatString = value;
					OnChanged();
				}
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
				if(m_NonNumericString != value)
				{
					m_NonNumericString = value;
					OnChanged();
				}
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
				if(m_NullString != value)
				{
					m_NullString = value;
					OnChanged();
				}
			}
		}
		
		public string ExceedString
		{
			get
			{
				return m_ExceedString;
			}
			set
			{
				if(m_ExceedString != value)
				{
					m_ExceedString = value;
					// The exceed text matters only while it is shown, so changes made while it is
					// hidden send no notification.
					if(m_ShowExceedString)
					{
						OnChanged();
					}
				}
			}
		}
		
		public bool ShowExceedString
		{
			get
			{
				return m_ShowExceedString;
			}
			set
			{
				if(m_ShowExceedString != value)
				{
					m_ShowExceedString = value;
					OnChanged();
				}
			}
		}
		
		protected virtual int GetSignWidth(OutputSettings settings)
		{
			// The wider of the two signs is reserved, so the strip has the same width on positive
			// and negative rows and the digits line up.
			SizeF sizeNeg = settings.Graphics.MeasureString(m_NegativeSignString, settings.Font);
			SizeF sizePos = settings.Graphics.MeasureString(m_PositiveSignString, settings.Font);
			
			return Math.Max((int) Math.Ceiling(sizeNeg.Width), (int) Math.Ceiling(sizePos.Width));
		}
		
		/// <summary>
		/// The flags tell callers whether to add sign strings, because outside SignInText mode the
		/// text holds only the magnitude. Example: -42 with "{0}" and SignNear gives "42" with
		/// isNegative true.
		/// </summary>
		internal protected virtual string GetOutputString(object data, out bool isNegative, out bool isNonNumeric, out bool isNull)
		{
			isNegative = false;
			isNonNumeric = false;
			isNull = false;
			#region NUMBER1
			if(data is sbyte || data is short || data is int || data is long)
			{
				long dataLong = Convert.ToInt64(data);
				if(dataLong < 0)
				{
					isNegative = true;
					if(m_SignMode != SignMode.SignInText)
					{
						// The negated local value is passed to String.Format in place of the
						// original data.
						dataLong = -1 * dataLong;
						data = dataLong;
					}
				}
				else
				{
					isNegative = false;
				}
				// An invalid format string yields empty text instead of an exception.
				try
				{
					return String.Format(m_FormatString, data);
				}
				catch
				{
					return "";
				}
			}
			else if(data is byte || data is ushort || data is uint || data is ulong)
			{
				ulong dataUlong = Convert.ToUInt64(data);
				isNegative = false;
				try
				{
					return String.Format(m_FormatString, data);
				}
				catch
				{
					return "";
				}
			}
			else if(data is float || data is double)
			{
				double dataDouble = Convert.ToDouble(data);
				if(dataDouble < 0)
				{
					isNegative = true;
					if(m_SignMode != SignMode.SignInText)
					{
						dataDouble = -1 * dataDouble;
						// A float stays a float after negation, so -1.1f formats as "1.1" rather
						// than with the longer digits of its double value.
						data = data is float ? (object) (float) dataDouble : dataDouble;
					}
				}
				else
				{
					isNegative = false;
				}
				try
				{
					return String.Format(m_FormatString, data);
				}
				catch
				{
					return "";
				}
			}
			else if(data is decimal)
			{
				decimal dataDecimal = (decimal) data;
				if(dataDecimal < 0)
				{
					isNegative = true;
					if(m_SignMode != SignMode.SignInText)
					{
						dataDecimal = -1 * dataDecimal;
						data = dataDecimal;
					}
				}
				else
				{
					isNegative = false;
				}
				try
				{
					return String.Format(m_FormatString, data);
				}
				catch
				{
					return "";
				}
			}
			#endregion
			else if(data == null || data == Convert.DBNull)
			{
				isNull = true;
				return m_NullString;
			}
			else
			{
				isNonNumeric = true;
				return m_NonNumericString;
			}
		}
		
		public override void Output(OutputSettings settings, object data)
		{
			Rectangle rect = settings.Bounds;
			
			bool isNegative;
			bool isNonNumeric;
			bool isNull;
			
			string show = GetOutputString(data, out isNegative, out isNonNumeric, out isNull);
			
			// A value that does not fit, sign strip included, is replaced by ExceedString, and
			// neither the negative colour nor the sign is drawn.
			if(m_ShowExceedString && GetMinimumWidth(settings, show, isNonNumeric, isNull) > settings.Bounds.Width)
			{
				BaseTextOutput(settings, m_ExceedString);
				return;
			}
			
			if(!isNonNumeric && !isNull)
			{
				#region NEGATIVECOLOR
				if(isNegative)
				{
					if(m_UseNegativeColor)
					{
						// Both ForeColor and ForegroundBrush on settings are set to the negative
						// colour before the sign and the number are drawn.
						settings.ForeColor = m_NegativeColor;
						settings.ForegroundBrush = new SolidBrush(m_NegativeColor);
					}
				}
				#endregion
				#region SIGNSPACE
				if(m_SignMode == SignMode.SignFar || m_SignMode == SignMode.SignNear)
				{
					Rectangle rectSign = rect;
					rectSign.Width = GetSignWidth(settings);
					rect.Width -= rectSign.Width;
					// The sign goes on the left for SignNear in left-to-right layout or for
					// SignFar in right-to-left layout, and on the right otherwise. Example: bounds
					// at X 0 with width 100 and a sign width of 8 give a sign at 0 to 8 and text
					// at 8 to 100, or text at 0 to 92 and a sign at 92 to 100.
					if((m_SignMode == SignMode.SignNear && !settings.RightToLeft) ||
						(m_SignMode == SignMode.SignFar && settings.RightToLeft)
						)
					{
						rect.X += rectSign.Width;
					}
					else
					{
						rectSign.X = rect.Right;
					}
					// settings.Bounds points at the sign strip while the sign is drawn, then at
					// the narrowed rectangle for the number.
					settings.Bounds = rectSign;
					if(isNegative)
					{
						BaseTextOutput(settings, m_NegativeSignString);
					}
					else
					{
						BaseTextOutput(settings, m_PositiveSignString);
					}
					settings.Bounds = rect;
				}
				#endregion
			}
			
			BaseTextOutput(settings, show);
		}
		
		public override HeightDependency GetHeightDependency()
		{
			return HeightDependency.None;
		}

		public override int GetHeight(OutputSettings settings, int width, object data)
		{
			return -1;
		}
		
		protected virtual int GetMinimumWidth(OutputSettings settings, string str, bool isNonNumeric, bool isNull)
		{
			// Text width is rounded up, and the sign strip is added only for numeric values in
			// SignNear or SignFar mode. Example: text measuring 31.2 rounds to 32, and with an
			// 8-wide strip gives 40, so a cell 39 wide shows ExceedString.
			SizeF sizeActual = settings.Graphics.MeasureString(str, settings.Font);
			int width = (int) Math.Ceiling(sizeActual.Width);
			if(!isNonNumeric && !isNull)
			{
				if(m_SignMode == SignMode.SignFar || m_SignMode == SignMode.SignNear)
				{
					width += GetSignWidth(settings);
				}
			}
			
			return width;
		}

		/// <summary>
		/// This uses the same measure as the exceed test, so a column at this width shows the value
		/// instead of ExceedString.
		/// </summary>
		public override int GetOptimalWidth(OutputSettings settings, object data)
		{
			bool isNegative;
			bool isNonNumeric;
			bool isNull;
			
			string show = GetOutputString(data, out isNegative, out isNonNumeric, out isNull);
			
			return GetMinimumWidth(settings, show, isNonNumeric, isNull);
		}
	}
}
