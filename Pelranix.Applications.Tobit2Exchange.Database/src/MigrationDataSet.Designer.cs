namespace Pelranix.Applications.Tobit2Exchange.Database {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MigrationDataSet : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "MigrationDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MigrationDatabaseDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableExchangeFolder = new ExchangeFolderDataTable();
            base.Tables.Add(this.tableExchangeFolder);
            this.tableMigrationSequence = new MigrationSequenceDataTable();
            base.Tables.Add(this.tableMigrationSequence);
            this.tableMigrationTask = new MigrationTaskDataTable();
            base.Tables.Add(this.tableMigrationTask);
            this.tableTobitFolder = new TobitFolderDataTable();
            base.Tables.Add(this.tableTobitFolder);
            this.tableTobitServer = new TobitServerDataTable();
            base.Tables.Add(this.tableTobitServer);
            this.tableStandardFolderAssignment = new StandardFolderAssignmentDataTable();
            base.Tables.Add(this.tableStandardFolderAssignment);
            this.tableDatabaseVersion = new DatabaseVersionDataTable();
            base.Tables.Add(this.tableDatabaseVersion);
            this.tableTobitFolderInventoryUpdates = new TobitFolderInventoryUpdatesDataTable();
            base.Tables.Add(this.tableTobitFolderInventoryUpdates);
            this.tableClientMachine = new ClientMachineDataTable();
            base.Tables.Add(this.tableClientMachine);
            this.tableExchangeStore = new ExchangeStoreDataTable();
            base.Tables.Add(this.tableExchangeStore);
            this.tableMigrationExecution = new MigrationExecutionDataTable();
            base.Tables.Add(this.tableMigrationExecution);
            this.tableMigratedElement = new MigratedElementDataTable();
            base.Tables.Add(this.tableMigratedElement);
            this.tableMigrationOptions = new MigrationOptionsDataTable();
            base.Tables.Add(this.tableMigrationOptions);
            this.tableSFACollection = new SFACollectionDataTable();
            base.Tables.Add(this.tableSFACollection);
            global::System.Data.ForeignKeyConstraint fkc_ExchangeStore_ExchangeFolder;
            global::System.Data.ForeignKeyConstraint fkc_ExchangeFolder_ExchangeFolder;
            global::System.Data.ForeignKeyConstraint fkc_TobitFolderInventoryUpdatesExchangeFolder;
            global::System.Data.ForeignKeyConstraint fkc_TobitServer_MigrationSequence;
            global::System.Data.ForeignKeyConstraint fkc_SFACollectionMigrationSequence;
            global::System.Data.ForeignKeyConstraint fkc_MigrationOptionsMigrationSequence;
            global::System.Data.ForeignKeyConstraint fkc_MigrationSequence_MigrationTask;
            global::System.Data.ForeignKeyConstraint fkc_ExchangeFolder_MigrationTask;
            global::System.Data.ForeignKeyConstraint fkc_TobitFolder_MigrationTask;
            global::System.Data.ForeignKeyConstraint fkc_MigrationOptionsMigrationTask;
            global::System.Data.ForeignKeyConstraint fkc_SFACollectionMigrationTask;
            global::System.Data.ForeignKeyConstraint fkc_TobitFolder_TobitFolder;
            global::System.Data.ForeignKeyConstraint fkc_TobitFolderInventoryUpdates_TobitFolder;
            global::System.Data.ForeignKeyConstraint fkc_TobitServer_TobitFolder;
            global::System.Data.ForeignKeyConstraint fkc_SFACollectionStandardFolderAssignment;
            global::System.Data.ForeignKeyConstraint fkc_TobitServer_TobitFolderInventoryUpdates;
            global::System.Data.ForeignKeyConstraint fkc_ExchangeStoreTobitFolderInventoryUpdates;
            global::System.Data.ForeignKeyConstraint fkc_MigrationSequence_MigrationExecution;
            global::System.Data.ForeignKeyConstraint fkc_TobitServer_MigrationExecution;
            global::System.Data.ForeignKeyConstraint fkc_MigrationTaskMigrationExecution;
            global::System.Data.ForeignKeyConstraint fkc_MigrationOptionsMigrationExecution;
            global::System.Data.ForeignKeyConstraint fkc_SFACollectionMigrationExecution;
            global::System.Data.ForeignKeyConstraint fkc_ExchangeFolderMigrationExecution;
            global::System.Data.ForeignKeyConstraint fkc_TobitFolderMigrationExecution;
            global::System.Data.ForeignKeyConstraint fkc_MigrationExecutionMigratedElement;
            global::System.Data.ForeignKeyConstraint fkc_ExchangeFolderMigratedElement;
            global::System.Data.ForeignKeyConstraint fkc_TobitFolderMigratedElement;
            fkc_ExchangeStore_ExchangeFolder = new global::System.Data.ForeignKeyConstraint("FK_ExchangeStore_ExchangeFolder", new global::System.Data.DataColumn[] {
                        this.tableExchangeStore.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.ExchangeStoreIdColumn});
            this.tableExchangeFolder.Constraints.Add(fkc_ExchangeStore_ExchangeFolder);
            fkc_ExchangeStore_ExchangeFolder.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_ExchangeStore_ExchangeFolder.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeStore_ExchangeFolder.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeFolder_ExchangeFolder = new global::System.Data.ForeignKeyConstraint("FK_ExchangeFolder_ExchangeFolder", new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.ParentIDColumn});
            this.tableExchangeFolder.Constraints.Add(fkc_ExchangeFolder_ExchangeFolder);
            fkc_ExchangeFolder_ExchangeFolder.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_ExchangeFolder_ExchangeFolder.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeFolder_ExchangeFolder.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolderInventoryUpdatesExchangeFolder = new global::System.Data.ForeignKeyConstraint("TobitFolderInventoryUpdatesExchangeFolder", new global::System.Data.DataColumn[] {
                        this.tableTobitFolderInventoryUpdates.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.GroupwareInventoryIDColumn});
            this.tableExchangeFolder.Constraints.Add(fkc_TobitFolderInventoryUpdatesExchangeFolder);
            fkc_TobitFolderInventoryUpdatesExchangeFolder.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitFolderInventoryUpdatesExchangeFolder.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolderInventoryUpdatesExchangeFolder.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitServer_MigrationSequence = new global::System.Data.ForeignKeyConstraint("FK_TobitServer_MigrationSequence", new global::System.Data.DataColumn[] {
                        this.tableTobitServer.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.TobitServerIDColumn});
            this.tableMigrationSequence.Constraints.Add(fkc_TobitServer_MigrationSequence);
            fkc_TobitServer_MigrationSequence.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitServer_MigrationSequence.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitServer_MigrationSequence.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_SFACollectionMigrationSequence = new global::System.Data.ForeignKeyConstraint("SFACollectionMigrationSequence", new global::System.Data.DataColumn[] {
                        this.tableSFACollection.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.SFACollectionIDColumn});
            this.tableMigrationSequence.Constraints.Add(fkc_SFACollectionMigrationSequence);
            fkc_SFACollectionMigrationSequence.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_SFACollectionMigrationSequence.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_SFACollectionMigrationSequence.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_MigrationOptionsMigrationSequence = new global::System.Data.ForeignKeyConstraint("MigrationOptionsMigrationSequence", new global::System.Data.DataColumn[] {
                        this.tableMigrationOptions.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.MigrationOptionsIDColumn});
            this.tableMigrationSequence.Constraints.Add(fkc_MigrationOptionsMigrationSequence);
            fkc_MigrationOptionsMigrationSequence.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_MigrationOptionsMigrationSequence.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_MigrationOptionsMigrationSequence.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_MigrationSequence_MigrationTask = new global::System.Data.ForeignKeyConstraint("FK_MigrationSequence_MigrationTask", new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.MigrationSequenceIDColumn});
            this.tableMigrationTask.Constraints.Add(fkc_MigrationSequence_MigrationTask);
            fkc_MigrationSequence_MigrationTask.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_MigrationSequence_MigrationTask.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_MigrationSequence_MigrationTask.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeFolder_MigrationTask = new global::System.Data.ForeignKeyConstraint("FK_ExchangeFolder_MigrationTask", new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.ExchangeFolderIDColumn});
            this.tableMigrationTask.Constraints.Add(fkc_ExchangeFolder_MigrationTask);
            fkc_ExchangeFolder_MigrationTask.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_ExchangeFolder_MigrationTask.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeFolder_MigrationTask.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolder_MigrationTask = new global::System.Data.ForeignKeyConstraint("FK_TobitFolder_MigrationTask", new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.TobitFolderIDColumn});
            this.tableMigrationTask.Constraints.Add(fkc_TobitFolder_MigrationTask);
            fkc_TobitFolder_MigrationTask.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitFolder_MigrationTask.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolder_MigrationTask.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_MigrationOptionsMigrationTask = new global::System.Data.ForeignKeyConstraint("MigrationOptionsMigrationTask", new global::System.Data.DataColumn[] {
                        this.tableMigrationOptions.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.MigrationOptionsIDColumn});
            this.tableMigrationTask.Constraints.Add(fkc_MigrationOptionsMigrationTask);
            fkc_MigrationOptionsMigrationTask.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_MigrationOptionsMigrationTask.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_MigrationOptionsMigrationTask.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_SFACollectionMigrationTask = new global::System.Data.ForeignKeyConstraint("SFACollectionMigrationTask", new global::System.Data.DataColumn[] {
                        this.tableSFACollection.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.SFACollectionIDColumn});
            this.tableMigrationTask.Constraints.Add(fkc_SFACollectionMigrationTask);
            fkc_SFACollectionMigrationTask.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_SFACollectionMigrationTask.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_SFACollectionMigrationTask.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolder_TobitFolder = new global::System.Data.ForeignKeyConstraint("FK_TobitFolder_TobitFolder", new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.ParentIdColumn});
            this.tableTobitFolder.Constraints.Add(fkc_TobitFolder_TobitFolder);
            fkc_TobitFolder_TobitFolder.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitFolder_TobitFolder.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolder_TobitFolder.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolderInventoryUpdates_TobitFolder = new global::System.Data.ForeignKeyConstraint("FK_TobitFolderInventoryUpdates_TobitFolder", new global::System.Data.DataColumn[] {
                        this.tableTobitFolderInventoryUpdates.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.TobitFolderInventoryUpdatesIDColumn});
            this.tableTobitFolder.Constraints.Add(fkc_TobitFolderInventoryUpdates_TobitFolder);
            fkc_TobitFolderInventoryUpdates_TobitFolder.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitFolderInventoryUpdates_TobitFolder.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolderInventoryUpdates_TobitFolder.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitServer_TobitFolder = new global::System.Data.ForeignKeyConstraint("FK_TobitServer_TobitFolder", new global::System.Data.DataColumn[] {
                        this.tableTobitServer.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.TobitServerIDColumn});
            this.tableTobitFolder.Constraints.Add(fkc_TobitServer_TobitFolder);
            fkc_TobitServer_TobitFolder.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitServer_TobitFolder.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitServer_TobitFolder.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_SFACollectionStandardFolderAssignment = new global::System.Data.ForeignKeyConstraint("SFACollectionStandardFolderAssignment", new global::System.Data.DataColumn[] {
                        this.tableSFACollection.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableStandardFolderAssignment.SFACollectionIDColumn});
            this.tableStandardFolderAssignment.Constraints.Add(fkc_SFACollectionStandardFolderAssignment);
            fkc_SFACollectionStandardFolderAssignment.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_SFACollectionStandardFolderAssignment.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_SFACollectionStandardFolderAssignment.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitServer_TobitFolderInventoryUpdates = new global::System.Data.ForeignKeyConstraint("FK_TobitServer_TobitFolderInventoryUpdates", new global::System.Data.DataColumn[] {
                        this.tableTobitServer.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolderInventoryUpdates.TobitServerIDColumn});
            this.tableTobitFolderInventoryUpdates.Constraints.Add(fkc_TobitServer_TobitFolderInventoryUpdates);
            fkc_TobitServer_TobitFolderInventoryUpdates.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitServer_TobitFolderInventoryUpdates.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitServer_TobitFolderInventoryUpdates.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeStoreTobitFolderInventoryUpdates = new global::System.Data.ForeignKeyConstraint("ExchangeStoreTobitFolderInventoryUpdates", new global::System.Data.DataColumn[] {
                        this.tableExchangeStore.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolderInventoryUpdates.ExchangeStoreIDColumn});
            this.tableTobitFolderInventoryUpdates.Constraints.Add(fkc_ExchangeStoreTobitFolderInventoryUpdates);
            fkc_ExchangeStoreTobitFolderInventoryUpdates.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_ExchangeStoreTobitFolderInventoryUpdates.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeStoreTobitFolderInventoryUpdates.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_MigrationSequence_MigrationExecution = new global::System.Data.ForeignKeyConstraint("FK_MigrationSequence_MigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.MigrationSequenceIDColumn});
            this.tableMigrationExecution.Constraints.Add(fkc_MigrationSequence_MigrationExecution);
            fkc_MigrationSequence_MigrationExecution.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_MigrationSequence_MigrationExecution.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_MigrationSequence_MigrationExecution.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitServer_MigrationExecution = new global::System.Data.ForeignKeyConstraint("FK_TobitServer_MigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableTobitServer.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.TobitServerIDColumn});
            this.tableMigrationExecution.Constraints.Add(fkc_TobitServer_MigrationExecution);
            fkc_TobitServer_MigrationExecution.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitServer_MigrationExecution.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitServer_MigrationExecution.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_MigrationTaskMigrationExecution = new global::System.Data.ForeignKeyConstraint("MigrationTaskMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.MigrationTaskIDColumn});
            this.tableMigrationExecution.Constraints.Add(fkc_MigrationTaskMigrationExecution);
            fkc_MigrationTaskMigrationExecution.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_MigrationTaskMigrationExecution.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_MigrationTaskMigrationExecution.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_MigrationOptionsMigrationExecution = new global::System.Data.ForeignKeyConstraint("MigrationOptionsMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableMigrationOptions.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.MigrationOptionsIDColumn});
            this.tableMigrationExecution.Constraints.Add(fkc_MigrationOptionsMigrationExecution);
            fkc_MigrationOptionsMigrationExecution.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_MigrationOptionsMigrationExecution.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_MigrationOptionsMigrationExecution.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_SFACollectionMigrationExecution = new global::System.Data.ForeignKeyConstraint("SFACollectionMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableSFACollection.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.SFACollectionIDColumn});
            this.tableMigrationExecution.Constraints.Add(fkc_SFACollectionMigrationExecution);
            fkc_SFACollectionMigrationExecution.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_SFACollectionMigrationExecution.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_SFACollectionMigrationExecution.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeFolderMigrationExecution = new global::System.Data.ForeignKeyConstraint("ExchangeFolderMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.ExchangeFolderIDColumn});
            this.tableMigrationExecution.Constraints.Add(fkc_ExchangeFolderMigrationExecution);
            fkc_ExchangeFolderMigrationExecution.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_ExchangeFolderMigrationExecution.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeFolderMigrationExecution.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolderMigrationExecution = new global::System.Data.ForeignKeyConstraint("TobitFolderMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.TobitFolderIDColumn});
            this.tableMigrationExecution.Constraints.Add(fkc_TobitFolderMigrationExecution);
            fkc_TobitFolderMigrationExecution.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitFolderMigrationExecution.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolderMigrationExecution.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_MigrationExecutionMigratedElement = new global::System.Data.ForeignKeyConstraint("MigrationExecutionMigratedElement", new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigratedElement.MigrationExecutionIDColumn});
            this.tableMigratedElement.Constraints.Add(fkc_MigrationExecutionMigratedElement);
            fkc_MigrationExecutionMigratedElement.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_MigrationExecutionMigratedElement.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_MigrationExecutionMigratedElement.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeFolderMigratedElement = new global::System.Data.ForeignKeyConstraint("ExchangeFolderMigratedElement", new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigratedElement.ExchangeFolderIDColumn});
            this.tableMigratedElement.Constraints.Add(fkc_ExchangeFolderMigratedElement);
            fkc_ExchangeFolderMigratedElement.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_ExchangeFolderMigratedElement.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_ExchangeFolderMigratedElement.UpdateRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolderMigratedElement = new global::System.Data.ForeignKeyConstraint("TobitFolderMigratedElement", new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigratedElement.TobitFolderIDColumn});
            this.tableMigratedElement.Constraints.Add(fkc_TobitFolderMigratedElement);
            fkc_TobitFolderMigratedElement.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc_TobitFolderMigratedElement.DeleteRule = global::System.Data.Rule.Cascade;
            fkc_TobitFolderMigratedElement.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationFK_ExchangeStore_ExchangeFolder = new global::System.Data.DataRelation("FK_ExchangeStore_ExchangeFolder", new global::System.Data.DataColumn[] {
                        this.tableExchangeStore.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.ExchangeStoreIdColumn}, false);
            this.Relations.Add(this.relationFK_ExchangeStore_ExchangeFolder);
            this.relationFK_ExchangeFolder_ExchangeFolder = new global::System.Data.DataRelation("FK_ExchangeFolder_ExchangeFolder", new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.ParentIDColumn}, false);
            this.Relations.Add(this.relationFK_ExchangeFolder_ExchangeFolder);
            this.relationTobitFolderInventoryUpdatesExchangeFolder = new global::System.Data.DataRelation("TobitFolderInventoryUpdatesExchangeFolder", new global::System.Data.DataColumn[] {
                        this.tableTobitFolderInventoryUpdates.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.GroupwareInventoryIDColumn}, false);
            this.Relations.Add(this.relationTobitFolderInventoryUpdatesExchangeFolder);
            this.relationFK_TobitServer_MigrationSequence = new global::System.Data.DataRelation("FK_TobitServer_MigrationSequence", new global::System.Data.DataColumn[] {
                        this.tableTobitServer.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.TobitServerIDColumn}, false);
            this.Relations.Add(this.relationFK_TobitServer_MigrationSequence);
            this.relationSFACollectionMigrationSequence = new global::System.Data.DataRelation("SFACollectionMigrationSequence", new global::System.Data.DataColumn[] {
                        this.tableSFACollection.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.SFACollectionIDColumn}, false);
            this.Relations.Add(this.relationSFACollectionMigrationSequence);
            this.relationMigrationOptionsMigrationSequence = new global::System.Data.DataRelation("MigrationOptionsMigrationSequence", new global::System.Data.DataColumn[] {
                        this.tableMigrationOptions.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.MigrationOptionsIDColumn}, false);
            this.Relations.Add(this.relationMigrationOptionsMigrationSequence);
            this.relationFK_MigrationSequence_MigrationTask = new global::System.Data.DataRelation("FK_MigrationSequence_MigrationTask", new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.MigrationSequenceIDColumn}, false);
            this.Relations.Add(this.relationFK_MigrationSequence_MigrationTask);
            this.relationFK_ExchangeFolder_MigrationTask = new global::System.Data.DataRelation("FK_ExchangeFolder_MigrationTask", new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.ExchangeFolderIDColumn}, false);
            this.Relations.Add(this.relationFK_ExchangeFolder_MigrationTask);
            this.relationFK_TobitFolder_MigrationTask = new global::System.Data.DataRelation("FK_TobitFolder_MigrationTask", new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.TobitFolderIDColumn}, false);
            this.Relations.Add(this.relationFK_TobitFolder_MigrationTask);
            this.relationMigrationOptionsMigrationTask = new global::System.Data.DataRelation("MigrationOptionsMigrationTask", new global::System.Data.DataColumn[] {
                        this.tableMigrationOptions.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.MigrationOptionsIDColumn}, false);
            this.Relations.Add(this.relationMigrationOptionsMigrationTask);
            this.relationSFACollectionMigrationTask = new global::System.Data.DataRelation("SFACollectionMigrationTask", new global::System.Data.DataColumn[] {
                        this.tableSFACollection.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.SFACollectionIDColumn}, false);
            this.Relations.Add(this.relationSFACollectionMigrationTask);
            this.relationFK_TobitFolder_TobitFolder = new global::System.Data.DataRelation("FK_TobitFolder_TobitFolder", new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.ParentIdColumn}, false);
            this.Relations.Add(this.relationFK_TobitFolder_TobitFolder);
            this.relationFK_TobitFolderInventoryUpdates_TobitFolder = new global::System.Data.DataRelation("FK_TobitFolderInventoryUpdates_TobitFolder", new global::System.Data.DataColumn[] {
                        this.tableTobitFolderInventoryUpdates.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.TobitFolderInventoryUpdatesIDColumn}, false);
            this.Relations.Add(this.relationFK_TobitFolderInventoryUpdates_TobitFolder);
            this.relationFK_TobitServer_TobitFolder = new global::System.Data.DataRelation("FK_TobitServer_TobitFolder", new global::System.Data.DataColumn[] {
                        this.tableTobitServer.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.TobitServerIDColumn}, false);
            this.Relations.Add(this.relationFK_TobitServer_TobitFolder);
            this.relationSFACollectionStandardFolderAssignment = new global::System.Data.DataRelation("SFACollectionStandardFolderAssignment", new global::System.Data.DataColumn[] {
                        this.tableSFACollection.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableStandardFolderAssignment.SFACollectionIDColumn}, false);
            this.Relations.Add(this.relationSFACollectionStandardFolderAssignment);
            this.relationFK_TobitServer_TobitFolderInventoryUpdates = new global::System.Data.DataRelation("FK_TobitServer_TobitFolderInventoryUpdates", new global::System.Data.DataColumn[] {
                        this.tableTobitServer.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolderInventoryUpdates.TobitServerIDColumn}, false);
            this.Relations.Add(this.relationFK_TobitServer_TobitFolderInventoryUpdates);
            this.relationExchangeStoreTobitFolderInventoryUpdates = new global::System.Data.DataRelation("ExchangeStoreTobitFolderInventoryUpdates", new global::System.Data.DataColumn[] {
                        this.tableExchangeStore.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTobitFolderInventoryUpdates.ExchangeStoreIDColumn}, false);
            this.Relations.Add(this.relationExchangeStoreTobitFolderInventoryUpdates);
            this.relationFK_MigrationSequence_MigrationExecution = new global::System.Data.DataRelation("FK_MigrationSequence_MigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableMigrationSequence.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.MigrationSequenceIDColumn}, false);
            this.Relations.Add(this.relationFK_MigrationSequence_MigrationExecution);
            this.relationFK_TobitServer_MigrationExecution = new global::System.Data.DataRelation("FK_TobitServer_MigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableTobitServer.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.TobitServerIDColumn}, false);
            this.Relations.Add(this.relationFK_TobitServer_MigrationExecution);
            this.relationMigrationTaskMigrationExecution = new global::System.Data.DataRelation("MigrationTaskMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableMigrationTask.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.MigrationTaskIDColumn}, false);
            this.Relations.Add(this.relationMigrationTaskMigrationExecution);
            this.relationMigrationOptionsMigrationExecution = new global::System.Data.DataRelation("MigrationOptionsMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableMigrationOptions.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.MigrationOptionsIDColumn}, false);
            this.Relations.Add(this.relationMigrationOptionsMigrationExecution);
            this.relationSFACollectionMigrationExecution = new global::System.Data.DataRelation("SFACollectionMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableSFACollection.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.SFACollectionIDColumn}, false);
            this.Relations.Add(this.relationSFACollectionMigrationExecution);
            this.relationExchangeFolderMigrationExecution = new global::System.Data.DataRelation("ExchangeFolderMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.ExchangeFolderIDColumn}, false);
            this.Relations.Add(this.relationExchangeFolderMigrationExecution);
            this.relationTobitFolderMigrationExecution = new global::System.Data.DataRelation("TobitFolderMigrationExecution", new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.TobitFolderIDColumn}, false);
            this.Relations.Add(this.relationTobitFolderMigrationExecution);
            this.relationMigrationExecutionMigratedElement = new global::System.Data.DataRelation("MigrationExecutionMigratedElement", new global::System.Data.DataColumn[] {
                        this.tableMigrationExecution.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigratedElement.MigrationExecutionIDColumn}, false);
            this.Relations.Add(this.relationMigrationExecutionMigratedElement);
            this.relationExchangeFolderMigratedElement = new global::System.Data.DataRelation("ExchangeFolderMigratedElement", new global::System.Data.DataColumn[] {
                        this.tableExchangeFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigratedElement.ExchangeFolderIDColumn}, false);
            this.Relations.Add(this.relationExchangeFolderMigratedElement);
            this.relationTobitFolderMigratedElement = new global::System.Data.DataRelation("TobitFolderMigratedElement", new global::System.Data.DataColumn[] {
                        this.tableTobitFolder.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMigratedElement.TobitFolderIDColumn}, false);
            this.Relations.Add(this.relationTobitFolderMigratedElement);
        }
    }
}

#pragma warning restore 1591
