/*
 * Lists why in-place input ended: tab, enter, escape, outside click, or other.
 */
namespace Pelranix.Components.Sheet
{
	public enum InputStopType
	{
		ByTab,
		ByEnter,
		ByEscape,
		ByOutsideClick,
		ByOther
	}
}
