/*
 * Declares the callback signature for column changes, with the sender and a
 * SheetColumnChangeEventArgs.
 */
namespace Pelranix.Components.Sheet {
    public delegate void SheetColumnChangeHandler(object sender, SheetColumnChangeEventArgs ea);
}
