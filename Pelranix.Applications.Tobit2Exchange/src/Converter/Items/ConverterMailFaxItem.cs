/*
 * Turns one source item into an Outlook post item in the target folder, using a temporary mail
 * item as a staging object. ConvertItem_Internal first saves a post item with a field set from
 * MessageReceived. It then creates and saves a mail item wrapped in a Redemption SafeMailItem, and
 * lets the subclass fill that mail through ConvertItemDetails. Even when filling fails, the mail's
 * recipients are resolved and its content is copied into the post item, which is saved with its
 * read state and moved; the mail is then marked, deleted and removed from Deleted Items. A
 * background thread with a timeout then sweeps marked leftovers from Deleted Items, and all COM
 * references are released.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tools;
using Pelranix.Components.Tools.MSOffice.Outlook11;
using Pelranix.Diagnostics;
using Pelranix.Applications.Tobit2Exchange.Properties;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using Pelranix.Components.Tobit;
using Redemption;
using System.IO;
using Pelranix.Components.MapiTools;
using System.Reflection;

using OlItemType = Microsoft.Office.Interop.Outlook.OlItemType;
namespace Pelranix.Applications.Tobit2Exchange.Converter.Items
{
    /// <summary>
    /// Subclasses only fill the staged mail through OutlookMailItemOriginalCom and
    /// OutlookMailItemSafe; both are set while ConvertItem_Internal runs and are null again once it
    /// returns, whether it succeeds or throws.
    /// </summary>
    public abstract class ConverterMailFaxItem : ConverterBasicItem
    {
        #region constructors ************************************************************************************************
        public ConverterMailFaxItem(IMapiFolder outlookTargetFolder, IMigrationExecution migrationExecution, IMigratedElement migratedElement, DirectoryInfo tempDir)
            : base(outlookTargetFolder, migrationExecution, migratedElement, tempDir)
        {
        }
        #endregion

        #region attributes **************************************************************************************************
        // Outlook Objekte
        private MailItem m_OutlookMailItemOriginalCom = null;
        /// <summary>
        /// Null outside ConvertItem_Internal. Whatever the subclass writes here reaches the
        /// migrated element only through the CopyTo into the post item in the finally block.
        /// </summary>
        protected MailItem OutlookMailItemOriginalCom { get { return m_OutlookMailItemOriginalCom; } }
        private SafeMailItem m_OutlookMailItemSafe = null;
        /// <summary>
        /// Redemption wrapper around the same mail item, used for field writes and recipients; its
        /// CopyTo is what moves the staged content into the post item.
        /// </summary>
        protected SafeMailItem OutlookMailItemSafe { get { return m_OutlookMailItemSafe; } }

        /// <summary>
        /// Read at the very start of ConvertItem_Internal, before ConvertItemDetails runs, so a
        /// subclass must set it in its constructor: true writes 0 into the post item's flag field,
        /// false writes -1.
        /// </summary>
        private bool m_MessageReceived = false;
        protected bool MessageReceived { get { return m_MessageReceived; } set { m_MessageReceived = value; } }
        
        /// <summary>
        /// Defaults to read; after the copy the post item's UnRead is set to its negation, so a
        /// subclass that never sets it yields a read item.
        /// </summary>
        private bool m_MessageRead = true;
        public bool MessageRead { get { return m_MessageRead; } set { m_MessageRead = value; } }

        #region für das Löschen aus dem Papierkorb
        /// <summary>
        /// One-shot timer, due after Settings.Default.CleanDeletedItemsTimeout with period
        /// Infinite; its callback aborts the sweep thread.
        /// </summary>
        System.Threading.Timer m_DeleteItemsTimer;
        /// <summary>
        /// Runs CleanDeletedItemsCom; created by the first conversion on this instance and kept for
        /// later calls.
        /// </summary>
        System.Threading.Thread m_DeleteItemsThread;
        #endregion

        #region Factory-Method
        /// <summary>
        /// Called after the staging mail and its safe wrapper exist; the subclass writes the item's
        /// content into them and may save the mail.
        /// </summary>
        public abstract void ConvertItemDetails();
        #endregion
        #endregion

        public override void ConvertItem_Internal()
        {
            // Holds the step reached inside the try, because the cleanup steps overwrite
            // ConverterFolder.ExceptionLine; it is appended to the trace string at the very end.
            String exceptionLineConvertItemDetails = string.Empty;
            // Declared outside both try blocks so the outer finally can release every COM object
            // created, no matter which step failed.
            PostItem postItem = null;
            SafeMailItem safePostItem = null;
            MailItemClass deletedItem = null;
            try
            {
                try
                {
                    #region Temporäres outlookPostItem erzeugen, speichern und auf UnRead setzen
                    ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal vor CreateItem";
                    // The post item is the element that is kept; it is saved at once so it is a
                    // stored item before fields are written to it through Redemption.
                    postItem = (PostItem)PelranixOutlook.OA.CreateItem(OlItemType.olPostItem);
                    postItem.Save();
                    ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal nach postItem.Save1";
                    safePostItem = new SafeMailItemClass();
                    safePostItem.Item = postItem;

                    // Example: a received message writes 0, a sent one writes -1, into the same
                    // numeric field.
                    if (this.MessageReceived)
                    {
                        safePostItem.set_Fields(0x10800003, 0);
                    }
                    else
                    {
                        safePostItem.set_Fields(0x10800003, -1);
                    }

                    // Second save stores the field written through the safe wrapper.
                    postItem.Save();
                    ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal nach postItem.Save2";
                    #endregion

#region Temporäres Outlook-Mail-Item erzeugen und speichern
                    // Staging mail: the subclass fills it, its content is copied into the post
                    // item, and then it is deleted.
                    m_OutlookMailItemOriginalCom = (MailItem)PelranixOutlook.OA.CreateItem(OlItemType.olMailItem);
                    m_OutlookMailItemOriginalCom.Save();
                    ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal nach OutlookMailItemOriginalCom.Save";
#endregion

#region Temporäres Outlook-Safe-Item erzeugen
                    m_OutlookMailItemSafe = new SafeMailItemClass();
                    m_OutlookMailItemSafe.Item = this.OutlookMailItemOriginalCom;
#endregion

                    // ExceptionLine is overwritten before each step, so after a failure it names
                    // the last step that was reached.
                    ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal vor ConvertItemDetails()";
                    #region Ableitung des Itemkonvertierung
                    this.ConvertItemDetails();
                    ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.nach ConvertItemDetails";
                    #endregion
                }
                finally
                {
                    // Runs even if ConvertItemDetails throws, so a partly filled mail is still
                    // copied; the original exception then propagates, unless a step in here throws
                    // first.
                    exceptionLineConvertItemDetails = ConverterFolder.ExceptionLine;

                    // Null only when creating the mail item failed; in that case no post item is
                    // written or moved.
                    if (this.OutlookMailItemOriginalCom != null)
                    {
                        #region Recipients auflösen
                        ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.Adressen auflösen";
                        // Resolves all recipients the subclass added, before the content is copied
                        // into the post item.
                        this.m_OutlookMailItemSafe.Recipients.ResolveAll();
                        #endregion

                        #region Kopieren vom nicht sicheren Item in das PostItem
                        ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.SafeItem-->CopyTo(postItem)";
                        this.m_OutlookMailItemSafe.CopyTo(postItem);
                        #endregion

                        #region outlookPostItem speichern und auf UnRead setzen
                        ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.postItem.Unread=" + (!this.MessageRead);
                        // Set after the copy, so MessageRead decides the read state, whatever
                        // state the copied content carried.
                        postItem.UnRead = !this.MessageRead;
                        #endregion

                        #region PostItem speichern
                        ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.PostItem speichern";
                        postItem.Save();
                        Microsoft.Office.Interop.Outlook.MAPIFolder fieldParent = null;
                        try
                        {
                            #region PostItem verschieben
                            ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.PostItem verschieben";
                            postItem.Move((Microsoft.Office.Interop.Outlook.MAPIFolder)this.OutlookTargetFolder.GetOriginalOutlookMapiFolderCom());
                            #endregion
                        }
                        catch (UserBreak.UserBreakException ebr) { throw ebr; }
                        catch (System.Exception ex)
                        {
                            // A failed Move is tolerated when the item nevertheless sits in the
                            // target folder; it is rethrown only if the parent cannot be read or
                            // its FullFolderPath differs from the target's.
                            fieldParent = postItem.Parent as Microsoft.Office.Interop.Outlook.MAPIFolder;
                            if (fieldParent == null || fieldParent.FullFolderPath != this.OutlookTargetFolder.FullFolderPath)
                                throw ex;
                        }
                        finally
                        {
                            // Releases the parent folder fetched in the catch, calling Release
                            // until the returned count reaches zero.
                            while (fieldParent != null && Pelranix.GlobalInterfaces.ComRelease.Release(fieldParent) > 0) { }
                            fieldParent = null;
                        }
                        #endregion

                        #region Subject ändern, um zu löschen
                        ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.Subject ändern, um zu löschen";
                        // The fixed subject is the marker by which the mail is found in Deleted
                        // Items, both just below and by CleanDeletedItemsCom.
                        this.OutlookMailItemOriginalCom.Subject = "this_element_can_be_deleted";
                        #endregion

                        #region mail mit geändertem Subjekt speichern
                        ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.Mail mit geändertem Subjekt speichern"; 
                        this.OutlookMailItemOriginalCom.Save();
                        #endregion

                        #region mail mit geändertem Subjekt löschen
                        ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.Mail mit geändertem Subjekt löschen"; 
                        // Delete moves the mail into Deleted Items; the next block removes it from
                        // there.
                        this.OutlookMailItemOriginalCom.Delete();
                        #endregion

                        #region endgültiges Löschen der Mail
                        try
                        {
                            ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.endgültiges Löschen der Mail - Instanz holen"; 
                            // Looks the marked mail up in Deleted Items by the marker string; the
                            // as-cast gives null for a non-mail item, and then nothing is deleted.
                            deletedItem = PelranixOutlook.GetFolderPrivateDeletedItems.Items["this_element_can_be_deleted"] as MailItemClass;

                            ConverterFolder.ExceptionLine = "ConverterMailFaxItem.ConvertItem_Internal.endgültiges Löschen der Mail - löschen"; 
                            if (deletedItem != null)
                            {
                                deletedItem.Delete();
                            }
                        }
                        catch (UserBreak.UserBreakException ebr)
                        {
                            throw ebr;
                        }
                        catch (System.Exception ex)
                        {
                            // Failure here only leaves the marked mail in Deleted Items; it is
                            // logged as a warning, and the later sweep may remove it.
                            TraceX.WriteLine(Level.Warning, AppEnvironment.DiagArea, "Das temporäre Element konnte nicht aus dem Papierkorb gelöscht werden. Bitte sorgen Sie selber für die Leerung des Papierkorbs.", ex);
                        }
                        #endregion
                    }
                }
            }
            finally
            {
#region Hier die Liste der angelegten Items, die zuvor aus Outlook gelöscht wurden, löschen.

                try
                {
                    TraceX.WriteLine_old(Level.Debug, "CleanDeletedItems at end.", AppEnvironment.DiagArea); 

                    #region Papierkorb mit deletedItemslist löschen

                    // Creates the sweep thread on the first call; on later calls the existing
                    // thread is aborted and then started again.
                    if (m_DeleteItemsThread == null)
                    {
                        m_DeleteItemsThread = new Thread(this.CleanDeletedItemsCom);
                    }
                    else
                    {
                        m_DeleteItemsThread.Abort();
                    }
                    m_DeleteItemsThread.Start();
                    // Timer fires once after the configured timeout and aborts the sweep, which
                    // bounds how long the background session can run.
                    m_DeleteItemsTimer = new System.Threading.Timer(DeletedItemsThreadTimeOut, null, Settings.Default.CleanDeletedItemsTimeout, Timeout.Infinite);
                    #endregion
                }
                catch (System.Exception ex)
                {
                    // Errors are only logged, so the COM releases below still run.
                    TraceX.WriteLine_old(Level.Audit, String.Format("Exception while CleanDeletedItems at end. Please clean the deleted Items manually. Exception: {0}", ex), AppEnvironment.DiagArea); 
                }
#endregion

                ConverterFolder.ExceptionLine += " - finallystart (exceptionLineConvertItemDetails: " + exceptionLineConvertItemDetails + ")";
                #region COM-Instanzen freigeben
                // Each loop calls Release until the count it returns reaches zero, dropping every
                // reference this process holds; the fields are nulled so the properties read null
                // afterwards.
                while (this.m_OutlookMailItemOriginalCom != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_OutlookMailItemOriginalCom) > 0) { }
                this.m_OutlookMailItemOriginalCom = null;

                while (this.m_OutlookMailItemSafe != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_OutlookMailItemSafe) > 0) { }
                this.m_OutlookMailItemSafe = null;

                while (postItem != null && Pelranix.GlobalInterfaces.ComRelease.Release(postItem) > 0) { }
                postItem = null;

                while (safePostItem != null && Pelranix.GlobalInterfaces.ComRelease.Release(safePostItem) > 0) { }
                safePostItem = null;

                while (deletedItem != null && Pelranix.GlobalInterfaces.ComRelease.Release(deletedItem) > 0) { }
                deletedItem = null;
                #endregion

                ConverterFolder.ExceptionLine += " - ConverterMailFaxItem.ConvertItem_Internal GC.Collect ganz am Ende";
                ConverterFolder.ExceptionLine += " - " + exceptionLineConvertItemDetails;
                // Collects after the explicit releases, while the trace string records that this
                // point was reached.
                GC.Collect();
                ConverterFolder.ExceptionLine += " - nach GC.Collect";
            }

            // Reached only when neither the try nor the finally threw.
            Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Debug, Pelranix.Applications.Tobit2Exchange.AppEnvironment.DiagArea, "ConverterMailFaxItem.ConvertItem_Internal: Ohne Fehler beendet");
        }

        /// <summary>
        /// Timer callback, run once on a thread-pool thread; aborts the sweep thread.
        /// </summary>
        private void DeletedItemsThreadTimeOut(object state)
        {
            m_DeleteItemsThread.Abort();
        }

        /// <summary>
        /// Opens its own Redemption session on the background thread, and every exception ends the
        /// sweep silently, so a failure here never reaches the conversion.
        /// </summary>
        private void CleanDeletedItemsCom()
        {
            try
            {
                RDOSession session = new RDOSessionClass();
                session.Logon(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                RDOFolder deletedItemsFolder = session.GetDefaultFolder(rdoDefaultFolders.olFolderDeletedItems);

                TraceX.WriteLine_old(Level.Debug, String.Format("DeletedItemsCount at ConvertMailFaxItem: {0}", deletedItemsFolder.Items.Count), AppEnvironment.DiagArea);

                RDOItems deletedItems = deletedItemsFolder.Items;
                int deletedItemsCount = deletedItems.Count;
                // Sweeps only once Deleted Items holds at least
                // Settings.Default.DeletedItemsCountBeforeClean items; below that, marked items
                // stay until a later run.
                if (deletedItems.Count >= Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.DeletedItemsCountBeforeClean)
                {
                    #region Mit deletedItemsList
                    // Walks from Count down to 1 so a deletion does not shift items not yet
                    // visited. Example: 5 items with markers at 2 and 4, index 4 goes first, and
                    // index 2 still points at the same item.
                    for (int index = deletedItemsCount; index >= 1; index--)
                    {
                        //temporär eingefügte Elemente löschen:
                        if (deletedItems.Item(index).Subject == "this_element_can_be_deleted")
                        {
                            try
                            {
                                // Tries a hard delete first and falls back to a soft delete; if
                                // both fail the item is skipped.
                                deletedItems.Item(index).Delete(redDeleteFlags.dfHardDelete);
                            }
                            catch (System.Exception)
                            {
                                try
                                {
                                    deletedItems.Item(index).Delete(redDeleteFlags.dfSoftDelete);
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }
                    }
                    #endregion
                }

                #region Comvariablen freigeben
                // Releases the session and folder; the items collection is not released here.
                while (session != null && Pelranix.GlobalInterfaces.ComRelease.Release(session) > 0) { }
                session = null;
                while (deletedItemsFolder != null && Pelranix.GlobalInterfaces.ComRelease.Release(deletedItemsFolder) > 0) { }
                deletedItemsFolder = null;
                #endregion
            }
            catch
            {
            }
        }
    }
}
