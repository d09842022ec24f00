using Redemption;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.Contracts;

namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>
    /// MapiItems ist ein Container von MapiMails
    /// </summary>
    public class MapiItems : 
                             IEnumerable<MapiMail>,
                             IEnumerator<MapiMail>,
                             IDisposable
    {
        #region private Member
        private RDOItems m_RDOItems;
        private Int32    m_Current;
        #endregion
        #region internal Member                                                                          
        /// <summary>
        /// ComObject ist ein RDOItems-Container mit allen MapiMails, der von den Redemption.DLL
        /// kommt. Es ist der Vorlieger aller Methoden und Eigenschaften.
        /// </summary>
        internal RDOItems ComObject { get { return m_RDOItems; } }
        #endregion
        #region public Property                                                                          
        /// <summary>
        /// this ist ein array-Zugriff.
        /// </summary>
        /// <param name="index">Position im Container. Zählung beginnt bei 1! </param>
        /// <returns>MapiItemsMail als Ergebnis</returns>
        public MapiMail this[int index]
        {
            get
            {
                // Positions are 1-based like the Redemption collection. 0 and negative values are
                // rejected here rather than passed to Item.
                if (index < 1)
                {
                    throw new ArgumentOutOfRangeException("index", "darf nicht kleiner 1 sein");
                }
                // Count is read from the COM object, so the upper bound reflects the collection at
                // the moment of the call. Count is read again to build the message.
                if (index > Count)
                {
                    throw new ArgumentOutOfRangeException("index", String.Format(" (={0} darf nicht größer als die Anzahl der Elemente (={1}) sein", index, Count));
                }
                // Every indexer access wraps a new Item result, so two reads of the same index
                // give two separate wrappers that each need disposing.
                return MapiMail.CreateMapiMail(m_RDOItems.Item(index));
            }
        }

        public Int32 Count { get { return m_RDOItems.Count; } }
        #endregion
        #region internal Contructor ............................................               
        /// <summary>
        /// Contructor von MapiItems
        /// </summary>
        /// <param name="items">RDOItems aus der Redemption.DLL</param>
        internal MapiItems(RDOItems items)
        {
            // The container takes over items and releases it in Dispose. Null is rejected here so
            // that no later member meets a null COM object.
            if (items == null)
            {
                throw new ArgumentNullException("items", "darf nicht null sein bei new RdoItems");
            }
            m_RDOItems = items;
        }

        #endregion
        #region public Methods ..............................................................              
        public MapiTable GetMapiTable()
        {
            // Each call wraps the MAPITable property in a new MapiTable. Since that class is not
            // IDisposable, release it with an explicit Dispose call.
            return new MapiTable(m_RDOItems.MAPITable);
        }
        /// <summary>
        /// //fügt ein current RDOItem hinzu
        /// </summary>
        /// <param name="itemType">Art des Objektes; siehe Konstanten</param>
        /// <returns>gibt ein MapiMail zurück</returns>
        public MapiMail Add(RdoItemTypeEnum itemType)
        {
            return MapiMail.CreateMapiMail(m_RDOItems.Add(itemType));
        }
        /// <summary>
        /// Liefert einen Teil der MapiItems
        /// </summary>
        /// <param name="filter">Filterstr</param>
        /// <returns>MapiItems</returns>
        public MapiItems Restrict(string filter)
        {
            // The restricted result is a separate collection with its own COM reference. Dispose
            // it on its own, because disposing this container does not release it.
            return new MapiItems(m_RDOItems.Restrict(filter));
        }
        /// <summary>
        /// //löscht eine Mail
        /// </summary>
        /// <param name="index">position</param>
        /// <param name="flag">löschflag</param>
        public void Remove(Int32 index , RdoItemDeleteFlags flag)
        {
            // The same 1-based bounds as the indexer apply before the delete flag is passed on.
            if (index < 1)
            {
                throw new ArgumentOutOfRangeException("index", "darf nicht kleiner 1 sein");
            }
            if (index > Count)
            {
                throw new ArgumentOutOfRangeException("index", String.Format(" (={0} darf nicht größer als die Anzahl der Elemente (={1}) sein", index, Count));
            }
            m_RDOItems.Remove(index, flag);
        }
        /// <summary>
        /// //sortiert die Items
        /// </summary>
        /// <param name="columns">Spalten</param>
        /// <param name="descending">absteigend sortieren</param>
        public void Sort(String columns, bool descending)
        {
            m_RDOItems.Sort(columns, descending);
        }
        /// <summary>
        /// gibt die erste Mail aus dem Container zurück
        /// </summary>
        /// <returns></returns>
        public MapiMail GetFirst()
        {
            return MapiMail.CreateMapiMail(m_RDOItems.GetFirst());
        }
        #endregion

        #region Dispose, object und IEnumerator/IDisposable
        /// <summary>
        /// //dispose
        /// </summary>
        public void Dispose()
        {
            while (m_RDOItems != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOItems) > 0) ;
            // The loop above calls Marshal.ReleaseComObject until it returns 0, so every reference
            // the runtime wrapper holds is dropped, not just one. Clearing the field makes a
            // second Dispose skip the loop. Any later member access fails with
            // NullReferenceException.
            m_RDOItems = null;
        }
        #region IEnumerator Members
        /// <summary>
        /// Before the first MoveNext, or after Reset, m_Current is 0 and the indexer throws
        /// ArgumentOutOfRangeException. Each read creates a new MapiMail wrapper rather than
        /// returning a cached one.
        /// </summary>
        public MapiMail Current{ get { return this[m_Current]; } }
        object System.Collections.IEnumerator.Current { get { return Current; } }
        /// <summary>
        /// m_Current starts at 0, the int default, and MoveNext increments before Current is read,
        /// so the first element is item 1, matching the 1-based indexer. Count is read again on
        /// every call, so a collection that grows or shrinks during the loop changes where it
        /// stops.
        /// </summary>
        public bool MoveNext()
        {
            if (m_Current < Count)
           {
                m_Current++;
                return true;
            }
            return false;
        }

        public void Reset()
        {
            m_Current = 0;
        }
        #endregion
        #region IEnumerable Members
        public IEnumerator<MapiMail> GetEnumerator()
        {
            // Ein eigener Enumerator je Durchlauf: jeder foreach beginnt beim ersten Element, und
            // sein Dispose gibt die Auflistung nicht frei.
            for (int i = 1; i <= Count; i++) yield return this[i];
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Stellt eine Benutzersitzung in einer Messaging-Anwendungsprogrammierschnittstellen
    /// Ebene dar. Mit der Session-Objektklasse können Sie das 
    /// CDO 1.21-Objektmodell verwenden.
    /// </summary>
    public class MapiSession :
                               IDisposable
    {
        #region private Member
        private RDOSession m_RDOSession;
        #endregion
        #region internal Member                                                                          
        /// <summary>
        /// Das ComObjekt MapiSession stammt aus der Redemption.DLL.
        /// Aus der Redemption.DLL stammt die Webadresse:
        /// http://www.dimastr.com/redemption/rdo_session.htm
        /// </summary>
        internal RDOSession ComObject { get { return m_RDOSession; } }
        #endregion
        #region public Property                                                                        
        /// <summary>
        /// Stores
        /// </summary>
        public MapiStores Stores { get { return new MapiStores(m_RDOSession.Stores); } }

        public String ExchangeMailboxServerName { get { return m_RDOSession.ExchangeMailboxServerName; } }
        #endregion
        #region public Contructor               
        /// <summary>
        /// Die Session  muss immer instanziert werden. Bei der automatischen Anmeldung
        /// erfolgt die Anmeldung bei einem leeren user profil.
        /// </summary>
        /// <param name="autoLogon">ist der Parameter auf true dann wird bei der Anmeldung automatisch ein leeres querProfil  verwendet.</param>
        public MapiSession(bool autoLogon = true)
        {
            // Creates the Redemption session through its class.
            m_RDOSession = new RDOSessionClass();
            if (autoLogon)
            {
                // With autoLogon true, Logon runs with no arguments right after creation. Pass
                // false to log on later through Logon or LogonExchangeMailbox with explicit
                // arguments, since both would act on the same session.
                m_RDOSession.Logon();
            }
        }

        #endregion
        #region public Methods

        /// <summary>
        /// Prüft Voraussetzungen
        /// </summary>
        /// <returns></returns>
        public static Boolean CheckPrerequisites()
        {
            return true;
        }
        /// <summary>
        /// Löst eine Anmeldungen auf
        /// </summary>
        public void Logoff()
        {
            m_RDOSession.Logoff();
        }
        /// <summary>
        /// Meldet einen Benutzer für eine Provider-Session für eine Messaging-Anwendungsprogrammierschnittstelle an.
        /// </summary>
        /// <param name="profileName">Name des Profils</param>
        /// <param name="password">Password</param>
        /// <param name="showDialog">zeigt ein Dialog</param>
        /// <param name="newSession">true-neue Session</param>
        /// <param name="parentWindowHandle">Partenfensterhandle</param>
        /// <param name="noMail">false standardmäßige Anmeldeoption, true Anmeldung bei MAPI, aber ohne der Mail-Spooler</param>
        public void Logon(String profileName = "", String password = "", Boolean showDialog = false, Boolean newSession = false, Int32 parentWindowHandle = 0, Boolean noMail = false)
        {
            m_RDOSession.Logon(profileName, password, showDialog, newSession, parentWindowHandle, noMail);
        }
        public void LogonExchangeMailbox(String user, String serverName)
        {
            m_RDOSession.LogonExchangeMailbox(user, serverName);
        }
        /// <summary>
        /// Gibt einen Ordner mit dem angegebene Typ zurück.
        /// </summary>
        /// <param name="defaultFolder">
        /// rdoDefaultFolders.olFolderCalendar
        /// rdoDefaultFolders.olFolderContacts
        /// rdoDefaultFolders.olFolderDeletedItems
        /// rdoDefaultFolders.olFolderDrafts
        /// rdoDefaultFolders.olFolderInbox
        /// rdoDefaultFolders.olFolderJournal
        /// rdoDefaultFolders.olFolderNotes
        /// rdoDefaultFolders.olFolderOutbox
        /// rdoDefaultFolders.olFolderSentMail
        /// rdoDefaultFolders.olFolderTasks
        /// rdoDefaultFolders.olFolderTop
        /// </param>
        /// <returns></returns>
        public MapiFolder GetDefaultFolder(RdoDefaultFoldersEnum defaultFolder)
        {
            // Converts between the wrapper enum and the Redemption enum by numeric value, so both
            // must keep the same numbers for each folder.
            RDOFolder rdoFolder =  m_RDOSession.GetDefaultFolder((rdoDefaultFolders)defaultFolder);
            return new MapiFolder(rdoFolder);
        }
        /// <summary>
        /// Gibt einen Ordner von einem gültigen MAPI-Verzeichnis mit dem eindeutigen Index aus
        /// einem Ordnerpfad zurück.
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        public MapiFolder GetFolderFromPath(String folderPath)
        {
            RDOFolder rdoFolder = m_RDOSession.GetFolderFromPath(folderPath);
            return new MapiFolder(rdoFolder);
        }
        /// <summary>
        /// Gibt ein Mail-Element mit dem eindeutigen Index aus einem Mail-Element-ID-zurück.
        /// </summary>
        /// <param name="entryIdMessage"></param>
        /// <param name="entryIdStore"></param>
        /// <returns></returns>
        public MapiMail GetMessageFromId(String entryIdMessage, String entryIdStore = "")
        {
            return MapiMail.CreateMapiMail(m_RDOSession.GetMessageFromID(entryIdMessage, entryIdStore));
        }
        /// <summary>
        /// Gibt einen Ordner mit dem eindeutigen Index aus einem Ordner-ID-zurück.
        /// </summary>
        /// <param name="entryIdFolder"></param>
        /// <param name="entryIdStore"></param>
        /// <returns></returns>
        public MapiFolder GetFolderFromId(String entryIdFolder, String entryIdStore = "")
        {
            RDOFolder rdoFolder = m_RDOSession.GetFolderFromID(entryIdFolder,entryIdStore);
            return new MapiFolder(rdoFolder);
        }
        /// <summary>
        /// Fragt eine freigebende Mailbox an.
        /// </summary>
        /// <param name="mailboxName"></param>
        /// <returns></returns>
        public MapiStore GetSharedMailbox(String mailboxName)
        {
            return new MapiStore(m_RDOSession.GetSharedMailbox(mailboxName));
        }
        /// <summary>
        /// Wählt ein MAPI-Ordner
        /// </summary>
        /// <param name="caption">Zeigt eine Dialog für die Ordnerauswahl</param>
        /// <param name="startFolder">null=TopofInformation Store</param>
        public MapiFolder Pickfolder(String caption, MapiFolder startFolder = null)
        {
            RDOFolder start = null;
            // A null startFolder passes null to PickFolder, as the parameter comment describes.
            if (startFolder != null)
            {
                start = startFolder.ComObject;
            }
            RDOFolder folder = m_RDOSession.PickFolder(start, caption);
            // When PickFolder returns no folder, null is returned instead of passing null to the
            // MapiFolder constructor.
            if (folder == null)
            {
                return null;
            }
            return new MapiFolder(folder);
        }

        public MapiMail GetNewMail(RdoDefaultFoldersEnum defaultfolder)
        {
            // The folder and items wrappers are released when Add has returned. The caller owns
            // only the returned mail and must dispose it.
            using (MapiFolder folder = GetDefaultFolder(defaultfolder))
            using (MapiItems items = folder.GetItems())
                return items.Add(RdoItemTypeEnum.olMailItem);
        }

        public MapiAddressBook GetAddressBook()
        {
            return new MapiAddressBook(m_RDOSession.AddressBook);
        }

        public MapiStores GetStores()
        { 
            // Same as the Stores property: a fresh wrapper per call that the caller must dispose.
            return new MapiStores(m_RDOSession.Stores);
        }
        #endregion

        #region MapiSessionEvents

        public class NewMailEventArgs : EventArgs
        {
            public String MailId { get; set; }

            public NewMailEventArgs(String mailId)
            {
                MailId = mailId;
            }
        }


        private EventHandler<NewMailEventArgs> m_NewMail;


        protected virtual void OnNewMail(String mailId)
        {
            // m_NewMail is read twice here, so a handler removed between the check and the call
            // would make it null at the call.
            if (m_NewMail != null)
                m_NewMail(this, new NewMailEventArgs(mailId));
        }
        #endregion
        #region public implementation of IDisposable

        public void Dispose()
        {
            // Logoff must come before the release loop, because once the runtime wrapper is
            // released the session can no longer be called. LoggedOn is checked so that a session
            // created with autoLogon false and never logged on is not logged off.
            if (m_RDOSession != null && m_RDOSession.LoggedOn)
            {
                m_RDOSession.Logoff();
            }
            while(m_RDOSession != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOSession) > 0);
            // Cleared after the release loop so that a repeated Dispose neither logs off nor
            // releases again.
            m_RDOSession = null;
        }
        #endregion
    }

    internal class MapiAddressLists : 
                                      IEnumerable<MapiAddressList>,
                                      IEnumerator<MapiAddressList>,
                                      IDisposable
    {
        #region private Variable
        private RDOAddressLists m_RDOAddressLists;
        private Int32           m_Current;
        #endregion

        #region internal Variable
        internal RDOAddressLists comobject{ get { return m_RDOAddressLists; } }      
        #endregion
        #region public Property
        public MapiAddressList this[Int32 index]
        {
            get
            {
                if (index < 1)
                {
                    throw new ArgumentOutOfRangeException("index", "darf nicht kleiner 1 sein");
                }
                if (index > Count)
                {
                    throw new ArgumentOutOfRangeException("index", String.Format(" (={0} darf nicht größer als die Anzahl der Elemente (={1}) sein", index, Count));
                }
                return new MapiAddressList(m_RDOAddressLists.Item(index));
            }
        }
        public Int32 Count { get { return m_RDOAddressLists.Count; } }
        /// <summary>
        /// Reading this property creates a new table wrapper each time, just as GetMapiTable does.
        /// </summary>
        public MapiTable MAPITable { get { return new MapiTable(m_RDOAddressLists.MAPITable); } }
        #endregion

        #region internal Contructor/VB-Methods

        /// <summary>
        /// The constructor takes over the given COM reference, and Dispose later releases it, so
        /// the caller must not release it separately.
        /// </summary>
        internal MapiAddressLists(RDOAddressLists addressLists)
        {
            if (addressLists == null)
            {
                throw new ArgumentNullException("addressLists", "darf nicht null sein bei new RdoAddresslists");
            }
            m_RDOAddressLists = addressLists;
        }

        public MapiTable GetMapiTable()
        {
            return new MapiTable(m_RDOAddressLists.MAPITable);
        }

        public void Dispose()
        {
            while (m_RDOAddressLists != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOAddressLists) > 0);
            m_RDOAddressLists = null;
        }
        #endregion
        #region IEnumerator Members
        public MapiAddressList Current{ get { return this[m_Current]; } }
        object System.Collections.IEnumerator.Current { get { return Current; } }
        public bool MoveNext()
        {
            if (m_Current < Count)
            {
                m_Current++;
                return true;
            }
            return false;
        }

        public void Reset()
        {
            m_Current = 0;
        }
        #endregion
        #region IEnumerable Members
        public IEnumerator<MapiAddressList> GetEnumerator()
        {
            // Ein eigener Enumerator je Durchlauf: jeder foreach beginnt beim ersten Element, und
            // sein Dispose gibt die Auflistung nicht frei.
            for (int i = 1; i <= Count; i++) yield return this[i];
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

    }
    /// <summary>
    /// Stellt ein MAPI-Tabelle dar:
    /// Quelle: Redemption Help
    /// </summary>
    public class MapiTable
    {
        #region private Variable
        private MAPITable m_RDOMapiTable;
        #endregion
        #region internal constructor/public Methods

        /// <summary>
        /// Null is rejected up front, because every method calls straight through to the table
        /// without checking.
        /// </summary>
        internal MapiTable(MAPITable table)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table", "darf nicht null sein bei new MAPITable");
            }
            m_RDOMapiTable = table;
        }

        public void SetColumns(string columns)
        {
            m_RDOMapiTable.Columns = columns;
        }
        /// <summary>
        /// Joins the enum member names with ", " and cuts the trailing separator. For two values
        /// named X and Y, the text grows to "X, Y, " and is trimmed to "X, Y". With no arguments
        /// the text stays empty, the length check fails, and Columns is set to an empty string.
        /// </summary>
        public void SetColumns(params MapiTablePropertyNames[] propNames)
        {
            String tmpCols = String.Empty;
            foreach (MapiTablePropertyNames propName in propNames)
            {
                tmpCols += propName + ", ";
            }
            // Only a non-empty list ends in the two-character separator, so the cut is skipped for
            // an empty list, where Substring would throw.
            if (tmpCols.Length > 2)
            {
                tmpCols = tmpCols.Substring(0, tmpCols.Length - 2);
            }

            m_RDOMapiTable.Columns = tmpCols;
         }
        public void GotoFirst()
        {
            m_RDOMapiTable.GoToFirst();
        }
        public void SetColumns(int[] columns)
        {
            m_RDOMapiTable.Columns = columns;
        }
        #endregion
        #region public dispose
        /// <summary>
        /// MapiTable does not implement IDisposable, so this Dispose is never called by a using
        /// block. Callers must call it themselves.
        /// </summary>
        public void Dispose()
        {
            while (m_RDOMapiTable != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOMapiTable) > 0);
            m_RDOMapiTable = null;
        }
        #endregion
    }
    /// <summary>
    /// Enthält die Methoden und Eigenschaften in Bezug auf ein Speicher(-Postfach - Stamm)als
    /// ein os-Ordnercontainer für alle Nachrichten und Ordner in einer bestimmten Informati-
    /// on Speicher. 
    /// Jeder Datenspeicher hat einen Stammordner, der unter dem verborgenen 
    /// wird. (Sowohl das IPM-Subtree und der Suchordner sind in der Regel unter diesem Ordner
    /// -einem Microsoft Exchange-Datenbank finden, aber nicht in der persönlichen 
    /// Informationen Ordnern.)
    /// Er hat noch vier weitere Ordner, die verborgen angezeigt werden: den Stammordner, die                                                                  
    /// Informationen Spitze Teilbaum Ordner, der Search-Ordner, und die Standardordner.
    /// </summary>
    public class MapiStore : IDisposable
    {
        #region private Variable
        private RDOStore m_RDOStore;
        #endregion
        internal MapiStore(RDOStore store)
        {
            if (store == null) throw new System.ArgumentNullException("store", "darf nicht null sein bei new MapiStore");
            m_RDOStore = store;
        }
        #region internal Variable    
        internal RDOStore ComObject { get { return m_RDOStore; } }
        public MapiTxStoreKind StoreKind { get { return (MapiTxStoreKind)m_RDOStore.StoreKind; } }
        public bool Default { 
            get { return m_RDOStore.Default;}
            set 
            {
                // Writes Default only on a real change, so setting the current value does nothing
                // on the store.
                if (value != m_RDOStore.Default)
                {
                    m_RDOStore.Default = value;
                }
            
            }
        }
       #endregion
        #region public Methods

        public MapiFolder GetRootFolder()
        {
            return new MapiFolder(m_RDOStore.RootFolder);
        }
        public MapiFolder GetIPMRootFolder()
        {
            return new MapiFolder(m_RDOStore.IPMRootFolder);
        }

        public MapiFolder GetSearchRootFolder()
        {
            return new MapiFolder(m_RDOStore.SearchRootFolder);
        }
        public String EntryID()
        {
            return m_RDOStore.EntryID;
        }
        public String Name { get { return m_RDOStore.Name; } }

        public MapiFolder GetDefaultFolder(RdoDefaultFoldersEnum folderType)
        {
           // Same numeric cast as the session's GetDefaultFolder. The two enums must stay aligned
           // value for value.
           return new MapiFolder(m_RDOStore.GetDefaultFolder((rdoDefaultFolders)folderType));
        }
        public void AbordSubmit(String messageEntryId)
        {
            // Null is rejected before the call, but an empty or unknown ID is left to Redemption.
            if (messageEntryId == null)
            {
                throw new ArgumentNullException("messageEntryID", "darf nicht null sein bei Methode AbordSubmit");
            }
            m_RDOStore.AbortSubmit(messageEntryId);
        }

        public Boolean CompareEntryIDs(String entryId1, String entryId2)
        {
            if (entryId1 == null || entryId2 == null)
            {
                // One ArgumentNullException covers both IDs, so its parameter name does not tell
                // which of them was null.
                throw new ArgumentNullException("entryId1 oder entryId2", "darf nicht null sein bei Methode CompareEntryIDs");
            }
            return m_RDOStore.CompareEntryIDs(entryId1, entryId2);
        }
        public MapiMail GetMessageFromID(String entryIdMessage)
        {
           if (entryIdMessage == null)
            {
                throw new ArgumentNullException("entryIdMessage", "darf nicht null sein bei Methode GetMessageFromID");
            }
            return MapiMail.CreateMapiMail(m_RDOStore.GetMessageFromID(entryIdMessage));
        }
        public MapiMail GetMessageFromID(String entryIdMessage, Int32 flags)
        {
            if (entryIdMessage == null)
            {
                // Only the entry ID is checked, because an Int32 flags value cannot be null. The
                // parameter name in the exception names both.
                throw new ArgumentNullException("entryIdMessage oder flags", "darf nicht null sein bei Methode GetMessageFromID");
            }
            return MapiMail.CreateMapiMail(m_RDOStore.GetMessageFromID(entryIdMessage, flags));
        }
        public MapiFolder GetFolderFromID(String entryIdFolder)
        {
            if (entryIdFolder == null)
            {
                throw new ArgumentNullException("entryIdFolder", "darf nicht null sein bei Methode GetFolderFromID");
            }
            return new MapiFolder(m_RDOStore.GetFolderFromID(entryIdFolder));
        }
        public MapiFolder GetFolderFromID(String entryIdFolder,Int32 flags)
        {
            if (entryIdFolder == null)  
            {
                // Only entryIdFolder can be null here; flags is passed to Redemption unchecked.
                throw new ArgumentNullException("entryIdFolder oder flags", "darf nicht null sein bei Methode GetFolderFromID");
            }
            return new MapiFolder(m_RDOStore.GetFolderFromID(entryIdFolder, flags));
        }
        #region Events                                                                             
        public delegate void NewMailHandler(String e);
        public event NewMailHandler NewMail;
        #endregion
        #endregion;

        #region protected Methods


        protected virtual void OnNewMail(String e)
        {
            // Copy to a temporary variable to be thread-safe.
            NewMailHandler temp = NewMail;
            // The temporary copy keeps the null check and the call on the same delegate even if
            // the last handler is removed in between.
            if (temp != null)
                temp(e);
        }
        #endregion

        #region public implementation of IDisposable
        public void Dispose()
        {
            while (m_RDOStore != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOStore) > 0) ;
            m_RDOStore = null;
        }
        #endregion
    }

    public class MapiRecurrencePattern : IDisposable
    {
        #region private Member

        private RDORecurrencePattern m_RDORecurrencePattern;
        #endregion
        #region public Variable

        public RdoCalendarType CalenderType 
        { 
            get { return (RdoCalendarType)m_RDORecurrencePattern.CalendarType; }
            set 
            {
                // All setters of this class write to the COM object only when the new value
                // differs from the current one, so assigning an unchanged value makes no property
                // write.
                if (m_RDORecurrencePattern.CalendarType != (rdoCalendarType)value)
                {
                    m_RDORecurrencePattern.CalendarType = (rdoCalendarType)value;
                }    
            }
        }
        public Int32 DayOfMonth
        {
            get { return m_RDORecurrencePattern.DayOfMonth; }
            set 
            {
                if (m_RDORecurrencePattern.DayOfMonth != value)
                {
                    m_RDORecurrencePattern.DayOfMonth = value;
                }
            }
        }
        public RdoDaysOfWeek DayOfWeekMask 
        {
            get { return (RdoDaysOfWeek)m_RDORecurrencePattern.DayOfWeekMask; }
            set 
            {
                if (m_RDORecurrencePattern.DayOfWeekMask != (Int32)value)
                {
                    m_RDORecurrencePattern.DayOfWeekMask = (Int32)value;
                }
            }
        }
        public String Description
        {
            get { return m_RDORecurrencePattern.Description; }
            set 
            {
                if (m_RDORecurrencePattern.Description != value)
                {
                    m_RDORecurrencePattern.Description = value;
                }
            }
        }
        public Int32 Duration
        {
            get { return m_RDORecurrencePattern.Duration; }
            set 
            {
                if (m_RDORecurrencePattern.Duration != value)
                {
                    m_RDORecurrencePattern.Duration = value;
                }
            }
        }
        public DateTime EndTime
        {
            get { return m_RDORecurrencePattern.EndTime; }
            set 
            {
                if (m_RDORecurrencePattern.EndTime != value)
                {
                    m_RDORecurrencePattern.EndTime = value;
                }
            }
        }
        public Int32 Instance
        {
            get { return m_RDORecurrencePattern.Instance; }
            set 
            {
                if (m_RDORecurrencePattern.Instance != value)
                {
                    m_RDORecurrencePattern.Instance = value;
                }
            }
        }
        public Int32 Interval
        {
            get { return m_RDORecurrencePattern.Interval; }
            set 
            {
                if (m_RDORecurrencePattern.Interval != value)
                {
                    m_RDORecurrencePattern.Interval = value;
                }
            }
        }
        public Int32 MonthOfYear
        {
            get { return m_RDORecurrencePattern.MonthOfYear; }
            set 
            {
                // Values outside 1 to 12 are ignored without an exception, so the property keeps
                // its previous month.
                if (m_RDORecurrencePattern.MonthOfYear != value && value <=12 && value >= 1)
                {
                    m_RDORecurrencePattern.MonthOfYear = value;
                }
            }
        }
        public Boolean NoEndDate
        {
            get { return m_RDORecurrencePattern.NoEndDate; }
            set 
            {
                if (m_RDORecurrencePattern.NoEndDate != value)
                {
                    m_RDORecurrencePattern.NoEndDate = value;
                }
            }
        }
        public Int32 Occurrences
        {
            get { return m_RDORecurrencePattern.Occurrences; }
            set 
            {
                if (m_RDORecurrencePattern.Occurrences != value)
                {
                    m_RDORecurrencePattern.Occurrences = value;
                }
            }
        }

        public DateTime PatternEndDate
        {
            get { return m_RDORecurrencePattern.PatternEndDate; }
            set 
            {
                if (m_RDORecurrencePattern.PatternEndDate != value)
                {
                    m_RDORecurrencePattern.PatternEndDate = value;
                }
            }
        }
        public DateTime PatternStartDate
        {
            get { return m_RDORecurrencePattern.PatternStartDate; }
            set 
            {
                if (m_RDORecurrencePattern.PatternStartDate != value)
                {
                    m_RDORecurrencePattern.PatternStartDate = value;
                }
            }
        }
        public RdoRecurrenceType RecurrenceType 
        {
            get { return (RdoRecurrenceType)m_RDORecurrencePattern.RecurrenceType; }
            set 
            {
                if (m_RDORecurrencePattern.RecurrenceType != (rdoRecurrenceType)value)
                {
                    m_RDORecurrencePattern.RecurrenceType = (rdoRecurrenceType)value;
                }
            }
        }
        public Boolean Regenerate
        {
            // The Redemption member is spelled REgenerate, and this property maps onto it.
            get { return m_RDORecurrencePattern.REgenerate; }
            set
            {
                if (m_RDORecurrencePattern.REgenerate != value)
                {
                    m_RDORecurrencePattern.REgenerate = value;
                }
            }
        }
        public DateTime StartTime
        {
            get { return m_RDORecurrencePattern.StartTime; }
            set 
            {
                if (m_RDORecurrencePattern.StartTime != value)
                {
                    m_RDORecurrencePattern.StartTime = value;
                }
            }
        }
        #endregion
        #region internal Methods

        /// <summary>
        /// Takes over the pattern's COM reference. Dispose releases it fully, so the caller must
        /// not use the raw object afterwards.
        /// </summary>
        internal MapiRecurrencePattern(RDORecurrencePattern recurrencePattern)
        {
            if (recurrencePattern == null)
            {
                throw new ArgumentNullException("recurrencePattern", "darf nicht null sein bei new RDORecurrencePattern");
            }
            m_RDORecurrencePattern = recurrencePattern;
        }
        #endregion

        #region public Dispose
        public void Dispose()
        {
            while (m_RDORecurrencePattern != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDORecurrencePattern) > 0); 
            m_RDORecurrencePattern = null;
        }
        #endregion
    }
    /// <summary>
    /// Ein Container, der die Empfänger einer E-Mail-Nachricht enthält.
    /// </summary>
    public class MapiRecipients : 
                                  IEnumerable<MapiRecipient>, 
                                  IEnumerator<MapiRecipient>, 
                                  IDisposable
    {
        #region private Member

        private RDORecipients m_RDORecipients;
        private Int32         m_Current;
        #endregion
        #region public Variable
        public Int32 Count { get { return m_RDORecipients.Count; } }
        public MapiRecipient this[Int32 index]
        {
            get
            {
                if (index < 1)
                {
                    throw new ArgumentOutOfRangeException("index", "darf nicht kleiner 1 sein");
                }
                if (index > Count)
                {
                    throw new ArgumentOutOfRangeException("index", String.Format(" (={0} darf nicht größer als die Anzahl der Elemente (={1}) sein", index, Count));
                }
                return new MapiRecipient(m_RDORecipients.Item(index));
            }
        }
        internal RDORecipients ComObject { get { return m_RDORecipients; } }
        #endregion
        #region internal Methods
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="recipients">RDORecipients</param>
        internal MapiRecipients(RDORecipients recipients)
        {
            if (recipients == null)
            {
                throw new ArgumentNullException("recipients", "darf nicht null sein bei new RdoRecipients");
            }
            m_RDORecipients = recipients;
        }

        #endregion
        #region public Methods
        /// <summary>
        /// Gibt ein Objekt RdoTable zurück, das die Tabelle der Empfänger der MAPI-Nachricht
        /// darstellt (die PropMap-Eigenschaft des zugehörigen RdoMessage-Objekts muss auf mrmRecipientTable
        /// gesetzt sein)
        /// </summary>
        /// <returns>RDOTable</returns>
        public MapiTable GetMapiTable()
        {
            return new MapiTable(m_RDORecipients.MAPITable);
        }
        /// <summary>
        /// Add adds Recipients
        /// </summary>
        /// <param name="source">String displayName</param>
        public MapiRecipient Add(String source)
        {
            // The text is passed to Redemption as given. Use ResolveAll to turn it into an address
            // book entry.
            RDORecipient rdoRecipient = m_RDORecipients.Add(source);
            return new MapiRecipient(rdoRecipient);
        }
        /// <summary>
        /// Add adds Recipients
        /// </summary>
        /// <param name="recipient">MapiRecipient recipient</param>
        public MapiRecipient Add(MapiRecipient recipient)
        {
            // Wraps a new RDORecipient returned by Add. The recipient passed in keeps its own
            // wrapper and must still be disposed by its owner.
            RDORecipient rdoRecipient = m_RDORecipients.Add(recipient.ComObject);
            return new MapiRecipient(rdoRecipient);
        }
        /// <summary>
        /// Add adds AddresseEntry
        /// Quelle: RDO Help
        /// </summary>
        /// <param name="addressEntry">AddressEntry object</param>
        public MapiRecipient Add(MapiAddressEntry addressEntry)
        {
            RDORecipient rdoRecipient = m_RDORecipients.Add(addressEntry.ComObject);
            return new MapiRecipient(rdoRecipient);
        }
        /// <summary>
        /// Fügt einen Empfänger zur Tabelle des MAPI-Empfängers einer Nachrichtenkomponente.
        /// Quelle: VB Help
        /// </summary>
        /// <param name="displayName">ein Parameter des Typs String, der den Namen des Empfängers angibt.</param>
        /// <param name="email">ein Parameter des Typs String, der den Wert der PR_EMAIL_ADDRESS-Eigenschaft des rdoEntry-Objekts angibt.</param>
        /// <param name="mailRecipientType">ein Parameter des Typs rdoMailRecipientType, der den Typ des Rezipienten angibt.</param>
        /// <returns></returns>
        public MapiRecipient AddEx(String displayName, String email, RdoMailRecipientTypeEnum mailRecipientType)
        {
            // The address type is always passed as "SMTP", so email must be an SMTP address. Other
            // address types cannot be added through this method.
            RDORecipient rdoRecipient = m_RDORecipients.AddEx(displayName, email, "SMTP", (rdoMailRecipientType)mailRecipientType);
            return new MapiRecipient(rdoRecipient);
        }
        /// <summary>
        /// Prüft die Empfänger des MAPI-Spooler-Adressbuchs einer Nachricht
        /// </summary>
        /// <param name="showDialog">true wenn es verlangt wird der Dialog Auflösung von Namenkonflikten angezeigt werden.*</param>
        /// <returns></returns>
        public Boolean ResolveAll(Boolean showDialog)
        {
            // Returns whether every recipient could be resolved. With showDialog true, Redemption
            // may show a dialog for ambiguous names.
            return m_RDORecipients.ResolveAll(showDialog);
        }
        /// <summary>
        /// Entfernt einen Empfänger
        /// </summary>
        /// <param name="index">Position</param>
        public void Remove(Int32 index)
        {
            // Unlike the indexer, this passes the index through without a range check, so an
            // out-of-range value reaches Redemption as it is.
            m_RDORecipients.Remove(index);
        }
        /// <summary>
        /// Löscht alle Einträge
        /// </summary>
        public void Clear()
        {
            m_RDORecipients.Clear();
        }
        #endregion
        #region public dispose

        public void Dispose()
        {
            while (m_RDORecipients != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDORecipients) > 0);
            m_RDORecipients = null;
        }
        #endregion
        #region IEnumerator Members
        /// <summary>
        /// Reading this before MoveNext uses index 0 and throws. Each read builds a fresh
        /// MapiRecipient around a new Item call.
        /// </summary>
        public MapiRecipient Current{ get{return this[m_Current];}}
        object System.Collections.IEnumerator.Current { get { return Current; } }
        public bool MoveNext()
        {
            if (m_Current < Count)
            {
                m_Current++;
                return true;
            }
            return false;
        }

        public void Reset()
        {
            m_Current = 0;
        }
        #endregion
        #region IEnumerable Members
        public IEnumerator<MapiRecipient> GetEnumerator()
        {
            // Ein eigener Enumerator je Durchlauf: jeder foreach beginnt beim ersten Element, und
            // sein Dispose gibt die Auflistung nicht frei.
            for (int i = 1; i <= Count; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
