/*
 * Lists auto-filter kinds: none, by value, all, user-defined, empty and not empty.
 */
namespace Pelranix.Components.Sheet
{
	public enum AutoFilterType
	{
		None,
		Value,
		All,
		UserDefined,
		IsEmpty,
		IsNotEmpty
	}
}
