/*
 * Lists the three data modes, and Buffered is 0, the value of any unset field.
 */
namespace Pelranix.Components.Sheet {
    public enum SheetDataMode {
        Buffered,
        Unbuffered,
        Passive
    }
}
