/*
 * Lists context menu entry kinds: Custom plus one per built-in command.
 */
namespace Pelranix.Components.Sheet
{
	public enum ContextMenuElementType
	{
		Custom,
		SortAscending,
		SortDescending,
		GroupBy,
		ColumnHide,
		ColumnShow,
		AutoFit,
		AutoFilter,
		GridView,
		CardsView,
		CustomizeView
	}
}
