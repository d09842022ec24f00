/*
 * Contract for showing a context menu at a sheet point for an origin, column and record, with
 * given elements and a default, and reporting selections through Action.
 */
using System;
using System.Drawing;
namespace Pelranix.Components.Sheet
{
	public interface ISheetContextMenu
	{
		void ShowContextMenu(SheetControl sheet, Point point, ContextMenuOrigin origin, SheetColumn column, SheetRecord record, ContextMenuElementCollection elements, ContextMenuElement defaultelement);
		
		event ContextMenuEventHandler Action;
	}
}
