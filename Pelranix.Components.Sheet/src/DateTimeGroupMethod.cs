/*
 * Builds the group names for date and time values in a sheet column, together with the comparer
 * that sorts those groups. GetGroupName first passes each value through the comparer's
 * ConvertValue. A DateTime, or a TimeSpan added to TimeSpanDate, is cut down to the start of its
 * GroupMode bucket. That bucket start is then rendered by the output method if one is set and
 * enabled, and by FormatString otherwise. GroupMode and TimeSpanDate read and write the comparer
 * itself, so the comparer returned by GetComparer always sees the same settings that GetGroupName
 * uses.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
	public class DateTimeGroupMethod : IGroupMethod
	{
		#region Variables

		/// <summary>
		/// Optional renderer; when it is set and UseDateTimeOutputMethod is true, it produces every
		/// group name, including those for null and non-date values.
		/// </summary>
		private DateTimeOutputMethod m_DateTimeOutputMethod;
		private DateTimeComparer m_Comparer;

		private bool m_NonDateTimeToNull = true;
		private bool m_UseDateTimeOutputMethod = true;
		
		/// <summary>
		/// Composite format used for bucket starts when the output method is not used; SetMode
		/// overwrites it.
		/// </summary>
		private string m_FormatString = "{0}";
		private string m_NonDateTimeString = "";
		private string m_NullString = "";
		private string m_FormatExceptionString = "";
		
		#endregion

		#region Constructor

		public DateTimeGroupMethod(DateTimeMode mode, DateTimeCompareMode groupMode, DateTimeOutputMethod outputMethod)
		{
			// SetMode only changes m_FormatString, so it is safe to call before m_Comparer exists.
			this.SetMode(mode);
			
			this.m_Comparer = new DateTimeComparer(mode, groupMode);
			this.m_DateTimeOutputMethod = outputMethod;
		}

		public DateTimeGroupMethod(DateTimeMode mode, DateTimeCompareMode groupMode) : this(mode, groupMode, null)
		{}		
		
		public DateTimeGroupMethod() : this(DateTimeMode.DateTime, DateTimeCompareMode.Exactly)
		{}
		
		#endregion
		
		#region Properties

		public bool NonDateTimeToNull
		{
			get
			{
				return this.m_NonDateTimeToNull;
			}
			set
			{
				this.m_NonDateTimeToNull = value;
			}
		}
		
		public DateTimeCompareMode GroupMode
		{
			get
			{
				return this.m_Comparer.CompareMode;
			}
			set
			{
				this.m_Comparer.CompareMode = value;
			}
		}
		
		public DateTime TimeSpanDate
		{
			get
			{
				return this.m_Comparer.TimeSpanDate;
			}
			set
			{
				this.m_Comparer.TimeSpanDate = value;
			}
		}
		
		public bool UseDateTimeOutputMethod
		{
			get
			{
				return this.m_UseDateTimeOutputMethod;
			}
			set
			{
				this.m_UseDateTimeOutputMethod = value;
			}
		}

		public string FormatString
		{
			get
			{
				return this.m_FormatString;
			}
			set
			{
				this.m_FormatString = value;
			}
		}
		
		public string NonDateTimeString
		{
			get
			{
				return this.m_NonDateTimeString;
			}
			set
			{
				this.m_NonDateTimeString = value;
			}
		}
		
		public string NullString
		{
			get
			{
				return this.m_NullString;
			}
			set
			{
				this.m_NullString = value;
			}
		}
		
		public string FormatExceptionString
		{
			get
			{
				return this.m_FormatExceptionString;
			}
			set
			{
				this.m_FormatExceptionString = value;
			}
		}
		
		#endregion

		#region Public Methods

		public IComparer GetComparer()
		{
			return this.m_Comparer;
		}

		/// <summary>
		/// Only picks the display format: "{0:d}" for the short date and "{0:t}" for the short
		/// time. It does not change the comparer's mode, and any other mode value leaves
		/// FormatString unchanged.
		/// </summary>
		public void SetMode(DateTimeMode mode)
		{
			switch (mode)
			{
				case DateTimeMode.OnlyDate:
					this.m_FormatString = "{0:d}";
					break;
				
				case DateTimeMode.OnlyTime:
					this.m_FormatString = "{0:t}";
					break;
				
				case DateTimeMode.DateTime:
					this.m_FormatString = "{0}";
					break;
			}
		}
		#endregion

		#region Pirvate
			
		/// <summary>
		/// Truncates dt to the first instant of its GroupMode bucket, so that every value in one
		/// bucket gets the same name. Modes not listed here return dt untouched.
		/// </summary>
		private DateTime ChangeDateTimeWithCompareMode(DateTime dt)
		{
			int i;
			
			switch (this.m_Comparer.CompareMode)
			{
				case DateTimeCompareMode.Year:
					return new DateTime(dt.Year, 1, 1);

				case DateTimeCompareMode.Month:
					return new DateTime(dt.Year, dt.Month, 1);

				case DateTimeCompareMode.Week:
					// The culture's first day of the week decides where a week starts. Example: on
					// a Wednesday (3) with Monday (1) first, (3+7-1)%7 = 2, so the date steps back
					// 2 days to Monday. On a Sunday (0) the result is (0+7-1)%7 = 6, so it steps
					// back to the previous Monday.
					int firstDayOfWeek = (int)DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek;
					int offsetDays = (int)(dt.DayOfWeek + 7 - firstDayOfWeek) % 7;
					// The new DateTime drops the time of day, so the week start falls at midnight.
					return new DateTime(dt.Year, dt.Month, dt.Day) - new TimeSpan(offsetDays, 0, 0, 0);

				case DateTimeCompareMode.Day:
					return new DateTime(dt.Year, dt.Month, dt.Day);

				case DateTimeCompareMode.Hour:
					return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0, 0);
					
				case DateTimeCompareMode.HalfHour:
					// Integer division floors the minute; for example, minute 47 gives 47/30*30 =
					// 30. The quarter-hour case gives 47/15*15 = 45.
					i = (int)(dt.Minute / 30) * 30;
					return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, i, 0);
					
				case DateTimeCompareMode.QuarterHour:
					i = (int)(dt.Minute / 15) * 15;
					return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, i, 0);
					
				case DateTimeCompareMode.Minute:
					return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0);
					
				case DateTimeCompareMode.Second:
					return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
					
				default:
					return dt;
			}
		}

		public string GetGroupName(object data)
		{
			data = this.m_Comparer.ConvertValue(data);
			
			if ((data is TimeSpan) || (data is DateTime))
			{
				DateTime date;
				string s;
				
				if (data is DateTime)
				{
					date = (DateTime)data;
				}
				else
				{
					// A TimeSpan is placed on the time line by adding it to TimeSpanDate, so it
					// can be bucketed like a date.
					date = this.m_Comparer.TimeSpanDate + (TimeSpan)data;
				}
				
				date = ChangeDateTimeWithCompareMode(date);

				if (this.m_UseDateTimeOutputMethod && this.m_DateTimeOutputMethod != null)
				{
					return this.m_DateTimeOutputMethod.GetOutputString(date);
				}
				else
				{
					try
					{
						// A FormatString that does not fit a DateTime throws here, and the group
						// is then named FormatExceptionString.
						s = string.Format(this.m_FormatString, date);
					}
					catch (FormatException)
					{
						s = m_FormatExceptionString;
					}
				}
				return s;
			}
			else
			{
				// With an output method active, null and non-date values go to it as well, so
				// NullString and NonDateTimeString are only used without it.
				if (this.m_UseDateTimeOutputMethod && this.m_DateTimeOutputMethod != null)
				{
					return this.m_DateTimeOutputMethod.GetOutputString(data);
				}
				else if (data == null || data == DBNull.Value)
				{
					return this.m_NullString;
				}
				else
				{
					return this.m_NonDateTimeString;
				}
			}
		}

		#endregion
	}
}
