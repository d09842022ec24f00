/*
 * Bit flags choosing integer, string and reference identification parts; All sets the low 16 bits.
 */
using System;
namespace Pelranix.Components.Sheet
{
	[Flags]
	public enum IdentificationParts
	{
		None = 0x0000,
		Integer = 0x0001,
		String = 0x0002,
		Reference = 0x0004,
		All = 0xFFFF
	}
}
