/*
 * Bit flags choosing built-in context menu entries, one bit each; All sets the low 24 bits, so it
 * includes every entry.
 */
using System;
namespace Pelranix.Components.Sheet
{
	[Flags]
	public enum ContextMenuElementFlags
	{
		None = 0x0000,
		SortAscending = 0x0001,
		SortDescending = 0x0002,
		GroupBy = 0x0004,
		ColumnHide = 0x0008,
		ColumnShow = 0x0010,
		AutoFit = 0x0020,
		AutoFilter = 0x0040,
		GridView = 0x0080,
		CardsView = 0x0100,
		CustomizeView = 0x0400,
		All = 0x00FFFFFF
	}
}
