/*
 * Appearance modes, where SideBySide, Normal3D, Shaded3D and Flat all equal Grid and cannot be
 * told apart at runtime.
 */
namespace Pelranix.Components.Sheet {
    public enum SheetAppearance {
        NotSpecified,
        Grid,
        Cards,
        Appointments,
        SideBySide = Grid,
        Normal3D = Grid,
        Shaded3D = Grid,
        Flat = Grid
    }
}
