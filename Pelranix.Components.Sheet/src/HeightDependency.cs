/*
 * Height dependency flags; Constant aliases None, and LineCount aliases OnValueAndWidth.
 */
using System;
namespace Pelranix.Components.Sheet
{
	[Flags]
	public enum HeightDependency
	{
		None = 0x0000,
		OnWidth = 0x0001,
		OnValue = 0x0002,
		OnValueAndWidth = 0x0003,
		Constant = None,
		LineCount = OnValueAndWidth
	}
}
