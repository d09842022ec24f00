/*
 * Formats cell values with one composite format string, plus fallback texts for null values and
 * for format errors. FormatStringProvider holds the three strings and raises Changed when one of
 * them gets a new value. The filter-sort, output and group classes each wrap a provider and use
 * its GetString as the text they compare, draw or group by. FormatStringTypeTemplate gives one
 * provider to all three, so a single property change reaches every role at once. The output method
 * also passes provider changes on to its own listeners, and in grid mode it can replace line
 * breaks with a fixed string.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Helper-class providing string-formatting and null- and exceptionhandling
	/// </summary>
	public class FormatStringProvider
	{
		private string m_FormatString;
		private string m_NullString;
		private string m_FormatExceptionString;

		public FormatStringProvider(string formatstr) : this(formatstr, "", "")
		{
		}

		public FormatStringProvider(string formatstr, string nullstr) : this(formatstr, nullstr, "")
		{
		}

		public FormatStringProvider(string formatstr, string nullstr, string exceptionstr)
		{
			m_FormatString = formatstr;
			m_NullString = nullstr;
			m_FormatExceptionString = exceptionstr;
		}


		/// <summary>
		/// Raised with null event arguments, and only when a setter stores a value that differs
		/// from the old one.
		/// </summary>
		public event EventHandler Changed;

		public string FormatString
		{
			get
			{
				return m_FormatString;
			}
			set
			{
				// The string comparison is by value, so assigning an equal string raises no
				// Changed event.
				if(m_FormatString != value)
				{
					m_FormatString = value; OnChanged();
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
					m_NullString = value; OnChanged();
				}
			}
		}

		public string FormatExceptionString
		{
			get
			{
				return m_FormatExceptionString;
			}
			set
			{
				if(m_FormatExceptionString != value)
				{
					m_FormatExceptionString = value; OnChanged();
				}
			}
		}

		protected void OnChanged()
		{
			if(Changed != null)
				Changed(this, null);
		}


		/// <summary>
		/// Null or DBNull goes through the null string and anything else through the format string.
		/// For example, "{0:N2}" with 3.5 gives "3.50" in an English culture. A format that refers
		/// to a missing argument, such as "{1}", throws FormatException, and the exception string
		/// is returned instead.
		/// </summary>
		public virtual string GetString(object data)
		{
			try
			{
				if(data == null || data == System.DBNull.Value)
					return string.Format(m_NullString, data);
				else
				{
					string s = string.Format(m_FormatString, data);
					return s;
				}
			}
			catch(System.FormatException)
			{
				return m_FormatExceptionString;
			}
		}
	}

	/// <summary>
	/// Filters and sorts on the provider's formatted text, so the order follows the displayed
	/// string and not the raw value.
	/// </summary>
	public class FormatStringFilterSortMethod : BaseTextFilterSortMethod
	{
		private FormatStringProvider m_Provider;

		/// <summary>
		/// The provider may be shared with other methods, so a change made through any of them
		/// shows up here too.
		/// </summary>
		public FormatStringFilterSortMethod(FormatStringProvider provider)
		{
			m_Provider = provider;
			m_Provider.Changed += new EventHandler(Provider_Changed);
		}

		public FormatStringFilterSortMethod(string formatstr) : this( new FormatStringProvider(formatstr))
		{
		}

		public FormatStringFilterSortMethod(string formatstr, string nullstr) : this(new FormatStringProvider(formatstr, nullstr))
		{
		}

		public FormatStringFilterSortMethod(string formatstr, string nullstr, string exceptionstr) : this(new FormatStringProvider(formatstr, nullstr, exceptionstr))
		{
		}

		public string FormatString
		{
			get
			{
				return m_Provider.FormatString;
			}
			set
			{
				m_Provider.FormatString = value;
			}
		}

		public string NullString
		{
			get
			{
				return m_Provider.NullString;
			}
			set
			{
				m_Provider.NullString = value;
			}
		}

		public string FormatExceptionString
		{
			get
			{
				return m_Provider.FormatExceptionString;
			}
			set
			{
				m_Provider.FormatExceptionString = value;
			}
		}


		protected override string GetString(object data)
		{
			if(m_Provider != null)
				return m_Provider.GetString(data);
			else
				return "";
		}

		private void Provider_Changed(object sender, EventArgs e)
		{
		}

	}

	/// <summary>
	/// Draws the provider's formatted text. In grid appearance it can also flatten multi-line text
	/// onto one line.
	/// </summary>
	public class FormatStringOutputMethod : BaseTextOutputMethod
	{
		private FormatStringProvider m_Provider;
		/// <summary>
		/// Empty means no flattening. Any other value replaces each run of line-break characters
		/// when the sheet is shown as a grid.
		/// </summary>
		private string m_GridNewLineCompensation = string.Empty;

		public string GridNewLineCompensation
		{
			set
			{
				if (value != m_GridNewLineCompensation)
				{
					m_GridNewLineCompensation = value;
					OnChanged();
				}
			}
			get
			{
				return m_GridNewLineCompensation;
			}
		}

		public FormatStringOutputMethod(FormatStringProvider provider)
		{
			m_Provider = provider;
			m_Provider.Changed += new EventHandler(Provider_Changed);
		}

		public FormatStringOutputMethod() : this("{0}")
		{
		}
		public FormatStringOutputMethod(string formatstr) : this( new FormatStringProvider(formatstr))
		{
		}

		public FormatStringOutputMethod(string formatstr, string nullstr) : this(new FormatStringProvider(formatstr, nullstr))
		{
		}

		public FormatStringOutputMethod(string formatstr, string nullstr, string exceptionstr) : this(new FormatStringProvider(formatstr, nullstr, exceptionstr))
		{
		}

		public string FormatString
		{
			get
			{
				return m_Provider.FormatString;
			}
			set
			{
				m_Provider.FormatString = value;
			}
		}

		public string NullString
		{
			get
			{
				return m_Provider.NullString;
			}
			set
			{
				m_Provider.NullString = value;
			}
		}

		public string FormatExceptionString
		{
			get
			{
				return m_Provider.FormatExceptionString;
			}
			set
			{
				m_Provider.FormatExceptionString = value;
			}
		}

		/// <summary>
		/// Line breaks are replaced only in grid appearance and only when a compensation string is
		/// set, so other appearances keep multi-line text.
		/// </summary>
		protected override string GetString(object data, OutputSettings settings)
		{
			if (m_Provider != null)
			{
				string result;
				result = m_Provider.GetString(data);

				if (settings.SheetAppearance == SheetAppearance.Grid)
				{
					if (m_GridNewLineCompensation != string.Empty)
						result = GridHandling(result);
				}

				return result;
			}
			else
				return string.Empty;
		}

		/// <summary>
		/// When grid flattening is active, the text is on one line, so the base class's fixed
		/// height is returned instead of a measured height.
		/// </summary>
		public override int GetHeight(OutputSettings settings, int width, object data)
		{
			if (settings.SheetAppearance == SheetAppearance.Grid)
				if (m_GridNewLineCompensation != string.Empty)
					return m_FixedHeight;
			return base.GetHeight(settings, width, data);
		}

		/// <summary>
		/// While flattening is active, the current string format is recorded and word wrap is
		/// turned off so the single line is not wrapped again. The recorded format is put back
		/// after the base class draws.
		/// </summary>
		public override void Output(OutputSettings settings, object data)
		{
			StringFormat oldStringFormat = null;
			if (settings.SheetAppearance == SheetAppearance.Grid && m_GridNewLineCompensation != string.Empty)
			{
				oldStringFormat = m_StringFormat;
				this.WordWrap = false;
			}
			base.Output(settings, data);
			if (oldStringFormat != null)
				m_StringFormat = oldStringFormat;
		}

		/// <summary>
		/// Replaces each run of '\n' and '\r' characters with the compensation string. For example,
		/// "a\r\nb" with " | " first finds '\r' at index 1, extends the run over the '\n', and
		/// gives "a | b". "a\n\nb" also collapses to a single " | ".
		/// </summary>
		private string GridHandling(string result)
		{
			char[] newlines = new char[] { '\n', '\r' }; 
			int newlinepos;
			int newlinestart;
			int newlineend;
			while((newlinepos = result.IndexOfAny(newlines)) >= 0)
			{
				newlinestart = newlinepos;

				newlineend = newlinepos + 1;

				// Moves the end of the run forward while the next character is also a line-break
				// character.
				while(result.IndexOfAny(newlines, newlineend) == newlineend)
					newlineend++;

				result = result.Substring(0, newlinestart)+ m_GridNewLineCompensation + result.Substring(newlineend);
			}
			return result;
		}

		/// <summary>
		/// Passes a provider change on to this method's own Changed listeners.
		/// </summary>
		private void Provider_Changed(object sender, EventArgs e)
		{
			OnChanged();
		}
	}


	/// <summary>
	/// Groups rows by the provider's formatted text, so values that format the same way end up in
	/// one group.
	/// </summary>
	public class FormatStringGroupMethod : BaseTextGroupMethod
	{
		private FormatStringProvider m_Provider;

		public FormatStringGroupMethod(FormatStringProvider provider)
		{
			m_Provider = provider;
			m_Provider.Changed += new EventHandler(Provider_Changed);
		}

		public FormatStringGroupMethod(string formatstr) : this( new FormatStringProvider(formatstr))
		{
		}

		public FormatStringGroupMethod(string formatstr, string nullstr) : this(new FormatStringProvider(formatstr, nullstr))
		{
		}

		public FormatStringGroupMethod(string formatstr, string nullstr, string exceptionstr) : this(new FormatStringProvider(formatstr, nullstr, exceptionstr))
		{
		}

		public string FormatString
		{
			get
			{
				return m_Provider.FormatString;
			}
			set
			{
				m_Provider.FormatString = value;
			}
		}

		public string NullString
		{
			get
			{
				return m_Provider.NullString;
			}
			set
			{
				m_Provider.NullString = value;
			}
		}

		public string FormatExceptionString
		{
			get
			{
				return m_Provider.FormatExceptionString;
			}
			set
			{
				m_Provider.FormatExceptionString = value;
			}
		}


		protected override string GetString(object data)
		{
			if(m_Provider != null)
				return m_Provider.GetString(data);
			else
				return "";
		}

		private void Provider_Changed(object sender, EventArgs e)
		{
		}
	}


	/// <summary>
	/// Puts the three format-string methods together behind ITypeTemplate.
	/// </summary>
	public class FormatStringTypeTemplate : ITypeTemplate
	{
		protected FormatStringProvider m_Provider;

		protected FormatStringFilterSortMethod m_FilterSortMethod;	
		protected FormatStringOutputMethod m_OutputMethod;
		protected FormatStringGroupMethod m_GroupMethod;

		public FormatStringTypeTemplate() : this("{0}")
		{
		}

		public FormatStringTypeTemplate(string formatstr) : this(formatstr, "", "")
		{
		}

		public FormatStringTypeTemplate(string formatstr, string nullstr) : this(formatstr, nullstr, "")
		{
		}

		public FormatStringTypeTemplate(string formatstr, string nullstr, string exceptionstr)
		{
			// One provider is shared by all three methods, so setting FormatString, NullString or
			// FormatExceptionString here changes sorting, filtering, display and grouping
			// together.
			m_Provider = new FormatStringProvider(formatstr, nullstr, exceptionstr);

			m_FilterSortMethod = new FormatStringFilterSortMethod(m_Provider);
			m_OutputMethod = new FormatStringOutputMethod(m_Provider);
			m_GroupMethod = new FormatStringGroupMethod(m_Provider);
		}

		public string FormatString
		{
			get
			{
				return m_Provider.FormatString;
			}
			set
			{
				m_Provider.FormatString = value;
			}
		}

		public string NullString
		{
			get
			{
				return m_Provider.NullString;
			}
			set
			{
				m_Provider.NullString = value;
			}
		}

		public string FormatExceptionString
		{
			get
			{
				return m_Provider.FormatExceptionString;
			}
			set
			{
				m_Provider.FormatExceptionString = value;
			}
		}


		IOutputMethod ITypeTemplate.OutputMethod
		{
			get { return m_OutputMethod; }
		}

		System.Collections.IComparer ITypeTemplate.SortMethod
		{
			get { return m_FilterSortMethod; }
		}

		IGroupMethod ITypeTemplate.GroupMethod
		{
			get { return m_GroupMethod; }
		}

		IFilterMethod ITypeTemplate.FilterMethod
		{
			get { return m_FilterSortMethod; }
		}
	
		/// <summary>
		/// No input method, so the sheet gets null for editing this column type.
		/// </summary>
		IInputMethod ITypeTemplate.InputMethod
		{
			get { return null; }
		}

		public FormatStringOutputMethod OutputMethod
		{
			get { return m_OutputMethod; }
		}

		public FormatStringFilterSortMethod FilterSortMethod
		{
			get { return m_FilterSortMethod; }
		}

		public FormatStringGroupMethod GroupMethod
		{
			get { return m_GroupMethod; }
		}

	}
}
