/*
 * Declares the callback signature for quick-selection events, with the sender and a
 * QuickSelectionEventArgs.
 */
namespace Pelranix.Components.Sheet {
    public delegate void QuickSelectionEventHandler(object sender, QuickSelectionEventArgs ea);
}
