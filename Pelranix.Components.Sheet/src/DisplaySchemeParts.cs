/*
 * Bit flags choosing color, font and grid scheme parts; All sets the low 16 bits.
 */
using System;
namespace Pelranix.Components.Sheet
{
	[Flags]
	public enum DisplaySchemeParts
	{
		None = 0x0000,
		ColorScheme = 0x0001,
		FontScheme = 0x0002,
		GridScheme = 0x0004,
		All = 0xFFFF
	}
}
