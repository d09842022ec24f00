/*
 * Forward-only read contract: NextData advances, and GetForwardData reads one column's value at
 * that position.
 */
namespace Pelranix.Components.Sheet
{
	public interface IReadForwardConnector
	{
		bool NextData();
		
		object GetForwardData(ColumnId column);
	}
}
