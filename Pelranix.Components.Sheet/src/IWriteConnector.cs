/*
 * Write contract storing a new value for one column of a record.
 */
namespace Pelranix.Components.Sheet
{
	public interface IWriteConnector
	{
		void SetData(ColumnId column, object record, object newvalue);
	}
}
