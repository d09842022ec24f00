/*
 * Hands a SheetLayout to handlers through a public, writable field.
 */
namespace Pelranix.Components.Sheet
{
	public class CustomizeEventArgs
	{
		public SheetLayout Layout;

		public CustomizeEventArgs(SheetLayout layout)
		{
			this.Layout = layout;
		}
	}
}
