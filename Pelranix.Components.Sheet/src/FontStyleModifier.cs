/*
 * Paired Prevent and Force bit flags for bold, italic, underline and strikeout font styles.
 */
using System;
namespace Pelranix.Components.Sheet
{
	[Flags]
	public enum FontStyleModifier
	{
		None = 0x0000,
		PreventBold = 0x0001,
		ForceBold = 0x0002,
		PreventItalic = 0x0004,
		ForceItalic = 0x0008,
		PreventUnderline = 0x0010,
		ForceUnderline = 0x0020,
		PreventStrikeout = 0x0040,
		ForceStrikeout = 0x0080
	}
}
