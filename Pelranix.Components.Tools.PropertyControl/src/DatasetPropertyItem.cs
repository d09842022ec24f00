/*
 * A typed DataSet with one table, TblProperties, that holds two string columns: a property's name
 * and its value. The constructor creates the table and registers it. The table overrides
 * GetRowType and NewRowFromBuilder, so NewRow produces TblPropertiesRow objects. Each row keeps a
 * reference to its table and reaches the columns through the table's column properties.
 */
using System;
using System.Data;

namespace Pelranix.Components.Tools.PropertyControl_Internal
{
	/// <summary>
	/// Typisiertes DataSet mit der Tabelle der Eigenschaften (Name und Wert) eines Objekts.
	/// </summary>
	public class DatasetPropertyItem : DataSet
	{
		private TblPropertiesDataTable m_TblProperties;

		public DatasetPropertyItem()
		{
			DataSetName = "DatasetPropertyItem";
			m_TblProperties = new TblPropertiesDataTable();
			Tables.Add(m_TblProperties);
		}

		public TblPropertiesDataTable TblProperties
		{
			get { return m_TblProperties; }
		}

		public class TblPropertiesDataTable : DataTable
		{
			public TblPropertiesDataTable() : base("TblProperties")
			{
				Columns.Add("PropertyName", typeof(string));
				Columns.Add("PropertyValue", typeof(string));
			}

			/// <summary>
			/// Columns are looked up by name on each access, so these names must match the ones
			/// added in the constructor.
			/// </summary>
			public DataColumn PropertyNameColumn { get { return Columns["PropertyName"]; } }

			public DataColumn PropertyValueColumn { get { return Columns["PropertyValue"]; } }

			public TblPropertiesRow NewTblPropertiesRow()
			{
				// The cast holds because NewRowFromBuilder below creates TblPropertiesRow; without
				// that override NewRow would return a plain DataRow and the cast would throw
				// InvalidCastException.
				return (TblPropertiesRow)NewRow();
			}

			public void AddTblPropertiesRow(TblPropertiesRow row)
			{
				Rows.Add(row);
			}

			protected override Type GetRowType()
			{
				return typeof(TblPropertiesRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TblPropertiesRow(builder);
			}
		}

		public class TblPropertiesRow : DataRow
		{
			private TblPropertiesDataTable m_Table;

			internal TblPropertiesRow(DataRowBuilder builder) : base(builder)
			{
				// Table is already set by the base constructor, so the typed table can be cached
				// here for the property accessors.
				m_Table = (TblPropertiesDataTable)Table;
			}

			public string PropertyName
			{
				// Casting DBNull to string throws, so check IsPropertyNameNull first on rows whose
				// name was never set.
				get { return (string)this[m_Table.PropertyNameColumn]; }
				set { this[m_Table.PropertyNameColumn] = value; }
			}

			public string PropertyValue
			{
				get { return (string)this[m_Table.PropertyValueColumn]; }
				set { this[m_Table.PropertyValueColumn] = value; }
			}

			public bool IsPropertyNameNull()
			{
				return IsNull(m_Table.PropertyNameColumn);
			}

			public bool IsPropertyValueNull()
			{
				return IsNull(m_Table.PropertyValueColumn);
			}
		}
	}
}
