using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Pelranix.Components.Extensions.Extensions
{
	/// <summary>
	/// Various extensions for strings
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// Replaces every occurrence of a string, ignoring case.
		/// </summary>
		/// <param name="source">The string you wish to test.</param>
		/// <param name="oldValue">The string you wish to search.</param>
		/// <param name="newValue">The string you wish to replace it with.</param>
		/// <returns>The updated string.</returns>
		public static string ReplaceCaseInsensitive(this string source, string oldValue, string newValue)
		{

			// Only oldValue is escaped, so it matches literally, while a "$" in newValue is still
			// read as a substitution, such as "$0". An empty oldValue matches between every
			// character.
			string result = Regex.Replace(source, Regex.Escape(oldValue), newValue, RegexOptions.IgnoreCase);
			return result;

		}

		/// <summary>
		/// Removes all extra white space from a string including extra inner spaces and new lines.
		/// </summary>
		/// <param name="source">The string you wish to test.</param>
		/// <returns>The updated string.</returns>
		public static string TrimInner(this string source)
		{
			// Replace all the new lines in the string and then trim the remainder.
			// This will trim only the white spaces at both sides.
			StringBuilder text = new StringBuilder(source.Replace(Environment.NewLine, "").Trim());

			// Declare a bool value to flag the last scan as true or false.
			bool lastScan = false;

			// Loop a backwards iterator on the length of the text string.
			for (int i = text.Length - 1; i >= 0; i--)
			{
				// Take one character from the text string at a time.
				char c = text[i];

				// Check if the character is a white space.
				bool isWhiteSpace = (c == ' ');

				// Check if the last scanned character was a white space (as the scan goes backwards).
				if (lastScan)
				{
					// Check if the current character is a white space.
					if (isWhiteSpace)
					{
						// Remove the character from the text string.
						text.Remove(i, 1);
					}
				}

				// Assign the flag variable the new value of the last scan.
				lastScan = isWhiteSpace;
			}

			// Scanning backwards lets Remove run without shifting the characters still to visit.
			// Runs of ' ' are cut to one; tabs stay.
			return text.ToString();
		}

		/// <summary>
		/// A wrapper function that calls the SecureSubstring function.
		/// </summary>
		public static string SubstringSecure(this string source, int startIndex, int length = int.MaxValue)
		{
			return SecureSubstring(source, startIndex, length);
		}

		/// <summary>
		/// Substring variation that prevents overflow and returns the rest of the string.
		/// </summary>
		/// <param name="source">The string you wish to test.</param>
		/// <returns>String without an overflow.</returns>
		public static string SecureSubstring(this string source, int startIndex, int length = int.MaxValue)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (startIndex < 0)
			{
                throw new ArgumentOutOfRangeException(string.Format("startIndex = {0} is not a valid value. startIndex must be 0 or positive!", startIndex));
			}
			// A start past the end is clamped, so "abc" from 5 gives "" instead of throwing.
			startIndex = Math.Min(startIndex, source.Length);
			if (length > 0)
			{
				// Capping length at the remaining count keeps the default int.MaxValue from
				// running past the end: "hello" from 2 with length 10 gives "llo".
				length = Math.Min(length, source.Length - startIndex);
			}
			else
			{
				// A zero or negative length yields an empty string.
				length = 0;
			}

			return source.Substring(startIndex, length);
        }
        /// <summary>
        /// Replaces the [br] and [br/] line break tags in a string with a single space.
        /// </summary>
        /// <param name="text">The string to test</param>
        /// <returns>An updated string</returns>
        public static string RemoveLineBreaks(this string text)
        {
            if (text != null)
            {
                // The two tags do not overlap, so the order of these calls does not matter.
                text = text.ReplaceCaseInsensitive("[br]", " ");
                text = text.ReplaceCaseInsensitive("[br/]", " ");
                return text;
            }
            // Null input is passed back as null.
            return null;
        }
	}
}
