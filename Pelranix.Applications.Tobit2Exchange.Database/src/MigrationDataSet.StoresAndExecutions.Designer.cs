#pragma warning disable 1591

using System;

namespace Pelranix.Applications.Tobit2Exchange.Database {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MigrationDataSet : global::System.Data.DataSet {
        public partial class ExchangeStoreDataTable : global::System.Data.TypedTableBase<ExchangeStoreRow>, Pelranix.GlobalInterfaces.IProgressEventsT2Ex
        {

            public event System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs> ProgressOccured
            {
                add
                {
                    System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs> handler2;
                    System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs> ProgressOccuredEvent = this.m_ProgressOccured;
                    do
                    {
                        handler2 = ProgressOccuredEvent;
                        System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs> handler3 = (System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs>)global::System.Delegate.Combine(handler2, value);
                        ProgressOccuredEvent = global::System.Threading.Interlocked.CompareExchange<System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs>>(ref this.m_ProgressOccured, handler3, handler2);
                    }
                    while ((ProgressOccuredEvent != handler2));
                }
                remove
                {
                    System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs> handler2;
                    System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs> ProgressOccuredEvent = this.m_ProgressOccured;
                    do
                    {
                        handler2 = ProgressOccuredEvent;
                        System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs> handler3 = (System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs>)global::System.Delegate.Remove(handler2, value);
                        ProgressOccuredEvent = global::System.Threading.Interlocked.CompareExchange<System.EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs>>(ref this.m_ProgressOccured, handler3, handler2);
                    } while ((ProgressOccuredEvent != handler2));
                }
            }

            public event System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs> ProgressFinished
            {
                add
                {
                    System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs> handler2;
                    System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs> ProgressFinishedEvent = this.m_ProgressFinished;
                    do
                    {
                        handler2 = ProgressFinishedEvent;
                        System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs> handler3 = (System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs>)global::System.Delegate.Combine(handler2, value);
                        ProgressFinishedEvent = global::System.Threading.Interlocked.CompareExchange<System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs>>(ref this.m_ProgressFinished, handler3, handler2);
                    }
                    while ((ProgressFinishedEvent != handler2));
                }
                remove
                {
                    System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs> handler2;
                    System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs> ProgressFinishedEvent = this.m_ProgressFinished;
                    do
                    {
                        handler2 = ProgressFinishedEvent;
                        System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs> handler3 = (System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs>)global::System.Delegate.Remove(handler2, value);
                        ProgressFinishedEvent = global::System.Threading.Interlocked.CompareExchange<System.EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs>>(ref this.m_ProgressFinished, handler3, handler2);
                    } while ((ProgressFinishedEvent != handler2));
                }
            }

            protected void OnProgressStart(string message)
            {
                if ((this.m_ProgressStart != null))
                {
                    this.m_ProgressStart(this, new Pelranix.GlobalInterfaces.ProgressStartEventArgs(message));
                }
            }

            protected void OnProgressOccured(string message)
            {
                if ((this.m_ProgressOccured != null))
                {
                    this.m_ProgressOccured(this, new Pelranix.GlobalInterfaces.ProgressOccuredEventArgs(message));
                }
            }

            protected void OnProgressFinished(string message)
            {
                if ((this.m_ProgressFinished != null))
                {
                    this.m_ProgressFinished(this, new Pelranix.GlobalInterfaces.ProgressFinishedEventArgs(message));
                }
            }

