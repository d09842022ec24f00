using System;
using System.Data;
using System.Data.Common;

namespace Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSetTableAdapters
{
	/// <summary>
	/// Gives the table adapters their connection: the Jet OLE DB provider on .NET Framework,
	/// Mono.Data.Sqlite under Mono (Mono has no OleDb, its constructor already throws there).
	/// Both come from the providers registered in machine.config, so no provider is referenced
	/// at build time. Under Mono the .mdb file is a SQLite database; "Provider=" in the
	/// connection string is ignored by it.
	/// </summary>
	public static class JetProvider
	{
		public static readonly bool IsSqlite = Type.GetType("Mono.Runtime") != null;

		public static DbConnection CreateConnection()
		{
			return DbProviderFactories.GetFactory(IsSqlite ? "Mono.Data.Sqlite" : "System.Data.OleDb").CreateConnection();
		}

		/// <summary>
		/// The query for the AutoNumber of the last insert on the same connection.
		/// </summary>
		public static string IdentityQuery
		{
			get { return IsSqlite ? "SELECT last_insert_rowid()" : "SELECT @@IDENTITY"; }
		}

		/// <summary>
		/// Positional parameter ("?") bound to a column of the row being written.
		/// </summary>
		public static void AddParameter(DbCommand command, string sourceColumn, DbType dbType, DataRowVersion version)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = (version == DataRowVersion.Original ? "Original_" : "") + sourceColumn;
			parameter.DbType = dbType;
			parameter.SourceColumn = sourceColumn;
			parameter.SourceVersion = version;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// After an insert the new AutoNumber is read on the same connection and written into the
		/// row's ID; the data set's cascading relations carry it into the child rows.
		/// </summary>
		public static void SetRowUpdateEvent(JetDataAdapter adapter)
		{
			adapter.RowUpdated += delegate(object sender, RowUpdatedEventArgs e)
			{
				if (e.StatementType != StatementType.Insert || e.Status != UpdateStatus.Continue)
					return;
				using (DbCommand command = ((DbCommand)e.Command).Connection.CreateCommand())
				{
					command.CommandText = IdentityQuery;
					command.Transaction = ((DbCommand)e.Command).Transaction;
					DataColumn idColumn = e.Row.Table.Columns["ID"];
					bool readOnly = idColumn.ReadOnly;
					idColumn.ReadOnly = false;
					try
					{
						e.Row[idColumn] = Convert.ToInt32(command.ExecuteScalar());
					}
					finally
					{
						idColumn.ReadOnly = readOnly;
					}
				}
			};
		}
	}

	/// <summary>
	/// Data adapter over any ADO.NET provider that raises RowUpdated like the provider adapters.
	/// </summary>
	public class JetDataAdapter : DbDataAdapter
	{
		public event EventHandler<RowUpdatedEventArgs> RowUpdated;

		protected override void OnRowUpdated(RowUpdatedEventArgs value)
		{
			if (RowUpdated != null)
				RowUpdated(this, value);
		}
	}

	public partial class ClientMachineTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class TobitServerTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class TobitFolderInventoryUpdatesTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class TobitFolderTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class ExchangeStoreTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class ExchangeFolderTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class SFACollectionTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class MigrationSequenceTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class MigrationTaskTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class StandardFolderAssignmentTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class MigrationExecutionTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class MigratedElementTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
	public partial class MigrationOptionsTableAdapter { public void SetRowUpdateEvent() { JetProvider.SetRowUpdateEvent(this.Adapter); } }
}
