using System;

namespace Pelranix.Components.Sheet {
	/// <summary>
	/// A connector using a read/write editable DataTable as its data source.
	/// </summary>
	/// <remarks>This connector supports all records and columns notification.</remarks>	
	public class DataTableConnector : BaseConnector, ISheetConnector, IReadConnector, IWriteConnector, IEventConnector {
		/// <summary>
		/// A DataTable to be used as the data being displayed by the sheet
		/// </summary>
		protected System.Data.DataTable m_DataTable;
		#region Update batching admin: the currently running update and the status variables
		/// <summary>
		/// While m_InUpdate is true, notifications only set these flags. EndUpdate then sends at
		/// most one column refresh and one data reset.
		/// </summary>
		private bool m_InUpdate;
		private bool m_ColumnUpdates;
		private bool m_DataUpdates;
		#endregion

		#region IEventConnector implementation
		/// <summary>
		/// Occurs when a record is changed in the data source
		/// </summary>
		public event SheetDataChangeHandler RecordChange;
		/// <summary>
		/// Occurs when a new record is added to the data source
		/// </summary>
		public event SheetDataAddRemoveHandler RecordAdd;
		/// <summary>
		/// Occurs when a record is removed from the data source
		/// </summary>
		public event SheetDataAddRemoveHandler RecordRemove;
		/// <summary>
		/// Occurs when a column is added, removed or when unknown if the amounts of columns changes
		/// </summary>
		public event SheetColumnChangeHandler ColumnChange;
		/// <summary>
		/// Occurs when the sheet needs to do a complete refresh of its data.
		/// </summary>
		public event EventHandler DataReset;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of the DataTableConnector class.
		/// </summary>
		/// <param name="table">The datatable to use in this connector</param>
		public DataTableConnector(System.Data.DataTable table) {
			m_DataTable = table;
			table.RowChanged += new System.Data.DataRowChangeEventHandler(DataTable_RowChanged);
			// Deleted rows go to the same handler, whose Delete action maps to RecordRemove.
			table.RowDeleted += new System.Data.DataRowChangeEventHandler(DataTable_RowChanged);
			// Only a Reset from the default view is forwarded. Single row changes already arrive
			// through the row events.
			table.DefaultView.ListChanged += new System.ComponentModel.ListChangedEventHandler(DataTableDefaultView_ListChanged);
			table.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(Columns_CollectionChanged);
		}
		#endregion

		#region Updating the data in this connector

		/// <summary>
		/// Represents a currently running update operation.
		/// </summary>
		public bool InUpdate {
			get {
				return m_InUpdate;
			}
		}

		/// <summary>
		/// Begins an update operation.
		/// </summary>
		public void BeginUpdate() {
			// The flags are cleared so that only changes made after this call are reported. Calls
			// do not nest: the first EndUpdate ends batching for all of them.
			m_ColumnUpdates = false;
			m_DataUpdates = false;
			m_InUpdate = true;
		}

		/// <summary>
		/// Ends an update operation and sends any notifies that need to be sent to the sheet.
		/// </summary>
		public void EndUpdate() {
			// m_InUpdate must be cleared first, or OnColumnChange and OnDataReset would only set
			// the flags again. Any number of row adds, removes and changes collapse into a single
			// DataReset.
			m_InUpdate = false;
			if(m_ColumnUpdates) {
				OnColumnChange(SheetColumnChangeAction.Refresh, null);
			}
			if(m_DataUpdates) {
				OnDataReset();
			}
		}
		#endregion

		#region BaseConnector implementation

		/// <summary>
		/// Returns a ColumnIdCollection describing all available columns in this connector.
		/// </summary>
		protected override ColumnIdCollection GetColumnIds() {
			ColumnIdCollection	ids = new ColumnIdCollection();
			foreach(System.Data.DataColumn col in m_DataTable.Columns) {
				ids.Add(new ColumnId(col.ColumnName, col));
			}
			return ids;
		}
		#endregion

		#region IReadConnector implementation

		/// <summary>
		/// Gets the data from the datasource
		/// </summary>
		/// <param name="column">the id of the column to get data from</param>
		/// <param name="record">the record identifier to look up the value for</param>
		/// <returns>the value</returns>
		/// <remarks>The record identifier is an object returned by the RecordReferences property</remarks>
		public virtual object GetData(ColumnId column, object record) {
			// Record identifiers are the DataRow objects handed out by RecordReferences.
			System.Data.DataRow row = record as System.Data.DataRow;
			if(row != null) {
				return row[column.Reference as System.Data.DataColumn];
			}
			else if(m_InUpdate) {
				return null;
			}
			else {
				throw new Exception();
			}
		}

		/// <summary>
		/// Returns a collection of record references
		/// </summary>
		/// <returns>An array of records</returns>
		public object[] RecordReferences {
			get {
				// This is a snapshot taken at call time; rows added later are not in it.
				object[] refs = new object[m_DataTable.Rows.Count];
				for(int i=0;i<m_DataTable.Rows.Count;i++) {
					refs[i] = m_DataTable.Rows[i];
				}
				return refs;
			}
		}
		#endregion

