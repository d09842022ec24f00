/*
 * Wraps an address book search path COM object as a 1-based list of MapiAddressList wrappers.
 * Adds, removes, lookups and reordering forward to the COM object after argument checks, and every
 * read through the indexer builds a new wrapper. The list can be walked in two ways: GetEnumerator
 * yields items by index, while the class's own MoveNext, Current and Reset share the m_Current
 * cursor. Dispose releases the COM object, and it is also the Dispose of the IEnumerator role.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>
    /// Wraps one search-path COM object. foreach gets a new enumerator each time; only the
    /// object's own IEnumerator members share one cursor.
    /// </summary>
    internal class MapiAddressBookSearchPath : IEnumerable<MapiAddressList>, IEnumerable, IEnumerator<MapiAddressList>, IDisposable, IEnumerator
    {
        private Redemption.RDOAddressBookSearchPath m_RDOAddressBookSearchPath;

        /// <summary>
        /// Cursor for the class's own enumerator: it is 0 before the first MoveNext, then runs from
        /// 1 to Count.
        /// </summary>
        private int m_Current;

        internal Redemption.RDOAddressBookSearchPath comobject
        {
            get
            {
                return this.m_RDOAddressBookSearchPath;
            }
        }

        public MapiAddressList this[int index]
        {
            get
            {
                // Positions are 1-based. With a Count of 3, indexes 1 to 3 pass, while 0 or 4
                // throw ArgumentOutOfRangeException.
                if (index < 1)
                {
                    throw new ArgumentOutOfRangeException("index", "darf nicht kleiner 1 sein");
                }
                if (index > this.Count)
                {
                    throw new ArgumentOutOfRangeException("index", string.Format(" (={0} darf nicht größer als die Anzahl der Elemente (={1}) sein", index, this.Count));
                }

                // Each call wraps the COM item in a new MapiAddressList, so two reads of the same
                // index give separate wrapper objects.
                return new MapiAddressList(this.m_RDOAddressBookSearchPath[index]);
            }
        }

        public int Count
        {
            get
            {
                return this.m_RDOAddressBookSearchPath.Count;
            }
        }

        internal MapiAddressBookSearchPath(Redemption.RDOAddressBookSearchPath addressBookSearchPath)
        {
            if (addressBookSearchPath == null)
            {
                throw new ArgumentNullException("addressBookSearchPath", "darf nicht null sein bei new RdoAddressBookSearchPath");
            }
            this.m_RDOAddressBookSearchPath = addressBookSearchPath;
        }

        /// <summary>
        /// Adds the wrapped COM list. The string overload below adds by entry ID instead.
        /// </summary>
        public void Add(MapiAddressList addresslist)
        {
            if (addresslist != null)
            {
                this.m_RDOAddressBookSearchPath.Add(addresslist.comobject);
                return;
            }
            throw new ArgumentNullException("addressList", "darf nicht null sein bei Add");
        }

        public void Add(string entryId)
        {
            if (entryId != null)
            {
                this.m_RDOAddressBookSearchPath.Add(entryId);
                return;
            }
            throw new ArgumentNullException("entryId", "darf nicht null sein bei Add");
        }

        public void Remove(MapiAddressList addressList)
        {
            if (addressList != null)
            {
                this.m_RDOAddressBookSearchPath.Remove(addressList.comobject);
                return;
            }
            throw new ArgumentNullException("addressList", "darf nicht null sein bei Remove");
        }

        public void Remove(string entryId)
        {
            if (entryId != null)
            {
                this.m_RDOAddressBookSearchPath.Remove(entryId);
                return;
            }
            throw new ArgumentNullException("entryId", "darf nicht null sein bei Remove");
        }

        /// <summary>
        /// Passes the index on unchecked, unlike SetIndex, so range handling is left to the COM
        /// object.
        /// </summary>
        public void Remove(int index)
        {
            this.m_RDOAddressBookSearchPath.Remove(index);
        }

        public int IndexOf(MapiAddressList addressList)
        {
            if (addressList != null)
            {
                return this.m_RDOAddressBookSearchPath.IndexOf(addressList.comobject);
            }
            throw new ArgumentNullException("addressList", "darf nicht null sein bei IndexOf");
        }

        public int IndexOf(string entryId)
        {
            if (entryId != null)
            {
                return this.m_RDOAddressBookSearchPath.IndexOf(entryId);
            }
            throw new ArgumentNullException("entryId", "darf nicht null sein bei IndexOf");
        }

        public void SetIndex(MapiAddressList addressList, int index)
        {
            // Accepts an index only from 1 to Count. Any failed check, whether a null list or a
            // bad index, throws ArgumentNullException.
            if (addressList != null && index > 0 && index <= this.m_RDOAddressBookSearchPath.Count)
            {
                this.m_RDOAddressBookSearchPath.SetIndex(addressList.comobject, index);
                return;
            }
            throw new ArgumentNullException("addressList oder index", "darf nicht null sein bei SetIndex");
        }

        /// <summary>
        /// Uses the same range rule as the other overload. Here entryId is an int and is passed on
        /// as given.
        /// </summary>
        public void SetIndex(int entryId, int index)
        {
            if (index > 0 && index <= this.m_RDOAddressBookSearchPath.Count)
            {
                this.m_RDOAddressBookSearchPath.SetIndex(entryId, index);
                return;
            }
            throw new ArgumentNullException("entryId oder index", "darf nicht null sein bei SetIndex");
        }

        public void Dispose()
        {
            // Calls Release while the field is set and the returned count stays above zero, then
            // clears the field so a repeated Dispose does nothing.
            do
            {
            }
            while (this.m_RDOAddressBookSearchPath != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOAddressBookSearchPath) > 0);
            this.m_RDOAddressBookSearchPath = null;
        }

        public MapiAddressList Current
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
            // With a Count of 3, three calls move the cursor to 1, 2 and 3 and return true. The
            // fourth call returns false and leaves the cursor at 3. Count is read from COM on each
            // call.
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
        /// Count is evaluated before every step, so the loop sees items added or removed while it
        /// runs.
        /// </summary>
        public IEnumerator<MapiAddressList> GetEnumerator()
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
