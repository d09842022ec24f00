/*
 * Random-access read contract: one value per column and record, plus all record references.
 */
namespace Pelranix.Components.Sheet
{
	public interface IReadConnector
	{
		object GetData(ColumnId column, object record);
		object[] RecordReferences { get; }
	}
}
