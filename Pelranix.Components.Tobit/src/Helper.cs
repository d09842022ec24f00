/*
 * Maps an archive's id or an item type to a DvArchiveDisplayTypes value through plain lookups that
 * keep no state, so both static methods can be called in any order. The id mapping looks at the
 * last backslash-separated segment first. It falls back to the segment before it only when the
 * last one gives no match. The item-type mapping is a single switch, and anything unrecognised in
 * either method yields DvDisplayAsDefault.
 */
using System;
using T2EX.T2ExDv;
using T2EX;

namespace Pelranix.Components.Tobit
{
    public class Helper
    {
        /// <summary>
        /// Returns the DvArchiveDisplayTypes for the specified tobit archive id. The id string
        /// contains parts derived from DvArchiveTypes, e.g. 'MEDIA', 'USER', 'COMMON'...
        /// </summary>
        /// <param name="tobitId">The id string that is defined in a tobit archive as id.</param>
        /// <returns></returns>
        /// <remarks>Currently the analyzing is not complete, as the WWW branch is currently
        /// handled like other public archive folders.</remarks>
        public static DvArchiveDisplayTypes GetDisplayTypeByTobitId(string tobitId)
        {
            // Default is both the fallback result and the marker that tells the second pass below
            // that the last segment matched nothing.
            DvArchiveDisplayTypes result = DvArchiveDisplayTypes.DvDisplayAsDefault;
            
            string[] idparts = tobitId.Split('\\');
            if (idparts.Length > 0)
            {
                string lastpart = idparts[idparts.Length - 1].ToUpper();
                switch (lastpart)
                {
                    case "MEDIA": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "FAXBOX": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "GROUP": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "SYSTEM": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "USER": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "COMMON": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "NEWS": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "TRASH": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "RESOURCE": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "SHORTCUT": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "$REMIND$": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "WWW": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    // WLINKS is the only last segment that yields DvDisplayAsLink.
                    case "WLINKS": result = DvArchiveDisplayTypes.DvDisplayAsLink; break;
                    case "ARCHIVE": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "TODO": result = DvArchiveDisplayTypes.DvDisplayAsTask; break;
                    case "CAL": result = DvArchiveDisplayTypes.DvDisplayAsCalendar; break;
                    case "ADDRESS": result = DvArchiveDisplayTypes.DvDisplayAsAddress; break;
                    case "IN": result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                    case "OUT": result = DvArchiveDisplayTypes.DvDisplayAsOutBox; break;
                    default: result = DvArchiveDisplayTypes.DvDisplayAsDefault; break;
                }
            }

            // Second pass, reached only when the last segment was not recognised. Example:
            // "A\\USER\\X1" has the last part "X1", which matches nothing, so the part before it,
            // "USER", decides and the result is DvDisplayAsInBox.
            if (result == DvArchiveDisplayTypes.DvDisplayAsDefault)
            {
                // An id without any backslash has just one segment and keeps DvDisplayAsDefault.
                if (idparts.Length > 1)
                {
                    string forelastpart = idparts[idparts.Length - 2].ToUpper();

                    // Only these four names count as parent segments; the other names recognised
                    // in the first switch do not, so "A\\CAL\\X1" stays DvDisplayAsDefault.
                    switch (forelastpart)
                    {
                        case "USER":    result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                        case "NEWS":    result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                        case "WWW":     result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                        case "WLINKS":  result = DvArchiveDisplayTypes.DvDisplayAsLink; break;
                        default: break;
                    }
                }
            }      

            return result;
        }

        /// <summary>
        /// Returns the suitable DvArchiveDisplayTypes for the specified tobit item type.
        /// </summary>        
        public static DvArchiveDisplayTypes GetDisplayTypeByItemType(DvItemTypes itemType)
        {
            // Item types not listed below keep this default.
            DvArchiveDisplayTypes result = DvArchiveDisplayTypes.DvDisplayAsDefault;

            switch (itemType)
            {
                case DvItemTypes.DvAddressItem: result = DvArchiveDisplayTypes.DvDisplayAsAddress; break;
                case DvItemTypes.DvCalendarItem: result = DvArchiveDisplayTypes.DvDisplayAsCalendar; break;
                case DvItemTypes.DvEMailItem: result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                case DvItemTypes.DvFaxItem: result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                // Link items map to DvDisplayAsInBox, whereas an id whose last segment is WLINKS
                // maps to DvDisplayAsLink.
                case DvItemTypes.DvLinkItem: result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                case DvItemTypes.DvVoiceItem: result = DvArchiveDisplayTypes.DvDisplayAsInBox; break;
                case DvItemTypes.DvTaskItem: result = DvArchiveDisplayTypes.DvDisplayAsTask; break;
                default: break;
            }
            return result;
        }
    }
}
