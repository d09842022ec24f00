/*
 * Declares the callback signature for record events, with the sender and a SheetRecordEventArgs.
 */
namespace Pelranix.Components.Sheet {
    public delegate void SheetRecordEventHandler(object sender, SheetRecordEventArgs ea);
}
