/*
 * Declares the callback signature for data changes, with the sender and a DataEventArgs.
 */
namespace Pelranix.Components.Sheet {
    public delegate void SheetDataChangeHandler(object sender, DataEventArgs ea);
}
