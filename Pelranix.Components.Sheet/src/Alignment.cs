/*
 * Lists horizontal alignment choices, with Default and Parent besides fixed positions.
 */
namespace Pelranix.Components.Sheet
{
	public enum Alignment
	{
		Default,
		Left,
		Center,
		Right,
		Near,
		Far,
		Parent
	};
}
