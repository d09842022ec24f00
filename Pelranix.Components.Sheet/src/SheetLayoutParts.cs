/*
 * Flags that select parts of a sheet layout, one bit per part with values from 1 to 64.
 */
using System;
namespace Pelranix.Components.Sheet {
    [Flags]
    public enum SheetLayoutParts {
        None              = 0,
        DisplayScheme     = 1 <<  0,
        ColumnStyles      = 1 <<  1,
        VisibleColumns    = 1 <<  2,
        SortSequence      = 1 <<  3,
        Filters           = 1 <<  4,
        GroupedColumns    = 1 <<  5,
        Appearance        = 1 <<  6,
        /// <summary>
        /// Default is 65534, which is All (65535) with bit 0 cleared, so it covers every part
        /// except DisplayScheme.
        /// </summary>
        Default           = 65534,
        All               = 65535
    }
}
