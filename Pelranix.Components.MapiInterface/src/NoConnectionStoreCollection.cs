/*
 * Provides an IStoreCollection that stays empty, used by NoConnectionApplication when no MAPI
 * session exists. Count is 0, the indexer and both add overloads return null for any argument, and
 * enumeration runs over an internal list that nothing fills.
 */
using System;
using System.Collections.Generic;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Klasse zum Ersetzen einer IStoreCollection falls keine Verbindung zum Store möglich war.
    /// </summary>
    public class NoConnectionStoreCollection : IStoreCollection
    {
        /// <summary>
        /// Exists only to supply an empty enumerator for both GetEnumerator methods.
        /// </summary>
        private List<IStore> m_Stores = new List<IStore>();

        public int Count
        {
            get { return 0; }
        }

        public IStore this[int index]
        {
            get
            {
                // Returns null for every index, including negative ones, instead of throwing.
                return null;
            }
        }

        public IStore AddPstStore(string filePath, string displayName)
        {
            return null;
        }

        public IStore AddDelegateExchangeMailboxStore(string userNameOrAddress)
        {
            return null;
        }

        public IStore AddDelegateExchangeMailboxStore(string userNameOrAddress, string username, string password)
        {
            return null;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Nothing to do here
            return;            
        }

        #endregion

        #region IEnumerable<IStore> Members

        public IEnumerator<IStore> GetEnumerator()
        {
            // The cast boxes the List enumerator; enumeration ends at once because the list is
            // empty.
            return (IEnumerator<IStore>)m_Stores.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (System.Collections.IEnumerator)m_Stores.GetEnumerator();
        }

        #endregion
    }
}
