/*
 * Sets vertical placement, and Default is 0, so an unset field reads as Default rather than Top.
 */
namespace Pelranix.Components.Sheet {
    public enum VerticalAlignment {
        Default,
        Top,
        Center,
        Bottom
    }
}
