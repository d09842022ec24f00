/*
 * Runs one migration job that copies a Tobit folder tree into an Exchange/Outlook folder tree,
 * using the execution row taken from the migration task given to the constructor. ConvertStart
 * raises the job start event and walks the tree through ConvertFolderAndSubFolder. That method
 * resolves the target subfolder for each Tobit folder and hands each folder pair to
 * ConvertOneFolder, where a ConverterFolder converts the items. Events raised by each
 * ConverterFolder are forwarded through this class, so callers only need to subscribe here. After
 * the walk, items with a fixed marker subject are removed from the Deleted Items folder, first
 * through Redemption COM and, if that throws, through the MapiSession wrapper. Dispose stamps the
 * finish time on the execution row and saves it, so it belongs after ConvertStart.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Pelranix.Components.Tobit;
using Pelranix.Diagnostics;
using Pelranix.Components.Tools;
using System.Globalization;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses;
using Pelranix.Applications.Tobit2Exchange.Converter;
using static Pelranix.Components.Tools.UserBreak;
using Pelranix.Components.RedemptionWrapper;
using Redemption;
using MigrationExecutionRow = Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.MigrationExecutionRow;
using MigrationTaskRow = Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.MigrationTaskRow;
using TobitFolderRow = Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.TobitFolderRow;
using ExchangeFolderRow = Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSet.ExchangeFolderRow;

namespace Pelranix.Applications.Tobit2Exchange.Converter
{
    /// <summary>
    /// Kapselt alle zu konvertierenden TabelItems(Datenbankdateien).
    /// </summary>
    public class ConverterClass : IDisposable
    {
        #region members
        /// <summary>
        /// Execution row of the task given to the constructor. It supplies the options, the source
        /// and target root rows, the error counters and the factory for migrated-element records,
        /// and Dispose saves it.
        /// </summary>
        MigrationExecutionRow m_MigrationExecution;
        DirectoryInfo m_TempDir;
        /// <summary>
        /// Stays null until the walk meets a target subfolder named "Kalender" directly under the
        /// execution's Exchange root. It is then passed to every later ConvertOneFolder call, so
        /// sibling folders converted before that point receive null.
        /// </summary>
        IMapiFolder m_CalenderFolder;
        /// <summary>
        /// Folder count that ConvertStart computes before the walk begins; it is stored and traced
        /// there.
        /// </summary>
        int m_FolderCounterMax;
        System.Threading.Timer m_DeleteItemsTimer;
        Thread m_DeleteItemsThread;
        #endregion

        #region ---------- properties -------------------------------

        /// <summary>
        /// Liefert den aktuellen Migrationsauftrag.
        /// </summary>
        public MigrationExecutionRow MigrationExecution { get { return m_MigrationExecution; } }


        #endregion

        #region ------- event for migration ------------------

        /// <summary>
        /// Ereignis, das ausgelöst wird, wenn sich das MigratedElement ändert.
        /// </summary>
        public event EventHandler<MigratedElementEventArgs> MigratedElementChanged;

        /// <summary>
        /// ruft das Event MigratedElementChanged auf
        /// </summary>
        protected void OnMigratedElementChanged(object sender, MigratedElementEventArgs e)
        {
            // The event is raised only when at least one handler is attached. The given sender is
            // passed on unchanged, so handlers may see a ConverterFolder as sender rather than
            // this instance.
            if (MigratedElementChanged != null)
            {
                MigratedElementChanged(sender, e);
            }
        }

        /// <summary>
        /// Ereignis das ausgelöst wird, wann immer ein Projekt (Abschnitt) beginnt bzw. endet.
        /// </summary>
        public event EventHandler<MigrationAction> MigrationActionEvent;

        /// <summary>
        /// ruft das Event MigrationActionEvent auf
        /// </summary>
        protected void OnMigrationActionEvent(MigrationAction.ActionTypeEnum actionType)
        {
            if (MigrationActionEvent != null)
            {
                // Each raise builds a new MigrationAction that carries only the action type, with
                // this instance as sender.
                MigrationActionEvent(this, new MigrationAction(actionType));
            }
        }
        #endregion

        #region ------------ event for do systems active actions ---

        /// <summary>
        /// Ereignis das ausgelöst wird, wenn der Migrationsprozess aktiv ist.
        /// </summary>
        /// <remarks>Applikation kann z.B. GUI-Änderungen vornehmen.</remarks>
        public event EventHandler ApplicationDoEventsEvent;

        /// <summary>
        /// ruft das Event ApplicationDoEventsEvent auf.
        /// </summary>
        protected void OnApplicationDoEventsEvent()
        {
            if (ApplicationDoEventsEvent != null)
            {
                // Null is passed as the event arguments, so handlers must not dereference e.
                ApplicationDoEventsEvent(this, null);
            }
        }

        /// <summary>
        /// ruft das Event ApplicationDoEventsEvent auf.
        /// </summary>
        protected void OnApplicationDoEventsEvent(object sender)
        {
            // This overload is used when forwarding from a ConverterFolder, so that folder stays
            // the sender.
            if (ApplicationDoEventsEvent != null)
            {
                ApplicationDoEventsEvent(sender, null);
            }
        }
        #endregion

        #region ------------ event for progress -------------------
        /// <summary>
        /// Ereignis das ausgelöst wird, wenn der Fortschritt der Migration aktualisiert wird.
        /// </summary>
        public event EventHandler<Progress> ProgressChangeEvent;

        /// <summary>
        /// Ruft das Event ProgressChangeEvent auf.
        /// </summary>
        private void OnProgressChangeEvent(int count, int current, string currentObject, string currentFolder, string currentType)
        {
            if (ProgressChangeEvent != null)
            {
                // The Progress constructor receives current before count, which is the reverse of
                // this method's parameter order.
                ProgressChangeEvent(this, new Progress(current, count, currentObject, currentFolder, currentType));
            }
        }

        /// <summary>
        /// ruft das Event ProgressChangeEvent auf 
        /// </summary>
        private void OnProgressChangeEvent(object sender, Progress pea)
        {
            if (ProgressChangeEvent != null)
            {
                ProgressChangeEvent(sender, pea);
            }
        }
        #endregion

        /// <summary>
        /// Initialisiert die neue Instanz der ConverterClass.
        /// </summary>
        /// <param name="migrationTask">Der auszuführende Auftrag in seiner Baumstruktur. Erst über die Struktur kann dieser Converter 
        /// auf die richtigen Ordner des Backups, auf das Archiv und auf die Optionen zugreifen.</param>
        public ConverterClass(MigrationTaskRow migrationTask)
        {
            // A null migrationTask throws here. The execution row obtained is the one all later
            // work reads and writes.
            this.m_MigrationExecution = migrationTask.GetExecutionRow();
            // The temp directory is read once here and handed to every ConverterFolder.
            this.m_TempDir = Directories.UserAppTemp;
        }

        /// <summary>
        /// Migriert einen einzelnen Tobit-Ordner in den zugehörigen Outlook-Ordner.
        /// </summary>
        private void ConvertOneFolder(TobitFolderRow tobitFolderRow, ExchangeFolderRow outlookFolderRow, DirectoryInfo tempDir)
        {
            // The whole folder conversion is wrapped so that a failing folder is recorded and
            // logged while the walk goes on with the other folders. Only a user break propagates.
            try
            {
                ConverterFolder converterFolder;

                // The using block disposes the ConverterFolder even when its conversion throws.
                using (converterFolder = new ConverterFolder(tobitFolderRow, outlookFolderRow, m_MigrationExecution, tempDir))
                {
                    try
                    {
                        // Handlers are attached before Folder_Start so that element and activity
                        // events raised during conversion reach this class's subscribers.
                        converterFolder.ApplicationDoEventsEvent += new EventHandler(ConverterBasicFolder_ApplicationDoEventsEvent);
                        converterFolder.MigratedElementChanged += new EventHandler<MigratedElementEventArgs>(ConverterFolder_MigratedElementChanged);
                        OnMigrationActionEvent(MigrationAction.ActionTypeEnum.Folder_Start);
                        // Both branches pass the current calendar folder value, which is null
                        // until the walk has found the root calendar.
                        if (m_CalenderFolder != null)
                        {
                            converterFolder.ConvertThisFolder(m_CalenderFolder);
                        }
                        else
                        {
                            converterFolder.ConvertThisFolder(null);
                        }
                    }
                    finally
                    {
                        // The finally block pairs every Folder_Start with a Folder_End, even on
                        // failure, and detaches the handlers. Removing them through new delegate
                        // instances works because delegates compare by target and method.
                        OnMigrationActionEvent(MigrationAction.ActionTypeEnum.Folder_End);
                        converterFolder.ApplicationDoEventsEvent -= new EventHandler(ConverterBasicFolder_ApplicationDoEventsEvent);
                        converterFolder.MigratedElementChanged -= new EventHandler<MigratedElementEventArgs>(ConverterFolder_MigratedElementChanged);
                    }
                }
            }
            catch (UserBreakException ubex)
            {
                // A user break is rethrown so it climbs through the recursion to ConvertStart and
                // ends the whole run.
                throw ubex;
            }
            catch (Exception ex)
            {
                // On any other failure, a record is created for the folder with the root-folder
                // type and state Fails, and the execution's folder error counter is raised by one.
                IMigratedElement migratedElement = m_MigrationExecution.CreateMigratedElement(tobitFolderRow.TobitId, tobitFolderRow.TobitPath, tobitFolderRow, outlookFolderRow);
                migratedElement.ElementTypeTobit = DvItemTypes.FolderUserRoot;
                migratedElement.MigrationSuccessState = MigrationSuccessStateEnum.Fails;
                // The text is appended to the record's existing ErrorText. ExceptionLine is a
                // static member of ConverterFolder and is read after the failure.
                migratedElement.ErrorText += "Die Migration des kompletten Ordners schlug fehl. " + ConverterFolder.ExceptionLine + " Grund: " + ex.ToString();
                m_MigrationExecution.ErrorCounterFolder = m_MigrationExecution.ErrorCounterFolder + 1;
                migratedElement.Save();
                // Subscribers are told about the failed record through the same event as ordinary
                // element changes.
                OnMigratedElementChanged(this, new MigratedElementEventArgs(migratedElement));
                TraceX.WriteLine(Level.Error, "Migration", "Die Migration des kompletten Ordners schlug fehl.", "ConverterFolder.ExceptionLine: " + ConverterFolder.ExceptionLine, ex);
            }
            finally
            {
                // A forced collection runs after every folder, whether it succeeded or failed, so
                // finalizers of objects released during conversion run before the next folder
                // starts.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Migriert den SourceTobitArchive in den outlookTargetFolder rekursiv.
        /// </summary>
        private void ConvertFolderAndSubFolder(TobitFolderRow sourceTobitArchive, ExchangeFolderRow outlookTargetFolder)
        {
            TraceX.WriteLine(Level.Verbose, "Migration", "ConverterClass.ConvertStart.ConvertFolderAndSubFolder.Start");

            // Recursive calls only pass non-null targets, so this check guards the first call. The
            // ArgumentNullException it throws is logged by ConvertStart's general catch.
            if (outlookTargetFolder == null)
            {
                TraceX.WriteLine(Level.Error, "Migration", "Der Zielordner ist gleich null");
                throw new ArgumentNullException("outlookTargetFolder", "darf nicht null sein.");
            }

            // The folder's own items are converted only if every special flag on it is allowed by
            // the options. For example, a system folder with MigrateSystemArchives off is not
            // converted, but its subfolders are still walked below.
            if ((!sourceTobitArchive.IsSystem || m_MigrationExecution.Options.MigrateSystemArchives)
                && (!sourceTobitArchive.IsTrashFolder || m_MigrationExecution.Options.MigrateTrashFolder)
                && (!sourceTobitArchive.IsSentObjectsFolder || m_MigrationExecution.Options.MigrateSentObjectsFolder))
            {
                ConvertOneFolder(sourceTobitArchive, outlookTargetFolder, m_TempDir);
            }

            // Subfolders are processed in array order, each one completely, including its whole
            // subtree, before the next.
            TobitFolderRow[] tobitFolderRows = sourceTobitArchive.GetTobitFolderRows();
            if (tobitFolderRows != null)
            {
                int counter = -1;
                foreach (TobitFolderRow tobitFolderRowSub in tobitFolderRows)
                {
                    counter++;
                    // Null entries are skipped. If GetTotalItemCount returns 0 and
                    // CreateEmptyFolders is off, that subfolder is not resolved, so nothing below
                    // it is visited either.
                    if (tobitFolderRowSub != null)
                    {
                        // do not migrate if it is empty
                        // or this must be migrated in any case
                        if ((m_MigrationExecution.Options.CreateEmptyFolders) 
                            || (tobitFolderRowSub.GetTotalItemCount() > 0))
                        {
                            //analog für Outlook
                            // Finden des Archives bzw Unterarchives, wenn die Optionen 
                            // ein separates Archiv zulassen was möglich sein sollte, bzw. bei den Standards wie Eigene Termine
                            // ist JOKER, hier wird auch zuvor gecheckt
                            TraceX.WriteLine_old(Level.Verbose, "Converter.ConvertFolderAndSubFolder.GetStandardFolderAssignment", tobitFolderRowSub.DisplayName, "Migration");
                            // The standard folder mapping is looked up by the Tobit display name;
                            // null means no mapping exists.
                            IStandardFolderAssignment sfa = m_MigrationExecution.GetStandardFolderAssignment(tobitFolderRowSub.DisplayName);
                            if (sfa != null)
                            {
                                TraceX.WriteLine_old(Level.Verbose, "SFA exist", sfa.OutlookFolderName, "Migration");
                            }
                            // Choice of target name: with no mapping, the Tobit name is kept; a
                            // mapping not limited to root always renames; a root-only mapping
                            // renames only first-level user folders. For example, a nested folder
                            // with a root-only mapping keeps its Tobit display name.
                            string archiveNameCheck = string.Empty;
                            if (sfa == null)
                            {
                                archiveNameCheck = tobitFolderRowSub.DisplayName;
                            }
                            else if(!sfa.RootOnly)
                            {
                                archiveNameCheck = sfa.OutlookFolderName;
                            }
                            else if (tobitFolderRowSub.IsUserFirstLevel)
                            {
                                archiveNameCheck = sfa.OutlookFolderName;
                            }
                            else
                            {
                                archiveNameCheck = tobitFolderRowSub.DisplayName;
                            }
                            TraceX.WriteLine_old(Level.Verbose, "AddFolderAsPelranixMapiFolder", archiveNameCheck, "Migration");

                            ExchangeFolderRow migratedOutlookFolderRowSub = null;
                            // The Tobit row's default-folder type is passed to GetSubFolderRow
                            // together with the chosen name, and it also appears in the error
                            // trace.
                            OlDefaultFolders currentOlDefaultFolder = tobitFolderRowSub.OutlookDefaultFolderType;
                            try
                            {
                                // This test decides whether the target is resolved at all, unlike
                                // the top check, which decides whether a folder's own items are
                                // converted. Example: a folder that is both system and trash, with
                                // only MigrateSystemArchives on, passes here through the OR. The
                                // top check then skips its own items, but its subtree is still
                                // walked.
                                if (
                                    (tobitFolderRowSub.IsSystem && this.m_MigrationExecution.Options.MigrateSystemArchives) ||
                                    (tobitFolderRowSub.IsTrashFolder && this.m_MigrationExecution.Options.MigrateTrashFolder) ||
                                    (tobitFolderRowSub.IsSentObjectsFolder && this.m_MigrationExecution.Options.MigrateSentObjectsFolder) ||
                                    (!tobitFolderRowSub.IsSystem && !tobitFolderRowSub.IsTrashFolder && !tobitFolderRowSub.IsSentObjectsFolder)
                                   )
                                {
                                    // The returned row becomes the target for the recursive call
                                    // below.
                                    migratedOutlookFolderRowSub = outlookTargetFolder.GetSubFolderRow(archiveNameCheck, currentOlDefaultFolder);

                                    //Kalender bekommt Sonderstellung wg. Recurrences Termine. Der Migration soll es möglich sein, die
                                    // Recurence Termine direkt auf Calendar (Exchange) anzulegen, was nur der MAPI-WebDAV-Provider kann.
                                    if (migratedOutlookFolderRowSub.DisplayName == "Kalender" &&
                                         migratedOutlookFolderRowSub.FolderParent.DisplayName == m_MigrationExecution.ExchangeFolderRow.DisplayName)
                                    {
                                        // The raw MAPI folder is kept only for a folder literally
                                        // named "Kalender" whose parent's display name equals the
                                        // execution root's display name.
                                        m_CalenderFolder = migratedOutlookFolderRowSub.GetOriginalMapiFolder();
                                    }
                                }
                            }
                            catch (UserBreakException ubex)
                            {
                                // A user break is rethrown here as well, ending the loop and the
                                // recursion.
                                throw ubex;
                            }
                            catch (System.Exception ex)
                            {
                                // A failure while resolving the target is logged.
                                // migratedOutlookFolderRowSub then stays null, so this subtree is
                                // not visited, while later siblings continue.
                                TraceX.WriteSeperator(Level.Error, "Fataler Fehler beim Outlookzugriff");
                                TraceX.WriteLine(Level.Error, "Migration", "Fataler Fehler in Folder/Typ", archiveNameCheck + "/" + currentOlDefaultFolder.ToString(), ex);
                                TraceX.WriteLine(Level.Error, "Migration", "ExceptionLine", ConverterFolder.ExceptionLine);
                                TraceX.WriteLine(Level.Error, "Migration", "Exception", ex);
                                TraceX.WriteLine(Level.Error, "Migration", "Migration wird für Unterordner nicht weiter ausgeführt");
                                TraceX.WriteSeperator(Level.Error);

                                // The record is tied to the Tobit subfolder and to the parent
                                // target row, because no row exists for the subfolder itself.
                                IMigratedElement migratedElement = m_MigrationExecution.CreateMigratedElement(tobitFolderRowSub.TobitId, tobitFolderRowSub.TobitPath, tobitFolderRowSub, outlookTargetFolder);
                                migratedElement.ElementTypeTobit = DvItemTypes.FolderUser;
                                migratedElement.MigrationSuccessState = MigrationSuccessStateEnum.Fails;
                                // ErrorText is assigned here rather than appended. No folder error
                                // counter is raised and no MigratedElementChanged event is fired
                                // for this record.
                                migratedElement.ErrorText = "Problem beim Outlookzugriff: Die Migration des Unterordners schlug fehl. Grund: " + ex.ToString();
                                migratedElement.Save();
                            }
                            if (migratedOutlookFolderRowSub != null)
                            {
                                // Recursion depth follows the depth of the Tobit tree.
                                ConvertFolderAndSubFolder(tobitFolderRowSub, migratedOutlookFolderRowSub);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Führt die Konvertierungen durch.
        /// </summary>
        public void ConvertStart()
        {
            // Auftrag_Start is raised even when the source or target root is missing. Auftrag_Ende
            // is reached on every path except a user break.
            OnMigrationActionEvent(MigrationAction.ActionTypeEnum.Auftrag_Start);
            TraceX.WriteLine(Level.Info, "Migration","Migration gestartet!");
            // GetIsCorrectLicensed is called with null only to feed this trace line; its result
            // does not decide whether migration runs.
            TraceX.WriteLine(Level.Verbose, "Migration","Korrekt lizensiert? ", m_MigrationExecution.GetIsCorrectLicensed(null).ToString());
            // A missing source or target root is only logged. The walk is skipped, but the cleanup
            // below still runs.
            if (m_MigrationExecution.TobitFolderRow == null)
            {
                TraceX.WriteLine(Level.Error, "Migration", "sourceTobit ist null");
            }
            else if (m_MigrationExecution.ExchangeFolderRow == null)
            {
                TraceX.WriteLine(Level.Error, "Migration", "outlookTarget ist null");
            }
            else
            {
                try
                {
                    // The subfolder count is computed with 20 as its first argument, together with
                    // the empty-folder and system-archive options.
                    m_FolderCounterMax = m_MigrationExecution.TobitFolderRow.GetSubFolderCount(
                        20, 
                        m_MigrationExecution.Options.CreateEmptyFolders,
                        m_MigrationExecution.Options.MigrateSystemArchives);
                    TraceX.WriteLine(Level.Verbose, "Migration", "Anzahl an zu migrierenden Ordnern wurde bestimmt: ", m_FolderCounterMax.ToString());
                    ConvertFolderAndSubFolder(m_MigrationExecution.TobitFolderRow, m_MigrationExecution.ExchangeFolderRow);
                    TraceX.WriteLine(Level.Verbose, "Migration", "ConvertStart Block ConvertFolderAndSubFolder abgeschlossen",
                        "Quelle: " + m_MigrationExecution.TobitFolderRow.TobitPath + " - Ziel: " + m_MigrationExecution.ExchangeFolderRow.FullFolderPath);
                }
                catch (UserBreakException ubex)
                {
                    TraceX.WriteLine(Level.Verbose, "Migration", "ConvertStart wurde durch UserBreakException abgebrochen");
                    // A user break leaves ConvertStart at once, so neither the Deleted Items
                    // cleanup nor Auftrag_Ende runs on that path.
                    throw ubex;
                }
                catch (Exception ex)
                {
                    // Any other exception ends the walk where it occurred but is only logged; the
                    // cleanup and the end event follow.
                    TraceX.WriteLine(Level.Error, "Migration", "ConverterClass.ConvertStart Exception in Block um ConvertFolderAndSubFolder", "ExceptionLine: " + ConverterFolder.ExceptionLine, ex);
                }
            }
            
            // The COM cleanup is tried first, and the wrapper version runs only if it throws.
            // Failures in both are logged and never leave this method.
            try
            {
                TraceX.WriteLine_old(Level.Normal, "CleanDeletedItems at end.", "Migration");
                CleanDeletedItemsCom();
            }
            catch (Exception ex)
            {
                TraceX.WriteLine_old(Level.Error, string.Format("Exception while CleanDeletedItemsCom at end. Please clean the deleted Items manually. Exception: {0}", ex), "Migration");
                try
                {
                    CleanDeletedItemsWrapper();
                }
                catch (Exception ex2)
                {
                    TraceX.WriteLine_old(Level.Error, string.Format("Exception while CleanDeletedItemsWrapper at end. Please clean the deleted Items manually. Exception: {0}", ex2), "Migration");
                }
            }
            OnMigrationActionEvent(MigrationAction.ActionTypeEnum.Auftrag_Ende);
        }

        private void DeletedItemsThreadTimeOut(object state)
        {
            this.m_DeleteItemsThread.Abort();
        }

        /// <summary>
        /// Löscht die zu löschenden Elemente im gelöschten-Ordner.
        /// </summary>
        /// <exception cref="System.Exception">Diverse Fehler wegen Outlook-Zugriff möglich (MAPI).</exception>
        private void CleanDeletedItemsWrapper()
        {
            // MapiSession is opened with true. The session and the Deleted Items folder are both
            // disposed by using blocks, even when a delete throws.
            using (MapiSession session = new MapiSession(true))
            {
                using (MapiFolder folder = session.GetDefaultFolder(RdoDefaultFoldersEnum.olFolderDeletedItems))
                {
                    MapiItems mitms = folder.GetItems();
                    TraceX.WriteLine_old(Level.Normal, string.Format("# at Converter: {0}", mitms.Count), "Migration");
                    // The loop runs from Count down to 1 because the collection is 1-based and a
                    // delete shifts later items down. For example, with 3 items, deleting item 2
                    // makes item 3 the new item 2, which has already been visited.
                    for (int i = mitms.Count; i >= 1; i--)
                    {
                        // Every item is read as MapiMail, and only its Subject is compared, as an
                        // exact, case-sensitive match.
                        MapiMail item = mitms[i];
                        //bei jeder Konvertierung Items im Postfach löschen, welche im BackgroundMode erstellt wurden
                        if (item.Subject == "this_element_can_be_deleted")
                        {
                            // Hard delete removes the item permanently instead of leaving it in a
                            // folder.
                            item.Delete(RdoItemDeleteFlags.dfHardDelete);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Löscht die zu löschenden Elemente im gelöschten-Ordner.
        /// </summary>
        /// <exception cref="System.Exception">Diverse Fehler wegen Outlook-Zugriff möglich (MAPI).</exception>
        private void CleanDeletedItemsCom()
        {
            // Logon is tried once. If it throws, MAPITimeoutShort is set to false and logon is
            // retried. A second failure propagates to ConvertStart, which then falls back to
            // CleanDeletedItemsWrapper.
            Redemption.RDOSession session = new Redemption.RDOSessionClass();
            try
            {
                session.Logon();
            }
            catch
            {
                session.MAPITimeoutShort = false;
                session.Logon();
            }
            Redemption.RDOFolder folder = session.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderDeletedItems);
            // folder.Items is read once for the trace and again for the loop.
            TraceX.WriteLine_old(Level.Normal, string.Format("DeletedItemsCount: {0}", folder.Items.Count), "Migration");
            Redemption.RDOItems objMapiMail = folder.Items;
            int count = objMapiMail.Count;
            // This is the same backward 1-based walk as in the wrapper version, with the count
            // taken once before any delete.
            for (int i=count;i>=1;i--)
            {
                // Item(i) is fetched anew for the subject test and for each delete attempt.
                if (objMapiMail.Item(i).Subject == "this_element_can_be_deleted")
                {
                    try
                    {
                        // Delete is tried with flag 2 and then with flag 0. If both fail, the item
                        // stays and the loop goes on without logging.
                        objMapiMail.Item(i).Delete(2);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            objMapiMail.Item(i).Delete(0);
                        }
                        catch (Exception)
                        {}
                    }
                }
            }
            while (session != null && Pelranix.GlobalInterfaces.ComRelease.Release(session) > 0) ;
            session = null;
            while (folder != null && Pelranix.GlobalInterfaces.ComRelease.Release(folder) > 0) ;
            folder = null;
        }
        #region ------- event handling other levels ----------------
        /// <summary>
        /// Forwards element changes from a ConverterFolder and keeps it as sender.
        /// </summary>
        private void ConverterFolder_MigratedElementChanged(object sender, MigratedElementEventArgs e)
        {
            OnMigratedElementChanged(sender, e);
        }

        /// <summary>
        /// Forwards activity notifications from a ConverterFolder so the application can update its
        /// UI while conversion runs.
        /// </summary>
        private void ConverterBasicFolder_ApplicationDoEventsEvent(object sender, EventArgs e)
        {
            OnApplicationDoEventsEvent(sender);
        }

        /// <summary>
        /// Forwards a Progress instance from a lower level unchanged.
        /// </summary>
        private void ConverterBasicFolder_ProgressChange(object sender, Progress ea)
        {
            OnProgressChangeEvent(sender, ea);
        }
        #endregion

        #region IDisposable Member
        /// <summary>
        /// finalisiert die Migration.
        /// </summary>
        public void Dispose()
        {
            // The finish time is taken from local DateTime.Now. Calling Dispose again overwrites
            // MigrationFinished and saves the row again.
            m_MigrationExecution.MigrationFinished = System.DateTime.Now;
            m_MigrationExecution.Save();
        }
        #endregion

    }
}
