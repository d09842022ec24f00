/*
 * Contract exposing the column definitions of a connected source.
 */
namespace Pelranix.Components.Sheet
{
	public interface IStructureConnector
	{
		ColumnDefinitionCollection ColumnDefinitions
		{
			get;
		}
	}
}