            /// <summary>
            /// Gets an ExchangeStore.
            /// </summary>
            public ExchangeStoreRow GetExchangeStoreRow(string storeId)
            {
                if ((m_CurrentStore != null) && (m_CurrentStore.StoreId == storeId))
                {
                    //return the cached row if it is the row we are serching for
                    return m_CurrentStore;
                }
                else
                {
                    //search all rows for a rows with this entryId
                    foreach (var row in this)
                    {
                        if (row.StoreId == storeId)
                        {
                            m_CurrentStore = row;
                            return row;
                        }
                    }

                    MigrationDataSetOfThisTable.MigrationDatabase.UpdateExchangeStore();

                    //again search all rows for a rows with this entryId
                    foreach (var row in this)
                    {
                        if (row.StoreId == storeId)
                        {
                            m_CurrentStore = row;
                            return row;
                        }
                    }

                    ExchangeStoreRow dbExchangeStore = this.NewExchangeStoreRow();
                    dbExchangeStore.CreateDate = DateTime.Now;
                    dbExchangeStore.StoreId = storeId;
                    dbExchangeStore.ExchangeStoreType = Pelranix.Components.MapiInterface.OlExchangeStoreType.olExchangeUnknownMailbox;
                    dbExchangeStore.OnlineMode = Pelranix.Components.MapiInterface.ExchangeStoreOnlineMode.olCachedExchange;

                    this.AddExchangeStoreRow(dbExchangeStore);
                    dbExchangeStore.Save();

                    //return the row which is also added to the table
                    m_CurrentStore = dbExchangeStore;
                    return dbExchangeStore;
                }
            }

