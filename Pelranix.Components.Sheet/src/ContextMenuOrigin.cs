/*
 * Lists where a context menu was requested: header, data, or empty area.
 */
namespace Pelranix.Components.Sheet
{
	public enum ContextMenuOrigin
	{
		Header,
		Data,
		Empty
	}
}
