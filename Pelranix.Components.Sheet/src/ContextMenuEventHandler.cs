/*
 * Declares a handler signature taking a sender object and ContextMenuEventArgs.
 */
namespace Pelranix.Components.Sheet
{
	public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArgs cea);
}
