/*
 * Wraps a Redemption address book. Each call to GAL, AddressLists, ResolveName or ResolveNameEx
 * builds a new wrapper around what the address book returns, which the caller then owns and
 * disposes. Dispose releases the COM reference until its count reaches zero and then clears the
 * field.
 */
using System;
using Redemption;

namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>
    /// Adressbuch einer Sitzung: globale Adressliste, alle Adresslisten und Namensauflösung.
    /// </summary>
    public class MapiAddressBook : IDisposable
    {
        private RDOAddressBook m_RDOAddressBook;

        internal MapiAddressBook(RDOAddressBook addressBook)
        {
            // Rejecting null lets every member use the field without checks until Dispose.
            if (addressBook == null) throw new ArgumentNullException("addressBook", "darf nicht null sein bei new MapiAddressBook");
            m_RDOAddressBook = addressBook;
        }

        internal MapiAddressList GAL { get { return new MapiAddressList(m_RDOAddressBook.GAL); } }

        /// <summary>Die Adresslisten (der Index der Auflistung beginnt bei 1).</summary>
        internal MapiAddressLists AddressLists { get { return new MapiAddressLists(m_RDOAddressBook.AddressLists()); } }

        internal MapiAddressEntry ResolveName(string name)
        {
            return new MapiAddressEntry(m_RDOAddressBook.ResolveName(name));
        }

        public MapiAddressEntries ResolveNameEx(string name)
        {
            return new MapiAddressEntries(m_RDOAddressBook.ResolveNameEx(name));
        }

        public void Dispose()
        {
            // ComRelease.Release returns the remaining reference count, or 0 for a non-COM object,
            // so the loop stops at zero; the null check makes a second Dispose do nothing.
            while (m_RDOAddressBook != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOAddressBook) > 0) { }
            m_RDOAddressBook = null;
        }
    }
}
