/*
 * Contract exposing events for record change, add and remove, data reset and column changes.
 */
using System;
namespace Pelranix.Components.Sheet
{
	public interface IEventConnector
	{
		event SheetDataChangeHandler RecordChange;
		event SheetDataAddRemoveHandler RecordAdd;
		event SheetDataAddRemoveHandler RecordRemove;
		event EventHandler DataReset;
		event SheetColumnChangeHandler ColumnChange;
	}
}
