/*
 * Contract for a dialog that returns an edited SheetLayout, plus an AcceptChanges event.
 */
namespace Pelranix.Components.Sheet
{
	public interface ICustomizeDialog
	{
		SheetLayout ShowCustomizeDialog(SheetControl sheet, SheetLayout currentLayout, CustomizePage startupPage);
		
		event CustomizeEventHandler AcceptChanges;
	}
}
