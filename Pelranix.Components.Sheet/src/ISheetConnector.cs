/*
 * Adds to the structure contract one call that hands back forward-read, read, write and event
 * connectors as out parameters.
 */
namespace Pelranix.Components.Sheet
{
	public interface ISheetConnector: IStructureConnector
	{
		void GetConnectors(out IReadForwardConnector readforward, out IReadConnector read, out IWriteConnector write, out IEventConnector evnt);
	}
}
