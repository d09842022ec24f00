/*
 * Wraps the store collection COM object and hands out MapiStore, MapiFolder and MapiTable wrappers
 * for its contents. Positional access is 1-based through the indexer, which also backs both ways
 * of walking the stores: GetEnumerator yields by index, while MoveNext, Current and Reset share
 * the m_Current cursor. Lookup and add methods check their string and wrapper arguments for null
 * before calling COM. Several of them pass Missing.Value for optional COM parameters through the
 * iRDOStores interface. Dispose releases the COM collection, and it also serves as the IEnumerator
 * Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using Pelranix.Components.RedemptionWrapper.Item;
using Redemption;

namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>
    /// Wraps the store collection. foreach gets a new enumerator each time; only the object's own
    /// IEnumerator members share one cursor.
    /// </summary>
    public class MapiStores : IEnumerable<MapiStore>, IEnumerable, IEnumerator<MapiStore>, IDisposable, IEnumerator
    {
        private Redemption.RDOStores m_RDOStores;

        /// <summary>
        /// Cursor for the class's own enumerator: it is 0 before the first MoveNext, then runs from
        /// 1 to Count.
        /// </summary>
        private int m_Current;

        internal Redemption.RDOStores ComObject
        {
            get
            {
                return this.m_RDOStores;
            }
        }

        public MapiStore this[int index]
        {
            get
            {
                // With a Count of 2, only indexes 1 and 2 pass. Both 0 and 3 throw
                // ArgumentOutOfRangeException.
                if (index < 1)
                {
                    throw new ArgumentOutOfRangeException("index", "darf nicht kleiner 1 sein");
                }
                if (index > this.Count)
                {
                    throw new ArgumentOutOfRangeException("index", string.Format(" (={0} darf nicht größer als die Anzahl der Elemente (={1}) sein", index, this.Count));
                }
                // Item is called through iRDOStores with Missing.Value for its optional second
                // argument, and each result gets a new MapiStore.
                return new MapiStore(((Redemption.iRDOStores)this.m_RDOStores).Item(index, Missing.Value));
            }
        }

        public int Count
        {
            get
            {
                return this.m_RDOStores.Count;
            }
        }

        public MapiStore DefaultStore
        {
            get
            {
                // Each read builds a new MapiStore around the current default store.
                return new MapiStore(this.m_RDOStores.DefaultStore);
            }
            // A null value fails on value.ComObject before COM is touched. Because stores are
            // compared by entry ID, two wrappers of the same store count as equal.
            set
            {
                // Writes only when the store differs from the current default store.
                if (value.ComObject.EntryID != this.m_RDOStores.DefaultStore.EntryID)
                {
                    this.m_RDOStores.DefaultStore = value.ComObject;
                }
            }
        }

        internal MapiStores(Redemption.RDOStores stores)
        {
            if (stores == null)
            {
                throw new ArgumentNullException("stores", "darf nicht null sein bei new RdoStores");
            }
            this.m_RDOStores = stores;
        }

        /// <summary>
        /// displayName and password default to empty strings. If any of the three strings is null,
        /// one ArgumentNullException naming all three is thrown. The last COM argument is passed as
        /// Missing.Value.
        /// </summary>
        public void AddPstStoreWithPassword(string path, RdoStoreType format = RdoStoreType.olStoreDefault, string displayName = "", string password = "", bool rememberPassword = false)
        {
            if (path == null || displayName == null || password == null)
            {
                throw new ArgumentNullException("path oder displayName oder password", "darf nicht null sein bei Methode AddPstStoresWithPassword");
            }
            ((Redemption.iRDOStores)this.m_RDOStores).AddPstStoreWithPassword(path, format, displayName, password, rememberPassword, Missing.Value);
        }

        public MapiStore AddDelegateExchangeMailBoxStore(string userNameOrAddress)
        {
            if (userNameOrAddress == null)
            {
                throw new ArgumentNullException("userNameOrAddress", "darf nicht null sein bei Mathode AddDelegateExchangeMailBoxStore");
            }
            // Wraps the store that COM returns for the added delegate mailbox.
            return new MapiStore(this.m_RDOStores.AddDelegateExchangeMailBoxStore(userNameOrAddress));
        }

        public MapiStore FindExchangePublicFoldersStore()
        {
            return new MapiStore(this.m_RDOStores.FindExchangePublicFoldersStore());
        }

        /// <summary>
        /// The enum is cast to its integer value for COM.
        /// </summary>
        public MapiFolder GetDefaultFolder(RdoDefaultFoldersEnum folderType)
        {
            return new MapiFolder(this.m_RDOStores.GetDefaultFolder((int)folderType));
        }

        /// <summary>
        /// The three GetSharedMailbox overloads call the same COM method with, in turn, a string,
        /// an address entry's COM object or a recipient's COM object.
        /// </summary>
        public MapiStore GetSharedMailbox(string nameOrAddressOrObject)
        {
            if (nameOrAddressOrObject == null)
            {
                throw new ArgumentNullException("nameOrAddressOrObject", "darf nicht null sein bei Mathode GetSharedMailbox");
            }
            return new MapiStore(this.m_RDOStores.GetSharedMailbox(nameOrAddressOrObject));
        }

        public MapiStore GetSharedMailbox(MapiAddressEntry nameOrAddressOrObject)
        {
            if (nameOrAddressOrObject == null)
            {
                throw new ArgumentNullException("nameOrAddressOrObject", "darf nicht null sein bei Mathode GetSharedMailbox");
            }
            return new MapiStore(this.m_RDOStores.GetSharedMailbox(nameOrAddressOrObject.ComObject));
        }

        public MapiStore GetSharedMailbox(MapiRecipient nameOrAddressOrObject)
        {
            if (nameOrAddressOrObject == null)
            {
                throw new ArgumentNullException("nameOrAddressOrObject", "darf nicht null sein bei Mathode GetSharedMailbox");
            }
            return new MapiStore(this.m_RDOStores.GetSharedMailbox(nameOrAddressOrObject.ComObject));
        }

        public MapiStore GetStoreFromId(string entryIdStore)
        {
            if (entryIdStore == null)
            {
                throw new ArgumentNullException("entryIdStore", "darf nicht null sein bei Mathode GetStoreFromId");
            }
            // This overload leaves the flags argument as Missing.Value, while the next one passes
            // the caller's flags.
            return new MapiStore(((Redemption.iRDOStores)this.m_RDOStores).GetStoreFromID(entryIdStore, Missing.Value));
        }

        public MapiStore GetStoreFromId(string entryIdStore, int flags)
        {
            if (entryIdStore == null)
            {
                throw new ArgumentNullException("entryIdStore oder flags", "darf nicht null sein bei Mathode GetStoreFromId");
            }
            return new MapiStore(((Redemption.iRDOStores)this.m_RDOStores).GetStoreFromID(entryIdStore, flags));
        }

        public MapiTable GetMapiTable()
        {
            return new MapiTable(this.m_RDOStores.MAPITable);
        }

        public void Dispose()
        {
            // Releases while the returned count stays above zero, then clears the field so a
            // second Dispose skips the loop.
            do
            {
            }
            while (this.m_RDOStores != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOStores) > 0);
            this.m_RDOStores = null;
        }

        public MapiStore Current
        {
            // Reads through the indexer, so reading before the first MoveNext or after Reset
            // (m_Current 0) throws ArgumentOutOfRangeException.
            get { return this[m_Current]; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            // With a Count of 2, two calls move the cursor to 1 and 2 and return true, and the
            // third call returns false. Count is read from COM on each call.
            if (m_Current < this.Count)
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

        /// <summary>
        /// Count is evaluated before every step, so the loop follows changes to the collection made
        /// while it runs.
        /// </summary>
        public IEnumerator<MapiStore> GetEnumerator()
        {
            // Ein eigener Enumerator je Durchlauf: jeder foreach beginnt beim ersten Element, und
            // sein Dispose gibt die Auflistung nicht frei.
            for (int i = 1; i <= Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