            public Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResult AddPstStore(string filePath, string displayName)
            {
                var resultObj = new Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResult();
                try
                {
                    foreach (ExchangeStoreRow dbStoreRow in this)
                    {
                        if ((dbStoreRow.OnlineMode == Pelranix.Components.MapiInterface.ExchangeStoreOnlineMode.olCachedOffline) ||
                            (dbStoreRow.OnlineMode == Pelranix.Components.MapiInterface.ExchangeStoreOnlineMode.olCachedExchange))
                        {
                            if (((int)dbStoreRow.ExchangeStoreType == (int)Pelranix.Components.MapiInterface.OlExchangeStoreType.t2exPersonalFolder)
                                &&
                                (dbStoreRow.FilePath == filePath))
                            {
                                resultObj.ResultStore = dbStoreRow;
                                resultObj.Result = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResultEnum.AlreadyExisting;
                            }
                        }
                    }

                    if (resultObj.ResultStore == null)
                    {
                        MigrationDataSetOfThisTable.ExchangeFolder.IsInInventorySubFolders = true;
                        MigrationDataSetOfThisTable.ExchangeFolder.OnProgressStart("ExchangeFolder Inventory Start");
                        MigrationDataSet.TobitFolderInventoryUpdatesRow inventoryRow = this.MigrationDataSetOfThisTable.TobitFolderInventoryUpdates.CreateExchangeInventory(1);
                        using (Pelranix.Components.MapiInterface.IStoreCollection MapiStores = this.MapiApplication.GetStoresOfTemporarySession())
                        {
                            using (Pelranix.Components.MapiInterface.IStore mapiStore = MapiStores.AddPstStore(filePath, displayName))
                            {
                                if (mapiStore == null)
                                {
                                    System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString() + " - ExchangeStoreDataTable.AddPstStore;Fehler beim erzeugen eines neuen Ordners " + filePath + "/" + displayName + ". mapiStores.AddPstStore return null");
                                    resultObj.Result = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResultEnum.MapiStoreAddOrCreateReturnedNull;
                                    MigrationDataSetOfThisTable.ExchangeFolder.OnProgressFinished("ExchangeFolder Inventory Finished ohne Erfolg");
                                }
                                else
                                {
                                    ExchangeStoreRow dbStoreRow = this.GetExchangeStoreRow(mapiStore.StoreId);
                                    inventoryRow.ExchangeStoreID = dbStoreRow.ID;

                                    this.SetStoreDetails(dbStoreRow, mapiStore, inventoryRow);

                                    dbStoreRow.Save();
                                    m_ExchangeStoresInCurrentProfile.Add(dbStoreRow);

                                    inventoryRow.InventoryEndDate = DateTime.Now;
                                    inventoryRow.Save();

                                    resultObj.Result = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResultEnum.Successful;
                                    resultObj.ResultStore = dbStoreRow;

                                    MigrationDataSetOfThisTable.ExchangeFolder.OnGroupwareFolderInventoryFinished(dbStoreRow.RootFolderRow);
                                    MigrationDataSetOfThisTable.ExchangeFolder.OnProgressFinished("ExchangeFolder Inventory Finished: " + (dbStoreRow.RootFolderRow != null ? dbStoreRow.RootFolderRow.DisplayName : dbStoreRow.DisplayName));
                                }

                                MigrationDataSetOfThisTable.ExchangeFolder.IsInInventorySubFolders = false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString() + " - ExchangeStoreDataTable.AddPstStore;Fehler beim erzeugen eines neuen Ordners " + filePath + "/" + displayName + ". Grund: " + ex.ToString());
                    resultObj.Result = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResultEnum.Exception;
                }
                return resultObj;
            }

            public Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResult AddExchangeMailbox(string userNameAddress,
                string ex2013Username,
                string ex2013Password)
            {
                var resultObj = new Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResult();

                try
                {
                    using (Pelranix.Components.MapiInterface.IStoreCollection mapiStores = this.MapiApplication.GetStoresOfTemporarySession())
                    {
                        MigrationDataSetOfThisTable.ExchangeFolder.IsInInventorySubFolders = true;
                        MigrationDataSetOfThisTable.ExchangeFolder.OnProgressStart("ExchangeFolder Inventory Start");
                        MigrationDataSet.TobitFolderInventoryUpdatesRow inventoryRow = this.MigrationDataSetOfThisTable.TobitFolderInventoryUpdates.CreateExchangeInventory(1);
                        using (Pelranix.Components.MapiInterface.IStore mapiStore = mapiStores.AddDelegateExchangeMailboxStore(userNameAddress, ex2013Username, ex2013Password))
                        {
                            if (mapiStore == null)
                            {
                                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "Mapi", "ExchangeStoreDataTable.AddPstStore;Fehler beim erzeugen eines neuen Ordners/Grund: AddDelegateExchangeMailboxStore returns null",
                                    userNameAddress);
                                resultObj.Result = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResultEnum.DelegateMailboxStoreReturnedNull;
                                MigrationDataSetOfThisTable.ExchangeFolder.OnProgressFinished("ExchangeFolder Inventory ohne Erfolg");
                            }
                            else if (!mapiStore.HasFullAccess)
                            {
                                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "Mapi", "ExchangeStoreDataTable.AddPstStore; Kein voller Zugriff vorhanden",
                                    userNameAddress);
                                resultObj.Result = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResultEnum.HaveNoFullMailboxAccess;
                                MigrationDataSetOfThisTable.ExchangeFolder.OnProgressFinished("ExchangeFolder Inventory ohne Erfolg");
                            }
                            else
                            {
                                ExchangeStoreRow dbStoreRow = this.GetExchangeStoreRow(mapiStore.StoreId);
                                inventoryRow.ExchangeStoreID = dbStoreRow.ID;

                                this.SetStoreDetails(dbStoreRow, mapiStore, inventoryRow);

                                dbStoreRow.Save();
                                m_ExchangeStoresInCurrentProfile.Add(dbStoreRow);
                                inventoryRow.InventoryEndDate = DateTime.Now;
                                inventoryRow.Save();
                                resultObj.Result = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResultEnum.Successful;
                                resultObj.ResultStore = dbStoreRow;

                                MigrationDataSetOfThisTable.ExchangeFolder.OnGroupwareFolderInventoryFinished(dbStoreRow.RootFolderRow);
                                string displaynameOfRootFolder = "Rootfoldername noch unbekannt";
                                if (dbStoreRow.RootFolderRow != null)
                                {
                                    displaynameOfRootFolder = dbStoreRow.RootFolderRow.DisplayName;
                                }
                                else
                                {
                                    Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "ExchangeStoreDataTable.AddExchangeMailbox: Rootfolder ist gleich null", dbStoreRow.DisplayName);
                                }
                                MigrationDataSetOfThisTable.ExchangeFolder.OnProgressFinished("ExchangeFolder Inventory: " + displaynameOfRootFolder);
                            }
                            MigrationDataSetOfThisTable.ExchangeFolder.IsInInventorySubFolders = false;

                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString() + " - ExchangeStoreDataTable.AddPstStore;Fehler beim erzeugen eines neuen Ordners /" + userNameAddress + ". Grund: " + ex.ToString());
                    resultObj.Result = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.AddMapiMailboxStoreResultEnum.Exception;
                }
                finally
                {
                    MigrationDataSetOfThisTable.ExchangeFolder.IsInInventorySubFolders = false;
                }
                return resultObj;
            }

