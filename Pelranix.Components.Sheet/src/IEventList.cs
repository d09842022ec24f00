/*
 * A generic list contract that also raises record change, add, remove, data reset and column
 * change events, adds a typed add event, and offers ToArray.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace Pelranix.Components.Sheet
{
	public interface IEventList<T>: IList<T>
	{
		event SheetDataChangeHandler RecordChange;
		event SheetDataAddRemoveHandler RecordAdd;
		event EventList<T>.SheetDataAddRemoveHandlerGeneric RecordGenericAdd;
		event SheetDataAddRemoveHandler RecordRemove;
		event EventHandler DataReset;
		event SheetColumnChangeHandler ColumnChange;
		
		T[] ToArray();
	}
}
