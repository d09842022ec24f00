namespace Pelranix.Components.Sheet {
	/// <summary>
	/// A connector using a forward-only DataReader as its data source.
	/// </summary>
	public class DataReaderConnector : BaseConnector, ISheetConnector, IReadForwardConnector {
		/// <summary>
		/// A DataReader containing the data to display.
		/// </summary>
		protected	System.Data.IDataReader	m_DataReader;

		/// <summary>
		/// The constructor required to create a connector.
		/// </summary>
		/// <param name="dr">the datareader containing the data to display</param>
		public DataReaderConnector(System.Data.IDataReader dr) {
			// The reader is not advanced here. NextData must succeed before the first
			// GetForwardData, because a data reader starts before its first record.
			m_DataReader = dr;
		}

		#region BaseConnector implementation

		/// <summary>
		/// Returns a ColumnIdCollection describing all available columns in this connector.
		/// </summary>
		protected override ColumnIdCollection GetColumnIds() {
			// Each id holds the field ordinal and name, and GetForwardData reads by that ordinal
			// through column.Int.
			ColumnIdCollection	ids = new ColumnIdCollection();
			for(int i=0;i<m_DataReader.FieldCount;i++) {
				ids.Add(new ColumnId(i, m_DataReader.GetName(i)));
			}
			return ids;
		}
		#endregion

		#region ISheetConnector implementation

		/// <summary>
		/// Called by the sheet to get all the connectors supported by the connector
		/// </summary>
		/// <param name="readforward">the implementation of a readforward connector</param>
		/// <param name="read">the implementation of a read connector</param>
		/// <param name="write">the implementation of a write connector</param>
		/// <param name="evnt">the implementation of a event connector</param>
		/// <remarks>A ReadForward-only connector can't implement read, write or event connectors, so they are set to null.</remarks>
		public void GetConnectors(out IReadForwardConnector readforward, out IReadConnector read, out IWriteConnector write, out IEventConnector evnt) {
			// Only forward reading is offered, so the sheet gets null for the read, write and
			// event connectors.
			readforward = this;
			read = null;
			write = null;
			evnt = null;
		}
		#endregion

		#region IReadForwardConnector implementation

		/// <summary>
		/// Advances to the next record.
		/// </summary>
		/// <returns><c>true</c> if there are more records, otherwise <c>false</c>.</returns>
		public bool NextData() {
			// Each call moves the reader on, and the values of the previous record can no longer
			// be read.
			return m_DataReader.Read();
		}

		/// <summary>
		/// Gets the value of a column in the current record.
		/// </summary>
		/// <param name="column">the id of the column to get data from</param>
		/// <returns>the value</returns>
		public object GetForwardData(ColumnId column) {
			return m_DataReader.GetValue(column.Int);
		}
		#endregion
	}
}
