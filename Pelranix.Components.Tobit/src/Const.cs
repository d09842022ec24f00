using System;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// Shared constants for values written to or read from the server.
    /// </summary>
    public class Const
    {
        /// <summary>
        /// The minimum value for Tobit DateTime-Fields. Tobit handles each DateTime-Field,
        /// which contains a date, older than January 1st 1970 as '1970-01-01'.
        /// Such a value is handled as 'No Value im field' by tobit.
        /// </summary>
        public static readonly DateTime CalendarDateMinValue = new DateTime(1970, 1, 1);
    }
}
