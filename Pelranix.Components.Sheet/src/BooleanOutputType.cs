/*
 * Lists the two output forms for boolean values: text or image.
 */
namespace Pelranix.Components.Sheet
{
	public enum BooleanOutputType
	{
		Text,
		Image
	}
}
