/*
 * Compares, filters and formats date and time values for sheet columns. Before comparing, the
 * comparer turns each cell value into one form: a DateTime, a TimeSpan, null, or a marker for
 * values it cannot read. The filter-sort method owns one comparer and passes its Mode,
 * TimeSpanDate and NonDateTimeToNull properties straight to it, so a change applies to the next
 * sort, filter or auto-filter list. A TimeSpan is turned into a date by adding a base date, which
 * is set to the day the object was created. The output method is separate from the comparer and
 * keeps its own base date and format string.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
    /// <summary>
    /// Internal object which is used to sort and compare dates.
    /// </summary>
    internal class DateTimeComparer : IComparer
    {
        #region Public Constructors

        public DateTimeComparer()
            : this(DateTimeMode.DateTime, DateTimeCompareMode.Exactly)
        {
        }

        public DateTimeComparer(DateTimeMode mode)
            : this(mode, DateTimeCompareMode.Exactly)
        {
        }

        /// <summary>
        /// The base date is read once, when the comparer is built, and keeps that day until
        /// TimeSpanDate is set, even after midnight.
        /// </summary>
        public DateTimeComparer(DateTimeMode mode, DateTimeCompareMode comparemode)
        {
            m_TimeSpanDate = DateTime.Now.Date;
            m_DateTimeMode = mode;
            m_DateTimeCompareMode = comparemode;
        }
        #endregion

        #region Public Properties

        public DateTimeMode Mode
        {
            get
            {
                return m_DateTimeMode;
            }
            set
            {
                m_DateTimeMode = value;
            }
        }

        /// <summary>
        /// The setter keeps only the date part, so an added TimeSpan counts from midnight: setting
        /// 5 March 14:30 stores 5 March 00:00.
        /// </summary>
        public DateTime TimeSpanDate
        {
            get
            {
                return m_TimeSpanDate;
            }
            set
            {
                m_TimeSpanDate = value.Date;
            }
        }

        public DateTimeCompareMode CompareMode
        {
            get
            {
                return m_DateTimeCompareMode;
            }
            set
            {
                m_DateTimeCompareMode = value;
            }
        }
        
        /// <summary>
        /// When true (the field default), values that cannot be read as dates become null and sort
        /// with the empty cells. When false, they become a marker that sorts above null.
        /// </summary>
        public bool NonDateTimeToNull
        {
            get
            {
                return m_NonDateTimeToNull;
            }
            set
            {
                m_NonDateTimeToNull = value;
            }
        }
        #endregion

        #region IComparer Member

        /// <summary>
        /// Normalizes one value according to the mode. OnlyTime yields a TimeSpan time of day.
        /// DateTime yields a full DateTime, and OnlyDate yields a DateTime cut to midnight. Compare
        /// and FilterResult both run their operands through this first, so a string in a readable
        /// date format sorts like the date it parses to.
        /// </summary>
        internal object ConvertValue(object x)
        {
            if (m_DateTimeMode == DateTimeMode.OnlyTime)
            {
                if (x is TimeSpan)
                {
                    // Adding to the base date and then taking TimeOfDay wraps at 24 hours: a
                    // TimeSpan of 26 hours gives next day 02:00, so the result is 02:00.
                    DateTime date = m_TimeSpanDate + (TimeSpan)x;
                    return date.TimeOfDay;
                }
                if (x is DateTime)
                    return ((DateTime)x).TimeOfDay;

                if (x is String)
                {
                    try
                    {
                        DateTime dt;
                        // Parsing follows the current culture. Only the time of day is kept, so
                        // any date part in the string is dropped in this mode.
                        dt = Convert.ToDateTime((string)x);
                        return dt.TimeOfDay;
                    }
                    catch (System.FormatException)
                    {
                        // The boxed integer 1 is the marker for an unreadable value. Compare
                        // treats it as larger than null and equal to another marker.
                        return (m_NonDateTimeToNull ? null : (object)1);
                    }
                    catch (System.OverflowException) // string too long
                    {
                        return (m_NonDateTimeToNull ? null : (object)1);
                    }
                    
                }
                // Empty values always become null, whatever NonDateTimeToNull says.
                if (x == null || x == DBNull.Value)
                    return null;
                // Any other type, such as a number, is handled like a string that failed to parse.
                return (m_NonDateTimeToNull ? null : (object)1);
            }
            else // time and day or only date
            {
                // In DateTime and OnlyDate modes, a TimeSpan is placed on the base date, so 1:30
                // becomes base date 01:30 instead of wrapping.
                DateTime dt;
                if (x is DateTime)
                    dt = (DateTime)x;
                else if (x is TimeSpan)
                    dt = m_TimeSpanDate + (TimeSpan)x;
                else if (x is String)
                {
                    try
                    {
                        dt = Convert.ToDateTime((string)x);
                    }
                    catch (System.FormatException)
                    {
                        return (m_NonDateTimeToNull ? null : (object)1);
                    }
                    catch (System.OverflowException) // string too long
                    {
                        return (m_NonDateTimeToNull ? null : (object)1);
                    }
                    
                }
                else
                {
                    if (x == null || x == DBNull.Value)
                        return null;
                    // In these modes a non-date, non-string value becomes an empty string instead
                    // of the boxed 1. Compare then takes its String branch: it sorts below any
                    // DateTime and equal to another such value.
                    return (m_NonDateTimeToNull ? null : "");
                }
                // Cutting to midnight makes two values on the same day compare equal, even in
                // Exactly compare mode.
                if (m_DateTimeMode == DateTimeMode.OnlyDate)
                    return dt.Date;
                return dt;
            }
        }

        /// <summary>
        /// Cuts both values down to the start of the chosen unit and compares the results, so
        /// values in the same year, month, week, hour and so on count as equal. Any compare mode
        /// not listed returns 0.
        /// </summary>
        private int CompareWithMode(DateTime xd, DateTime yd)
        {
            DateTime x, y;
            switch (m_DateTimeCompareMode)
            {
                case DateTimeCompareMode.Year:
                    return xd.Year.CompareTo(yd.Year);
                case DateTimeCompareMode.Month:
                    xd = new DateTime(xd.Year, xd.Month, 1);
                    yd = new DateTime(yd.Year, yd.Month, 1);
                    return xd.CompareTo(yd);
                case DateTimeCompareMode.Week:
                    // The first day of the week comes from the current culture. With Monday first
                    // (1), a Sunday (0) gives (0 + 7 - 1) % 7 = 6, so it moves back six days to
                    // the Monday before it.
                    int wdayoffset = (int)DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek;
                    int daydiff1 = (((int)xd.DayOfWeek) + 7 - wdayoffset) % 7;
                    int daydiff2 = (((int)yd.DayOfWeek) + 7 - wdayoffset) % 7;
                    x = new DateTime(xd.Year, xd.Month, xd.Day) - new TimeSpan(daydiff1, 0, 0, 0);
                    y = new DateTime(yd.Year, yd.Month, yd.Day) - new TimeSpan(daydiff2, 0, 0, 0);
                    return x.CompareTo(y);
                case DateTimeCompareMode.Day:
                    x = new DateTime(xd.Year, xd.Month, xd.Day);
                    y = new DateTime(yd.Year, yd.Month, yd.Day);
                    return x.CompareTo(y);
                case DateTimeCompareMode.Hour:
                    x = new DateTime(xd.Year, xd.Month, xd.Day, xd.Hour, 0, 0);
                    y = new DateTime(yd.Year, yd.Month, yd.Day, yd.Hour, 0, 0);
                    return x.CompareTo(y);
                case DateTimeCompareMode.HalfHour:
                    // Integer division rounds the minute down to the half hour: 47 / 30 * 30 = 30,
                    // so 10:47 and 10:31 both become 10:30.
                    int xdmin = (xd.Minute / 30) * 30;
                    int ydmin = (yd.Minute / 30) * 30;
                    x = new DateTime(xd.Year, xd.Month, xd.Day, xd.Hour, xdmin, 0);
                    y = new DateTime(yd.Year, yd.Month, yd.Day, yd.Hour, ydmin, 0);
                    return x.CompareTo(y);
                case DateTimeCompareMode.QuarterHour:
                    xdmin = (xd.Minute / 15) * 15;
                    ydmin = (yd.Minute / 15) * 15;
                    x = new DateTime(xd.Year, xd.Month, xd.Day, xd.Hour, xdmin, 0);
                    y = new DateTime(yd.Year, yd.Month, yd.Day, yd.Hour, ydmin, 0);
                    return x.CompareTo(y);
                case DateTimeCompareMode.Minute:
                    x = new DateTime(xd.Year, xd.Month, xd.Day, xd.Hour, xd.Minute, 0);
                    y = new DateTime(yd.Year, yd.Month, yd.Day, yd.Hour, yd.Minute, 0);
                    return x.CompareTo(y);
                case DateTimeCompareMode.Second:
                    x = new DateTime(xd.Year, xd.Month, xd.Day, xd.Hour, xd.Minute, xd.Second);
                    y = new DateTime(yd.Year, yd.Month, yd.Day, yd.Hour, yd.Minute, yd.Second);
                    return x.CompareTo(y);
            }
            return 0;
        }

        /// <summary>
        /// Sort order after conversion, from highest to lowest: DateTime and TimeSpan values, then
        /// the empty-string marker, then the boxed 1 marker, then null. Within each kind, values
        /// are compared by their content.
        /// </summary>
        public int Compare(object x, object y)
        {
            x = ConvertValue(x);
            y = ConvertValue(y);

            if (x is DateTime)
            {
                if (y is DateTime)
                {
                    // Exactly compares full ticks. Every other compare mode goes through
                    // CompareWithMode.
                    if (m_DateTimeCompareMode == DateTimeCompareMode.Exactly)
                        return ((DateTime)x).CompareTo(y);
                    else
                        return CompareWithMode((DateTime)x,(DateTime)y);
                }
                // A DateTime sorts above any value of another kind.
                return 1;
            }
            if (x is TimeSpan)
            {
                if (y is TimeSpan)
                {
                    // TimeSpans only come out of ConvertValue in OnlyTime mode, as a time of day.
                    // For grouping modes they are placed back on the base date, so Hour and Minute
                    // truncation can work on them.
                    if (m_DateTimeCompareMode == DateTimeCompareMode.Exactly)
                        return ((TimeSpan)x).CompareTo(y);
                    else
                        return CompareWithMode(m_TimeSpanDate + (TimeSpan)x, m_TimeSpanDate + (TimeSpan)y);
                }
                return 1;
            }
            // The only string ConvertValue returns is the empty-string marker, because readable
            // strings have already become dates.
            if (x is String)
            {
                if (y is DateTime) return -1;
                if (y is String) return 0;
                return 1;
            }
            // A null x counts as equal to a null y and smaller than any other y. A non-date value
            // (boxed 1) sorts above null and equal to another non-date value.
            if (y == null) return (x == null ? 0 : 1);
            // Here x can only be the boxed 1 marker, because every other non-null result was
            // handled above. Two markers count as equal.
            if (x != null && y is int) return 0;
            // This covers a null x with a non-null y, and a marker x with a DateTime, TimeSpan or
            // string y.
            return -1;
        }

        #endregion
        #region Attributes

        private DateTime m_TimeSpanDate;
        private DateTimeMode m_DateTimeMode;
        private DateTimeCompareMode m_DateTimeCompareMode;
        /// <summary>
        /// Defaults to true, so unreadable values behave like empty cells unless this is changed.
        /// </summary>
        private bool m_NonDateTimeToNull = true;
        #endregion
    }

    /// <summary>
    /// IFilterMethod and ISortMethod for DateTime values.
    /// Provides well designed Filter and AutoFilter possibilities.
    /// </summary>
    /// <remarks>
    /// It creates a new DateTimeComparer object that compares based on DateTime.
    /// If the mode is OnlyTime, it will compare the time part only, if it is OnlyDate, it will
    /// compare the date part only, otherwise it compares the full DateTime.
    /// TimeSpan values are added to TimeSpanDate before they are compared.
    /// </remarks>
    public class DateTimeFilterSortMethod : IFilterMethod, IComparer
    {
        #region Public Constructors

        /// <summary>
        /// Creates a new DateTimeFilterSortMethod with the specified <paramref name="mode"/>.
        /// </summary>
        /// <param name="mode">The mode used to compare the DateTime objects.</param>
        public DateTimeFilterSortMethod(DateTimeMode mode)
        {
            // The comparer starts in Exactly compare mode, and nothing in this class changes that.
            m_Comparer = new DateTimeComparer(mode);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The DateTimeMode of this filter or sort method.
        /// Sets how the filterSortMethod compares the DateTimes.
        /// </summary>
        public DateTimeMode Mode
        {
            get
            {
                return m_Comparer.Mode;
            }
            set
            {
                m_Comparer.Mode = value;
            }
        }

        /// <summary>
        /// Date added to TimeSpan values to get DateTime values.
        /// </summary>
        public DateTime TimeSpanDate
        {
            get
            {
                return m_Comparer.TimeSpanDate;
            }
            set
            {
                m_Comparer.TimeSpanDate = value;
            }
        }
        public bool NonDateTimeToNull
        {
            get
            {
                return m_Comparer.NonDateTimeToNull;
            }
            set
            {
                m_Comparer.NonDateTimeToNull = value;
            }
        }
        #endregion

        #region ISortMethod Member

        /// <summary>
        /// Sorting uses the same comparer as filtering, so both follow the current Mode and
        /// TimeSpanDate.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            return m_Comparer.Compare(x,y);
        }

        #endregion

        #region IFilterMethod Members

        public QueryTypes SupportedQueryTypes
        {
            get
            {
                return QueryTypes.Is | QueryTypes.IsNot
                     | QueryTypes.IsEmpty | QueryTypes.IsNotEmpty
                     | QueryTypes.IsGreater | QueryTypes.IsSmaller
                     | QueryTypes.IsGreaterOrEqual
                     | QueryTypes.IsSmallerOrEqual
                     | QueryTypes.IsLaterThen | QueryTypes.IsEarlierThen;
            }
        }

        /// <summary>
        /// Builds the distinct date values of a column for the auto-filter drop-down. TimeSpans are
        /// placed on the base date, and strings and other types are left out. The method returns
        /// null rather than a list once more than 1024 distinct values are found.
        /// </summary>
        public AutoFilterEntry[] GetAutoFilterEntries(IEnumerable source)
        {
            ArrayList list = new ArrayList(1024);
            foreach (object o in source)
            {
                if (o is DateTime || o is TimeSpan)
                {
                    DateTime dt;
                    if (o is TimeSpan)
                        dt = m_Comparer.TimeSpanDate + (TimeSpan)o;
                    else
                        dt = (DateTime)o;
                    // ArrayList.IndexOf uses DateTime.Equals, so two values are duplicates only if
                    // their ticks match exactly, even in OnlyDate mode. Each lookup is a linear
                    // scan.
                    if (list.IndexOf(dt) < 0)
                        list.Add(dt);
                    // The check runs after adding, so the 1025th distinct value makes the method
                    // return null.
                    if (list.Count > 1024)
                        return null;
                }
            }
            AutoFilterEntry[] entries = new AutoFilterEntry[list.Count];
            // Sorting with the comparer makes the order follow the mode: in OnlyTime mode, entries
            // are ordered by time of day, not by date.
            list.Sort(m_Comparer);
            for (int i = 0; i < list.Count; i++)
                entries[i] = new AutoFilterEntry(list[i].ToString(), list[i]);
            return entries;
        }

        public Filter CreateAutoFilter(SheetColumn column, AutoFilterEntry entry)
        {
            // An auto-filter entry becomes an Is filter, so its matches are decided by
            // FilterResult through the comparer.
            return ColumnFilter.AutoFilter(column, QueryTypes.Is, entry.CompareValue, entry);
        }

        /// <summary>
        /// Every ordering test goes through the comparer's conversion. So in OnlyDate mode, Is
        /// matches any time on the same day, and a null source counts as earlier than any date.
        /// </summary>
        public bool FilterResult(QueryTypes type, object source, object compare)
        {
            switch (type)
            {
                case QueryTypes.IsGreater:
                case QueryTypes.IsLaterThen:
                    return m_Comparer.Compare(source, compare) > 0;
                case QueryTypes.IsGreaterOrEqual:
                    return m_Comparer.Compare(source, compare) >= 0;
                case QueryTypes.IsSmaller:
                case QueryTypes.IsEarlierThen:
                    return m_Comparer.Compare(source, compare) < 0;
                case QueryTypes.IsSmallerOrEqual:
                    return m_Comparer.Compare(source, compare) <= 0;
                case QueryTypes.Is:
                    return m_Comparer.Compare(source, compare) == 0;
                case QueryTypes.IsNot:
                    return !(m_Comparer.Compare(source, compare) == 0);
                case QueryTypes.IsEmpty:
                    // The empty tests look at the raw value, not the converted one: an unreadable
                    // string is not empty here, even though the comparer treats it as null.
                    return (source == null || source == DBNull.Value);
                case QueryTypes.IsNotEmpty:
                    return (source != null && source != DBNull.Value);
            }
            // Query types without a case here let every row through.
            return true;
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
        #endregion

        #region Attributes

        private DateTimeComparer m_Comparer;
        #endregion
    }

    /// <summary>
    /// IOutputMethod for DateTime values.
    /// </summary>
    public class DateTimeOutputMethod : BaseTextOutputMethod
    {
        #region Public Constructors

        /// <summary>
        /// The format "{0}" prints the DateTime with the culture's general pattern. Empty and
        /// non-date values print as empty text.
        /// </summary>
        public DateTimeOutputMethod()
            : this("{0}", "", "")
        {
        }

        /// <summary>
        /// The base constructor runs first with an empty format string, then SetMode sets the
        /// format for the given mode.
        /// </summary>
        public DateTimeOutputMethod(DateTimeMode mode)
            : this("", "", "")
        {
            SetMode(mode);
        }

        /// <summary>
        /// Creates a new DateTimeOutputMethod object with the specified format strings.
        /// </summary>
        /// <param name="formatStr">Format to use for valid DateTime objects. This format will be used with string.Format.</param>
        /// <param name="nullStr">String to output for empty values (null, DBNull.Value).</param>
        /// <param name="nonDateTimeStr">String to output for any value that is not empty but not a DateTime too.</param>
        public DateTimeOutputMethod(string formatStr, string nullStr, string nonDateTimeStr)
        {
            // Sets the inherited default alignment to the far side and the top of the cell.
            m_DefaultAlignment = Alignment.Far;
            m_DefaultVerticalAlignment = VerticalAlignment.Top;
            m_FormatString = formatStr;
            m_NonDateTimeString = nonDateTimeStr;
            m_NullString = nullStr;
            // When text does not fit the cell width, this run of '#' characters replaces it.
            m_ExceedString = "########################################";
            m_ShowExceedString = true;
            // As in the comparer, the base date for TimeSpans is read once at construction.
            m_TimeSpanDate = DateTime.Now.Date;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Format used for DateTime objects.
        /// </summary>
        public string FormatString
        {
            get
            {
                return m_FormatString;
            }
            set
            {
                if (m_FormatString != value)
                {
                    m_FormatString = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// String to show for any value which is no DateTime.
        /// </summary>
        public string NonDateTimeString
        {
            get
            {
                return m_NonDateTimeString;
            }
            set
            {
                if (m_NonDateTimeString != value)
                {
                    m_NonDateTimeString = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// String shown for empty values (null, DBNull.Value).
        /// </summary>
        public string NullString
        {
            get
            {
                return m_NullString;
            }
            set
            {
                if (m_NullString != value)
                {
                    m_NullString = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// String shown when the value is to big to be shown correctly.
        /// </summary>
        public string ExceedString
        {
            get
            {
                return m_ExceedString;
            }
            set
            {
                if (m_ExceedString != value)
                {
                    m_ExceedString = value;
                    // Changed fires only while the exceed string is in use, because a hidden
                    // exceed string does not change what is drawn.
                    if (m_ShowExceedString)
                        OnChanged();
                }
            }
        }

        /// <summary>
        /// String shown when a format exception happends.
        /// </summary>
        public string FormatExceptionString
        {
            get
            {
                return m_FormatExceptionString;
            }
            set
            {
                if (m_FormatExceptionString != value)
                {
                    m_FormatExceptionString = value;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// True, if the ExceedString property should be used.
        /// </summary>
        public bool ShowExceedString
        {
            get
            {
                return m_ShowExceedString;
            }
            set
            {
                if (m_ShowExceedString != value)
                {
                    m_ShowExceedString = value;
                    OnChanged();
                }
            }
        }

        public DateTime TimeSpanDate
        {
            get
            {
                return m_TimeSpanDate;
            }
            set
            {
                m_TimeSpanDate = value.Date;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Uses the standard "d" (short date) and "t" (short time) format specifiers of the current
        /// culture. "{0}" gives the general date and time.
        /// </summary>
        public void SetMode(DateTimeMode mode)
        {
            switch (mode)
            {
                case DateTimeMode.OnlyDate:
                    m_FormatString = "{0:d}";
                    break;
                case DateTimeMode.OnlyTime:
                    m_FormatString = "{0:t}";
                    break;
                case DateTimeMode.DateTime:
                    m_FormatString = "{0}";
                    break;
            }
        }
        #endregion

        #region Protected Helper Methods
        /// <summary>
        /// This defaults to empty, so a cell whose format string cannot be applied prints as empty
        /// text.
        /// </summary>
        private string m_FormatExceptionString = "";

        /// <summary>
        /// Turns a value into its display text. Null, DBNull and DateTime.MinValue give NullString,
        /// and other non-date types give NonDateTimeString. TimeSpans are placed on the base date
        /// before formatting.
        /// </summary>
        protected internal virtual string GetOutputString(object data)
        {
            if (data == null || data == DBNull.Value
                || (data is DateTime && (DateTime)data == DateTime.MinValue))
                return m_NullString;

            DateTime datetime;

            string str;

            if (data is TimeSpan || data is DateTime)
            {
                if (data is DateTime)
                    datetime = (DateTime)data;
                else
                    datetime = m_TimeSpanDate + (TimeSpan)data;
                try
                {
                    // String.Format throws FormatException when the composite format is malformed,
                    // for example "{0" with no closing brace. That exception is caught here and
                    // replaced with FormatExceptionString.
                    str = String.Format(m_FormatString, datetime);
                }
                catch (FormatException)
                {
                    str = m_FormatExceptionString;
                }

            }
            else
                return m_NonDateTimeString;
            return str;
        }


        /// <summary>
        /// Before drawing, the formatted text is measured against the cell. If it is wider and
        /// ShowExceedString is on, the exceed string is drawn in its place.
        /// </summary>
        protected override string GetString(object data, OutputSettings settings)
        {
            string str = GetOutputString(data);
            if ( m_ShowExceedString && GetMinimumWidth(settings,str) > settings.Bounds.Width)
                return m_ExceedString;
            return str;
        }


        #endregion

        #region Private Overrideables, Attributes and Helpers

        public override HeightDependency GetHeightDependency()
        {
            return HeightDependency.None;
        }

        public override int GetHeight(OutputSettings settings, int width, object data)
        {
            return -1; // use default height (row height)
        }

        protected virtual int GetMinimumWidth(OutputSettings settings,string str)
        {
            // The measured width is rounded up, so 52.3 pixels becomes 53, and text that only just
            // fits is not reported as too narrow.
            return (int)Math.Ceiling(settings.Graphics.MeasureString(str, settings.Font).Width);
        }

        /// <summary>
        /// This measures the formatted text before any exceed-string replacement, so the width
        /// returned is what the full value needs.
        /// </summary>
        public override int GetOptimalWidth(OutputSettings settings, object data)
        {
            string data_str = GetOutputString(data);

            return GetMinimumWidth(settings,data_str);
        }
        /// <summary>
        /// Format used for DateTime objects.
        /// </summary>
        private string m_FormatString;

        /// <summary>
        /// String to show for any value which is no DateTime.
        /// </summary>
        private string m_NonDateTimeString;

        /// <summary>
        /// String shown for empty values (null, DBNull.Value).
        /// </summary>
        private string m_NullString;

        /// <summary>
        /// String shown when the value is to big to be shown correctly.
        /// </summary>
        private string m_ExceedString;
        /// <summary>
        /// True, if the ExceedString should be used.
        /// </summary>
        private bool m_ShowExceedString;

        /// <summary>
        /// This date is kept apart from any comparer's TimeSpanDate, so the output and sorting of a
        /// column can use different base dates.
        /// </summary>
        private DateTime m_TimeSpanDate;
        #endregion
    }
}