            private void SetStoreDetails(ExchangeStoreRow dbStoreRow, Pelranix.Components.MapiInterface.IStore mapiStore, TobitFolderInventoryUpdatesRow inventoryRow)
            {
                var baseParentFolderForRootFolders = MigrationDataSetOfThisTable.ExchangeFolder.FindByID(1);
                if (baseParentFolderForRootFolders == null)
                {
                    System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString() + " - " + "MigrationDataSet.ExchangeStoreDataTable.SetMapiServer;baseParentFolderForRootFolders ist null");
                    throw new ArgumentNullException("baseParentFolderForRootFolders", "darf nicht null sein bei SetMapiServer (Fehlerhafte Datenbank)");
                }
                else
                {
                    //get additional information
                    dbStoreRow.DisplayName = mapiStore.DisplayName;
                    dbStoreRow.ExchangeStoreType = mapiStore.ExchangeStoreType;
                    dbStoreRow.FilePath = mapiStore.FilePath;

                    dbStoreRow.LegacyExchangeDN = mapiStore.LegacyExchangeServerDN;
                    dbStoreRow.ExchangeServerName = mapiStore.ExchangeServerName;
                    dbStoreRow.LegacyUserNameExchange = mapiStore.LegacyExchangeOwnerAddress;
                    dbStoreRow.SmtpAddress = mapiStore.SmtpAddress;
                    dbStoreRow.OnlineMode = mapiStore.OnlineMode;

                    using (Pelranix.Components.MapiInterface.IMapiFolder rootFolder = mapiStore.GetRootFolder())
                    {
                        if (rootFolder == null)
                        {
                            System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString() + " - MigrationDataSet.ExchangeStoreDataTable.SetMapiServer;GetRootFolder gibt null zurück");
                        }
                        else
                        {
                            ExchangeFolderRow dbRootFolder = this.MigrationDataSetOfThisTable.ExchangeFolder.GetByFolder(rootFolder, baseParentFolderForRootFolders, inventoryRow, true);
                            if (dbRootFolder == null)
                            {
                                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "MigrationDataSet.ExchangeStoreDataTable.SetMapiServer GetByFolder gibt null zurück");
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(dbRootFolder.DisplayName))
                                {
                                    Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "Der Displayname des RootFolder konnte nicht bestimmt werden, es wird deswegen der Name des Stores genommen", dbStoreRow.DisplayName);
                                    dbRootFolder.DisplayName = dbStoreRow.DisplayName;
                                }

