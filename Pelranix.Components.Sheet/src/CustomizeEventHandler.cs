/*
 * Declares a handler signature taking a sender object and CustomizeEventArgs.
 */
namespace Pelranix.Components.Sheet
{
	public delegate void CustomizeEventHandler(object sender, CustomizeEventArgs ea);
}
