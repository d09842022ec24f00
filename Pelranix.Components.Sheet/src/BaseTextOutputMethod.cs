/*
 * Turns cell data into text, optionally cleans it, and measures and draws it with the inherited
 * StringFormat. Subclasses implement GetString. When Replace is on, GetStringWithReplace passes
 * the string through DoReplace. DoReplace collapses runs of control characters, line breaks and
 * tabs to single spaces, then collapses repeated newlines if line breaks are kept, then applies
 * the user's replace values. Output and GetHeight use the replaced text, while GetOptimalWidth
 * measures the raw string. Each call first runs ModifySettings, a hook that returns the settings
 * unchanged here. Property setters raise Changed, and the clear flags that feed the internal
 * replace list rebuild that list at once.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;

namespace Pelranix.Components.Sheet
{
	#region Klasse: BaseTextOutputMethod

	public abstract class BaseTextOutputMethod : BaseOutputMethod
	{
		protected HeightDependency m_HeightDependency;
		/// <summary>
		/// Returned by GetHeight when the dependency is None; it is -1 until set.
		/// </summary>
		protected int m_FixedHeight = -1;
		/// <summary>
		/// Caps the measured height in GetHeight: 0 means no cap, a positive value caps in pixels,
		/// and a negative value caps in font lines.
		/// </summary>
		protected int m_MaxVariableHeight = int.MaxValue;
		protected string[] m_ReplaceValues;
		protected bool m_Replace;
		protected string m_ReplaceString = "";
		private bool m_ClearControlCharacters = true;
		private bool m_ClearNewLines = true;
		private bool m_ClearEmptyLines = true;
		private bool m_ClearTabs = true;
		/// <summary>
		/// Single-character strings that DoReplace collapses to a space. The list is built lazily
		/// on first use and rebuilt whenever a flag that affects it changes.
		/// </summary>
		private string[] m_InternReplaceValues;

		protected abstract string GetString(object data, OutputSettings settings);

		public BaseTextOutputMethod()
		{
			// Replaces the base character trimming so clipped text ends with an ellipsis. NoWrap
			// stays set from the base constructor, so WordWrap starts out false.
			m_StringFormat.Trimming = StringTrimming.EllipsisCharacter;
		}

		public virtual HeightDependency HeightDependency
		{
			get
			{
				return m_HeightDependency;
			}
			set
			{
				// Only the two values that GetHeight handles are accepted; any other value throws
				// a plain Exception. Unlike the other setters, this one raises Changed even when
				// the value is unchanged.
				if (value == HeightDependency.None || value == HeightDependency.OnValueAndWidth)
				{
					m_HeightDependency = value;
					OnChanged();
				}
				else
				{
					throw new Exception();
				}
			}
		}

		public virtual int FixedHeight
		{
			get
			{
				return m_FixedHeight;
			}
			set
			{
				if (m_FixedHeight != value)
				{
					m_FixedHeight = value;
					OnChanged();
				}
			}
		}

		public virtual int MaxVariableHeight
		{
			get
			{
				return m_MaxVariableHeight;
			}
			set
			{
				if (m_MaxVariableHeight != value)
				{
					m_MaxVariableHeight = value;
					OnChanged();
				}
			}
		}

		public virtual bool WordWrap
		{
			get
			{
				return (m_StringFormat.FormatFlags & StringFormatFlags.NoWrap) == 0;
			}
			set
			{
				if (value)
					m_StringFormat.FormatFlags &= ~StringFormatFlags.NoWrap;
				else
					m_StringFormat.FormatFlags |= StringFormatFlags.NoWrap;
				OnChanged();
			}
		}

		public StringTrimming Trimming
		{
			get
			{
				return m_StringFormat.Trimming;
			}
			set
			{
				if (m_StringFormat.Trimming != value)
				{
					m_StringFormat.Trimming = value;
					OnChanged();
				}
			}
		}

		public bool Replace
		{
			get
			{
				return m_Replace;
			}
			set
			{
				if (m_Replace != value)
				{
					m_Replace = value;
					OnChanged();
				}
			}
		}

		public string[] ReplaceValues
		{
			get
			{
				return m_ReplaceValues;
			}
			set
			{
				if (m_ReplaceValues != value)
				{
					m_ReplaceValues = value;
					OnChanged();
				}
			}
		}

		public string ReplaceString
		{
			get
			{
				return m_ReplaceString;
			}
			set
			{
				if (m_ReplaceString != value)
				{
					m_ReplaceString = value;
					OnChanged();
				}
			}
		}

		public bool ClearControlCharacters
		{
			get
			{
				return m_ClearControlCharacters;
			}
			set
			{
				if (m_ClearControlCharacters != value)
				{
					m_ClearControlCharacters = value;
					CreateInternReplaceValues();
					OnChanged();
				}
			}
		}

		public bool ClearNewLines
		{
			get
			{
				return m_ClearNewLines;
			}
			set
			{
				if (m_ClearNewLines != value)
				{
					m_ClearNewLines = value;
					CreateInternReplaceValues();
					OnChanged();
				}
			}
		}

		public bool ClearEmptyLines
		{
			get
			{
				return m_ClearEmptyLines;
			}
			set
			{
				// No rebuild is needed here, because DoReplace checks this flag directly instead
				// of storing it in the internal list.
				if (m_ClearEmptyLines != value)
				{
					m_ClearEmptyLines = value;
					OnChanged();
				}
			}
		}

		public bool ClearTabs
		{
			get
			{
				return m_ClearTabs;
			}
			set
			{
				if (m_ClearTabs != value)
				{
					m_ClearTabs = value;
					CreateInternReplaceValues();
					OnChanged();
				}
			}
		}

		/// <summary>
		/// Returns the earliest position at or after startPos where any substring occurs and
		/// reports which entry matched. A match exactly at startPos returns at once. On equal
		/// positions the earlier array entry wins. Returns -1, with stringIndex -1, when nothing
		/// matches.
		/// </summary>
		private int IndexOfAny(string source, string[] substrings, int startPos, out int stringIndex)
		{
			stringIndex = -1;
			int minIndex = -1;
			for (int i = 0; i < substrings.Length; i++)
			{
				string s = substrings[i];
				int index = source.IndexOf(s, startPos, StringComparison.Ordinal);
				if (index == startPos)
				{
					stringIndex = i;
					return startPos;
				}
				if (index > startPos)
				{
					if (minIndex < 0 || index < minIndex)
					{
						minIndex = index;
						stringIndex = i;
					}
				}
			}
			return minIndex;
		}

		private void CreateInternReplaceValues()
		{
			ArrayList list = new ArrayList();
			if (m_ClearControlCharacters)
			{
				// 0-31 ohne 9, 10, 13
				for (byte i = 0; i < 32; i++)
				{
					switch (i)
					{
						case (byte)'\n':
						case (byte)'\r':
						case (byte)'\t':
							break;
						default:
							list.Add(((char)i).ToString());
							break;
					}
				}
			}
			if (m_ClearNewLines)
			{
				list.Add("\n");
				list.Add("\r");
			}
			if (m_ClearTabs)
			{
				list.Add("\t");
			}
			m_InternReplaceValues = new string[list.Count];
			list.CopyTo(m_InternReplaceValues);
		}

		/// <summary>
		/// Replaces each run of adjacent matches with one replaceString. Example: "a\t\t\nb" with
		/// values tab and newline finds a tab at 1, extends past the second tab and the newline to
		/// 4, and yields "a b".
		/// </summary>
		private string DoReplaceIntern(string source, string[] replaceValues, string replaceString)
		{
			int startPos = 0;
			int stringIndex;
			int index;
			do
			{
				index = IndexOfAny(source, replaceValues, startPos, out stringIndex);
				if (index >= 0)
				{
					// Folgende Raplacestrings direkt hinten dran hängen
					int startToReplacePos = index + replaceValues[stringIndex].Length;
					while (IndexOfAny(source, replaceValues, startToReplacePos, out stringIndex) == startToReplacePos)
						startToReplacePos += replaceValues[stringIndex].Length;

					// Substitute
					source = source.Substring(0, index) + replaceString + source.Substring(startToReplacePos);
					// Scanning resumes after the inserted text. This keeps a replaceString that
					// contains a match value, such as NewLine replaced by NewLine, from being
					// matched again.
					startPos = index + replaceString.Length;
				}
			} while (index >= 0);

			return source;
		}

		protected string DoReplace(string source)
		{
			if (m_InternReplaceValues == null)
				CreateInternReplaceValues();

			// With every clear flag off the list is empty and this pass is skipped.
			if (m_InternReplaceValues.Length > 0)
				source = DoReplaceIntern(source, m_InternReplaceValues, " ");

			// Runs only when newlines are kept. Consecutive NewLine sequences collapse into one,
			// which removes blank lines: "a\r\n\r\nb" becomes "a\r\nb".
			if (!m_ClearNewLines && m_ClearEmptyLines)
				source = DoReplaceIntern(source, new string[] { Environment.NewLine }, Environment.NewLine);

			// User values are applied last, to the already cleaned text.
			if (m_ReplaceValues != null)
				return DoReplaceIntern(source, m_ReplaceValues, m_ReplaceString);
			else
				return source;
		}

		protected virtual string GetStringWithReplace(object data, OutputSettings settings)
		{
			string s = GetString(data, settings);
			if (m_Replace)
				s = DoReplace(s);
			return s;
		}

		public virtual OutputSettings ModifySettings(OutputSettings settings)
		{
			return settings;
		}

		public override HeightDependency GetHeightDependency()
		{
			return m_HeightDependency;
		}

		public override int GetHeight(OutputSettings settings, int width, object data)
		{
			settings = ModifySettings(settings);
			switch (m_HeightDependency)
			{
				case HeightDependency.None:
					return m_FixedHeight;
				case HeightDependency.OnValueAndWidth:
					// Measures the replaced text wrapped to the given width with the shared
					// StringFormat, and rounds the height up.
					int height = (int)Math.Ceiling(settings.Graphics.MeasureString(GetStringWithReplace(data, settings), settings.Font, width, m_StringFormat).Height);
					if (m_MaxVariableHeight == 0)
						return height;
					if (m_MaxVariableHeight > 0)
						return Math.Min(m_MaxVariableHeight, height);
					// A negative cap counts lines. For example, -3 with a 15-pixel font height
					// caps the result at 45.
					return (int)Math.Ceiling(Math.Min(m_MaxVariableHeight * (-1) * settings.Font.GetHeight(), height));

				default :
					throw new Exception();
			}
		}

		public override int GetOptimalWidth(OutputSettings settings, object data)
		{
			settings = ModifySettings(settings);
			// Measures the raw GetString result on one line, with no replacement and no width
			// limit, so this width can differ from the text that is drawn.
			return (int)Math.Ceiling(settings.Graphics.MeasureString(GetString(data, settings), settings.Font).Width);
		}

		public override void Output(OutputSettings settings, object data)
		{
			settings = ModifySettings(settings);
			BaseTextOutput(settings, GetStringWithReplace(data, settings));
		}
	}

	#endregion
}