                                if ((String.IsNullOrEmpty(dbRootFolder.FullFolderPath)) || (dbRootFolder.FullFolderPath == @"\\"))
                                {
                                    Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "Der FullFolderPath des RootFolder konnte nicht bestimmt werden, er wird deswegen aus dem Displayname des Stores gebildet", dbStoreRow.DisplayName);
                                    dbRootFolder.FullFolderPath = @"\\" + dbStoreRow.DisplayName;
                                }
                                dbRootFolder.Save();
                                dbStoreRow.RootFolderID = dbRootFolder.ID;
                                dbStoreRow.Save();
                            }
                        }
                    }
                }
            }

            public void ReadAllMapiStores()
            {
                OnProgressStart("Start Read All MAPI Stores");
                MigrationDataSetOfThisTable.ExchangeFolder.IsInInventorySubFolders = true;
                MigrationDataSet.TobitFolderInventoryUpdatesRow inventoryRow = this.MigrationDataSetOfThisTable.TobitFolderInventoryUpdates.CreateExchangeInventory(1);
                m_ExchangeStoresInCurrentProfile.Clear();
                //Stores aus früheren Sitzungen gelten als offline, bis sie unten im Profil gefunden oder wieder verbunden werden
                foreach (ExchangeStoreRow esr in this) esr.OnlineMode = Pelranix.Components.MapiInterface.ExchangeStoreOnlineMode.olOffline;
                //Alle vorhandenen Stores einlesen
                using (Pelranix.Components.MapiInterface.IStoreCollection mapiStores = m_MapiApplication.GetStoresOfStandardSession())
                {
                    if (mapiStores != null)
                    {
                        foreach (Pelranix.Components.MapiInterface.IStore mapiStore in mapiStores)
                        {
                            OnProgressOccured("MapiStore: " + (mapiStore != null ? mapiStore.DisplayName : String.Empty));
                            ExchangeStoreRow dbStore = null;
                            if (mapiStore == null)
                            {
                                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "MigrationDataSet.ExchangeStoreDataTable.SetMapiServer;GetStores gibt ein leeres Element zurück. Anzahl: ", mapiStores.Count.ToString());
                            }
                            else if (!mapiStore.IsOpen)
                            {
                                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "MigrationDataSet.ExchangeStoreDataTable;Der Store ist nicht online.", mapiStore.DisplayName);
                            }
                            else
                            {
                                dbStore = this.GetExchangeStoreRow(mapiStore.StoreId);
                            }
                            if (dbStore == null)
                            {
                                Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "MigrationDataSet.ExchangeStoreDataTable.SetMapiServer;GetExchangeStoreRow(mapiStore.StoreId) ist null");
                            }
                            else
                            {
                                this.SetStoreDetails(dbStore, mapiStore, inventoryRow);

                                dbStore.Save();
                                m_ExchangeStoresInCurrentProfile.Add(dbStore);

                                if (this.m_CurrentStore == null)
                                {
                                    if (dbStore.RootFolderID > 1)
                                    {
                                        this.m_CurrentStore = dbStore;
                                    }
                                }
                            }
                            if (mapiStore != null)
                            {
                                mapiStore.Dispose();
                            }
                        }
                    }
                }

                /*
                 * Nachdem alle Stores des Standardprofiles eingelesen worden sind
                 * wird auf alle nicht eingestuften Eintraege der alle 
                 * Exh..Store s das Delegate Profil Connected
                 * */
                Pelranix.Components.MapiInterface.IStoreCollection temporaryMapiStores = m_MapiApplication.GetStoresOfTemporarySession();
                try
                {
                    var dbStoreRows = new System.Collections.Generic.List<ExchangeStoreRow>();
                    //StackOverflow Alle aktuellen exchangestore in ein lokales array kopieren
                    foreach (ExchangeStoreRow esr in this)
                    {
                        dbStoreRows.Add(esr);
                    }
                    foreach (ExchangeStoreRow esr in dbStoreRows)
                    {
                        if (esr.OnlineMode == Pelranix.Components.MapiInterface.ExchangeStoreOnlineMode.olOffline)
                        {
                            //nur die Stores testen die als offline gekennzeichnet sind

                            Pelranix.Components.MapiInterface.IStore re = null;
                            if (esr.ExchangeStoreType == Pelranix.Components.MapiInterface.OlExchangeStoreType.olHierarchyExchangeMailbox)
                            {
                                re = temporaryMapiStores.AddDelegateExchangeMailboxStore(esr.LegacyUserNameExchange);
                            }
                            else if (esr.ExchangeStoreType == Pelranix.Components.MapiInterface.OlExchangeStoreType.t2exPersonalFolder)
                            {
                                if (string.IsNullOrEmpty(esr.FilePath))
                                    Pelranix.Diagnostics.TraceX.WriteLine_old(Pelranix.Diagnostics.Level.Fehler, "ReadAllMapiStores versucht über AddPstStore einen neuen Store hinzuzufügen, obwohl dbStore.FilePath empty ist", "", "Exchange");
                                if (string.IsNullOrEmpty(esr.DisplayName))
                                    Pelranix.Diagnostics.TraceX.WriteLine_old(Pelranix.Diagnostics.Level.Fehler, "ReadAllMapiStores versucht über AddPstStore einen neuen Store hinzuzufügen, obwohl dbStore.DisplayName empty ist", "", "Exchange");
                                re = temporaryMapiStores.AddPstStore(esr.FilePath, esr.DisplayName);
                            }
                            if (re != null)
                            {
                                SetStoreDetails(esr, re, inventoryRow);
                                esr.Save();
                            }
                        }
                    }
                }
                finally
                {
                    if (temporaryMapiStores != null)
                    {
                        temporaryMapiStores.Dispose();
                    }
                }

                inventoryRow.InventoryEndDate = DateTime.Now;
                inventoryRow.Save();

                MigrationDataSetOfThisTable.ExchangeFolder.IsInInventorySubFolders = false;
                if ((m_CurrentStore != null) && (m_CurrentStore.RootFolderRow != null) && (!m_CurrentStore.RootFolderRow.IsParentIDNull()))
                {
                    MigrationDataSetOfThisTable.ExchangeFolder.OnGroupwareFolderInventoryFinished(m_CurrentStore.RootFolderRow.ExchangeFolderRowParent);
                    MigrationDataSetOfThisTable.ExchangeFolder.OnProgressFinished("ExchangeFolder Inventory: " + m_CurrentStore.RootFolderRow.ExchangeFolderRowParent.DisplayName);
                }
                OnProgressFinished("End Read All MAPI Stores");
            }
            internal void SetMapiServer(Pelranix.Components.MapiInterface.IApplication mapiApplication)
            {
                this.m_MapiApplication = mapiApplication;
                ReadAllMapiStores();
            }
        }
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class MigrationExecutionDataTable : global::System.Data.TypedTableBase<MigrationExecutionRow> {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnMigrationTaskID;
            
            private global::System.Data.DataColumn columnTobitFolderID;

            private global::System.Data.DataColumn columnExchangeFolderID;

            private global::System.Data.DataColumn columnNameOfExecution;

            private global::System.Data.DataColumn columnCreateDate;

            private global::System.Data.DataColumn columnChangeDate;

            private global::System.Data.DataColumn columnMigrationOptionsID;

            private global::System.Data.DataColumn columnTobitServerID;

            private global::System.Data.DataColumn columnMigrationSequenceID;

            private global::System.Data.DataColumn columnMigratedFolders;

            private global::System.Data.DataColumn columnMigratedElements;

            private global::System.Data.DataColumn columnErrorCounterFolder;

            private global::System.Data.DataColumn columnErrorCounterItemsComplete;

            private global::System.Data.DataColumn columnErrorCounterItemsPartial;

            private global::System.Data.DataColumn columnSkippedCounterItems;

            private global::System.Data.DataColumn columnInternalMigratedBytesHigh;

            private global::System.Data.DataColumn columnInternalMigratedBytesLow;

            private global::System.Data.DataColumn columnMigrationFinished;

            private global::System.Data.DataColumn columnSFACollectionID;

            public event MigrationExecutionRowChangeEventHandler MigrationExecutionRowChanging;

            public event MigrationExecutionRowChangeEventHandler MigrationExecutionRowChanged;

            public event MigrationExecutionRowChangeEventHandler MigrationExecutionRowDeleting;

            public event MigrationExecutionRowChangeEventHandler MigrationExecutionRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public MigrationExecutionDataTable() {
                this.TableName = "MigrationExecution";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal MigrationExecutionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected MigrationExecutionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MigrationTaskIDColumn {
                get {
                    return this.columnMigrationTaskID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn TobitFolderIDColumn {
                get {
                    return this.columnTobitFolderID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ExchangeFolderIDColumn {
                get {
                    return this.columnExchangeFolderID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn NameOfExecutionColumn {
                get {
                    return this.columnNameOfExecution;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ChangeDateColumn {
                get {
                    return this.columnChangeDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MigrationOptionsIDColumn {
                get {
                    return this.columnMigrationOptionsID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn TobitServerIDColumn {
                get {
                    return this.columnTobitServerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MigrationSequenceIDColumn {
                get {
                    return this.columnMigrationSequenceID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MigratedFoldersColumn {
                get {
                    return this.columnMigratedFolders;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn MigratedElementsColumn {
                get {
                    return this.columnMigratedElements;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ErrorCounterFolderColumn {
                get {
                    return this.columnErrorCounterFolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ErrorCounterItemsCompleteColumn {
                get {
                    return this.columnErrorCounterItemsComplete;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ErrorCounterItemsPartialColumn {
                get {
                    return this.columnErrorCounterItemsPartial;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn SkippedCounterItemsColumn {
                get {
                    return this.columnSkippedCounterItems;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn InternalMigratedBytesHighColumn {
                get {
                    return this.columnInternalMigratedBytesHigh;
                }
            }
        }
    }
}

#pragma warning restore 1591