		#region IWriteConnector implementation

		/// <summary>
		/// Sets the data for a record and a row
		/// </summary>
		/// <param name="column">the columnid to set data in</param>
		/// <param name="record">the record identifier to set data in</param>
		/// <param name="newvalue">the value to set</param>
		/// <remarks>The record identifier is an object returned by the RecordReferences property</remarks>		
		public void SetData(ColumnId column, object record, object newvalue) {
			System.Data.DataRow row = record as System.Data.DataRow;
			if(row != null) {
				row[column.Reference as System.Data.DataColumn] = newvalue;
			}
			else {
				throw new Exception();
			}
		}
		#endregion

		#region Implementation of the datasource management for the sheet

		/// <summary>
		/// Called by the sheet to get all the connectors supported by the connector
		/// </summary>
		/// <param name="readforward">the implementation of a readforward connector</param>
		/// <param name="read">the implementation of a read connector</param>
		/// <param name="write">the implementation of a write connector</param>
		/// <param name="evnt">the implementation of a event connector</param>
		/// <remarks>This connector implements the read, write and event connectors; the readforward connector is set to null.</remarks>
		public void GetConnectors(out IReadForwardConnector readforward, out IReadConnector read, out IWriteConnector write, out IEventConnector evnt) {
			readforward = null;
			read = this;
			write = this;
			evnt = this;
		}

		private void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e) {
			switch(e.Action) {
				case System.Data.DataRowAction.Delete:
					OnRecordRemove(e.Row);
					break;
				// Accepting changes fires Commit, which is not reported.
				case System.Data.DataRowAction.Commit:
					// Commits send no notification
					break;
				case System.Data.DataRowAction.Add:
					OnRecordAdd(e.Row);
					break;
				// Every other row action, such as Change or Rollback, is reported as a record
				// change.
				default:
					OnRecordChange(e.Row);
					break;
			}
		}

		private void Columns_CollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
			SheetColumnChangeAction	action;
			ColumnDefinition[]		defs;
			if(e.Action == System.ComponentModel.CollectionChangeAction.Add) {
				action = SheetColumnChangeAction.Add;
				System.Data.DataColumn	col = e.Element as System.Data.DataColumn;
				ColumnId id = new ColumnId(col.ColumnName, col);
				// With OnlyPresetColumns and no preset, defs stays null and no Add event is
				// raised.
				ColumnDefinition preset = m_PresetDefinitions[id];
				if(preset != null) {
					defs = new ColumnDefinition[]{preset};
				}
				else if(!m_OnlyPresetColumns) {
					defs = new ColumnDefinition[]{new ColumnDefinition(id)};
				}
				else {
					defs = null;
				}
			}
			else if(e.Action == System.ComponentModel.CollectionChangeAction.Remove) {
				action = SheetColumnChangeAction.Remove;
				System.Data.DataColumn	col = e.Element as System.Data.DataColumn;
				ColumnId id = new ColumnId(col.ColumnName, col);
				// A removal is always reported, even for a column that had no preset or was
				// hidden.
				defs = new ColumnDefinition[]{new ColumnDefinition(id)};
			}
			else {
				action = SheetColumnChangeAction.Refresh;
				defs = null;
			}
			// Refresh is sent with null definitions.
			if(action == SheetColumnChangeAction.Refresh || defs != null) {
				OnColumnChange(action, defs);
			}
		}

		private void DataTableDefaultView_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e) {
			if(e.ListChangedType == System.ComponentModel.ListChangedType.Reset) {
				OnDataReset();
			}
		}

		private void OnRecordAdd(System.Data.DataRow row) {
			if(m_InUpdate) {
				m_DataUpdates = true;
			}
			else {
				object[] records = new object[]{row};
				if(RecordAdd != null) RecordAdd(this, records);
			}
		}

		private void OnRecordRemove(System.Data.DataRow row) {
			if(m_InUpdate) {
				m_DataUpdates = true;
			}
			else {
				object[] records = new object[]{row};
				if(RecordRemove != null) RecordRemove(this, records);
			}
		}

		private void OnRecordChange(System.Data.DataRow row) {
			if(m_InUpdate) {
				m_DataUpdates = true;
			}
			else {
				object[] records = new object[]{row};
				DataEventArgs changes = new DataEventArgs(records);
				if(RecordChange != null) RecordChange(this, changes);
			}
		}

		private void OnDataReset() {
			if(m_InUpdate) {
				m_DataUpdates = true;
			}
			else {
				// Listeners receive null as the event arguments.
				if(DataReset != null) DataReset(this, null);
			}
		}

		private void OnColumnChange(SheetColumnChangeAction action, ColumnDefinition[] elements) {
			if(m_InUpdate) {
				m_ColumnUpdates = true;
			}
			else {
				if(ColumnChange != null) ColumnChange(this, new SheetColumnChangeEventArgs(action, elements));
			}
		}
		#endregion
	}
}
