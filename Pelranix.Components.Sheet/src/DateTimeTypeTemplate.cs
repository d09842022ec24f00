/*
 * Holds a date-time column's output, filter-and-sort and group settings and keeps them in step.
 * The constructor builds one object for each role, and each setter pushes its value into the
 * objects that use it. The sheet reaches these objects through the explicit ITypeTemplate
 * properties, and code that wants the concrete types uses the public properties. The group object
 * is handed the output object when it is built.
 */
using System;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// ITypeTemplate for TypeDateTime columns. Allows you to change modes and methods appropriately.
	/// </summary>
	public class DateTimeTypeTemplate : ITypeTemplate
	{
		private DateTimeOutputMethod m_OutputMethod;
		private DateTimeFilterSortMethod m_FilterSortMethod;
		private DateTimeGroupMethod m_GroupMethod;

		/// <summary>
		/// Defaults to DateTime mode, Exactly comparison, the plain "{0}" format, empty null and
		/// non-date strings, and values that are not dates treated as null.
		/// </summary>
		public DateTimeTypeTemplate() : this(DateTimeMode.DateTime, DateTimeCompareMode.Exactly, "{0}", "", "", true)
		{
		}

		public DateTimeTypeTemplate(string formatStr) : this(DateTimeMode.DateTime, DateTimeCompareMode.Exactly, formatStr, "", "", true)
		{
		}

		/// <summary>
		/// The output method must exist before the group method, because it is passed into the
		/// group method's constructor; the group method then gets the same format, null and
		/// non-date strings, so group headers and cells start with the same text.
		/// </summary>
		public DateTimeTypeTemplate(DateTimeMode mode, DateTimeCompareMode groupMode, string formatStr, string nullStr, string nonDateTimeStr, bool nonDateTimeToNull)
		{
			m_FilterSortMethod = new DateTimeFilterSortMethod(mode);
			m_FilterSortMethod.NonDateTimeToNull = nonDateTimeToNull;
			m_OutputMethod = new DateTimeOutputMethod(formatStr, nullStr, nonDateTimeStr);
			m_OutputMethod.SetMode(mode);
			m_GroupMethod = new DateTimeGroupMethod(mode, groupMode, m_OutputMethod);
			m_GroupMethod.FormatString = formatStr;
			m_GroupMethod.NullString = nullStr;
			m_GroupMethod.NonDateTimeString = nonDateTimeStr;
			m_GroupMethod.NonDateTimeToNull = nonDateTimeToNull;
		}

		/// <summary>
		/// A mode change goes to all three objects, so sorting, filtering, display and grouping
		/// keep working on the same part of the value.
		/// </summary>
		public void SetDateTimeMode(DateTimeMode mode)
		{
			m_FilterSortMethod.Mode = mode;
			m_OutputMethod.SetMode(mode);
			m_GroupMethod.SetMode(mode);
		}

		public void SetTimeSpanDate(DateTime dt)
		{
			m_FilterSortMethod.TimeSpanDate = dt;
			m_OutputMethod.TimeSpanDate = dt;
			m_GroupMethod.TimeSpanDate = dt;
		}

		/// <summary>
		/// Only the output and group objects take the null string; the filter-sort object is not
		/// changed.
		/// </summary>
		public void SetNullString(string str)
		{
			m_OutputMethod.NullString = str;
			m_GroupMethod.NullString = str;
		}

		public void SetNonDateTimeString(string str)
		{
			m_OutputMethod.NonDateTimeString = str;
			m_GroupMethod.NonDateTimeString = str;
		}

		public void SetFormatString(string str)
		{
			m_OutputMethod.FormatString = str;
			m_GroupMethod.FormatString = str;
		}

		public void SetFormatExceptionString(string str)
		{
			m_OutputMethod.FormatExceptionString = str;
			m_GroupMethod.FormatExceptionString = str;
		}

		/// <summary>
		/// Only the filter-sort and group objects take this flag; the output object is not changed.
		/// </summary>
		public void SetNonDateTimeToNull(bool toNull)
		{
			m_FilterSortMethod.NonDateTimeToNull = toNull;
			m_GroupMethod.NonDateTimeToNull = toNull;
		}


		IOutputMethod ITypeTemplate.OutputMethod
		{
			get { return m_OutputMethod; }
		}

		System.Collections.IComparer ITypeTemplate.SortMethod
		{
			get { return m_FilterSortMethod; }
		}

		IFilterMethod ITypeTemplate.FilterMethod
		{
			get { return m_FilterSortMethod; }
		}

		IGroupMethod ITypeTemplate.GroupMethod
		{
			get { return m_GroupMethod; }
		}

		/// <summary>
		/// No input method, so the sheet gets null for editing this column type.
		/// </summary>
		IInputMethod ITypeTemplate.InputMethod
		{
			get { return null; }
		}

		public DateTimeOutputMethod OutputMethod
		{
			get { return m_OutputMethod; }
		}

		public DateTimeFilterSortMethod FilterSortMethod
		{
			get { return m_FilterSortMethod; }
		}

		public DateTimeGroupMethod GroupMethod
		{
			get { return m_GroupMethod; }
		}

	}
}
