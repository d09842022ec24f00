/*
 * Lists customize dialog pages, passed to ICustomizeDialog as the startup page.
 */
namespace Pelranix.Components.Sheet
{
	public enum CustomizePage
	{
		Default,
		Columns,
		Sort,
		Group,
		Filter
	}
}
