/*
 * Defines header drawing styles and a flags enum of grid-line modes, each mode with its own
 * separate bit.
 */
using System;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet.New {

    public enum HeaderStyle {
        Classic,
        XP,
        OwnerDrawn
    }

    [Flags()]
    public enum GridMode {
        None       = 1,
        Horizontal = 2,
        Vertical   = 4,
        Both       = 8
    }
}
