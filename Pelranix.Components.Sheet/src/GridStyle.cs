/*
 * Bit flags for grid lines; Both equals Horizontal | Vertical (0x1 | 0x2 = 0x3).
 */
using System;
namespace Pelranix.Components.Sheet
{
	[Flags]
	public enum GridStyle
	{
		None = 0x0000,
		Horizontal = 0x0001,
		Vertical = 0x0002,
		Both = 0x0003
	}
}
