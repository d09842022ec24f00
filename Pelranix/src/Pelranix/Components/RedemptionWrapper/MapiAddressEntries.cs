/*
 * Wraps a Redemption address entry collection with 1-based indexing. The indexer and the
 * enumerator build a new MapiAddressEntry wrapper on every access. Dispose releases the COM
 * reference until its count reaches zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Redemption;

namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>
    /// Auflistung von Adresseinträgen.
    /// </summary>
    public class MapiAddressEntries : IEnumerable<MapiAddressEntry>, IDisposable
    {
        private RDOAddressEntries m_RDOAddressEntries;

        internal MapiAddressEntries(RDOAddressEntries addressEntries)
        {
            if (addressEntries == null) throw new ArgumentNullException("addressEntries", "darf nicht null sein bei new MapiAddressEntries");
            m_RDOAddressEntries = addressEntries;
        }

        public int Count { get { return m_RDOAddressEntries.Count; } }

        /// <summary>Adresseintrag über den 1-basierten Index.</summary>
        public MapiAddressEntry this[int index] { get { return new MapiAddressEntry(m_RDOAddressEntries.Item(index)); } }

        public IEnumerator<MapiAddressEntry> GetEnumerator()
        {
            // Count is read from the COM collection on every pass; indices run from 1, so a Count
            // of 3 yields items 1, 2 and 3.
            for (int i = 1; i <= Count; i++) yield return this[i];
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public void Dispose()
        {
            // Releases until the remaining count reaches zero; afterwards the field is null, so a
            // second Dispose does nothing.
            while (m_RDOAddressEntries != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOAddressEntries) > 0) { }
            m_RDOAddressEntries = null;
        }
    }
}
