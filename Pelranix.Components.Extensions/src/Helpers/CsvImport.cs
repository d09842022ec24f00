/*
 * Splits one line of delimited text into field values, walking the string from the left and
 * cutting off each field as it is read. A value may be wrapped in quotation characters. Such a
 * value ends at the next quotation character, with no escaping, and only blanks may stand between
 * its closing quote and the next separator. Blanks before a value are dropped, and blanks after an
 * unquoted value are kept. An empty line yields an empty array.
 */
namespace Pelranix.Components.Extensions.Helpers
{
    using System;
    using System.Collections.Generic;

    public class CsvImport
    {
        private const string ExceptionQuotationError = "Not correctly quoted value in line {0}!";
        private const char DefaultSeparator = ';';
        private const char DefaultQuotation = '"';

        public static string[] GetCsvValues(string line, int lineNumber, char separator = DefaultSeparator, char quotation = DefaultQuotation)
        {
            var parts = new List<string>();
            // Trailing blanks are removed first, so "a;  " becomes "a;" and yields "a" plus one
            // empty field.
            line = line.TrimEnd(' ', '\t');
            var lastCharWasSeparator = false;

            while (line != string.Empty)
            {
                // Drops the separator that the previous field left at the front. A separator at
                // the very start of the line is not dropped here, so ";a" yields an empty first
                // field and then "a".
                if (lastCharWasSeparator && line[0] == separator)
                {
                    line = line.Substring(1);
                }

                line = line.TrimStart(' ', '\t');

                bool quoted = line.Length > 0 && line[0] == quotation;

                if (quoted)
                {
                    line = line.Substring(1);

                    // Search closing quote
                    var index = line.IndexOf(quotation);

                    if (index < 0)
                    {
                        throw new FormatException(string.Format(ExceptionQuotationError, lineNumber));
                    }

                    // Everything up to the next quotation character is taken as the value, so a
                    // value cannot contain the quotation character itself.
                    parts.Add(line.Substring(0, index));

                    line = line.Substring(index + 1);
                    line = line.TrimStart(' ', '\t');

                    // Char after closing quote must be separator or nothing
                    if (line != string.Empty && line[0] != separator)
                    {
                        throw new FormatException(string.Format(ExceptionQuotationError, lineNumber));
                    }

                    lastCharWasSeparator = line.Length > 0 && line[0] == separator;
                }
                else
                {
                    // Search separator
                    var index = line.IndexOf(separator);

                    if (index < 0)
                    {
                        // With no separator left, the rest of the line is the last field.
                        index = line.Length;
                    }

                    parts.Add(line.Substring(0, index));
                    // The separator is kept in the line so that the next pass strips it and, for
                    // "a;", still adds the trailing empty field.
                    line = line.Substring(index);
                    lastCharWasSeparator = line.Length > 0 && line[0] == separator;
                }
            } 

            return parts.ToArray();
        }
    }
}
