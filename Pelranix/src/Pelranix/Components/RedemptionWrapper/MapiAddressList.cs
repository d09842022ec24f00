/*
 * Wraps one address list COM object. Its properties pass through to COM, and its setters write
 * only when the value changes. The get and resolve methods return new wrappers for the related
 * address entries, lists and contacts folder. Dispose releases the held COM object.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelranix.Components.RedemptionWrapper
{
    internal class MapiAddressList : IDisposable
    {
        /// <summary>
        /// This field is public as well as exposed through comobject. Dispose sets it to null.
        /// </summary>
        public Redemption.RDOAddressList m_RDOAddressList;

        internal Redemption.RDOAddressList comobject
        {
            get
            {
                return this.m_RDOAddressList;
            }
        }

        public string EntryID
        {
            get
            {
                return this.m_RDOAddressList.EntryID;
            }
        }

        public bool Default
        {
            get
            {
                return this.m_RDOAddressList.Default;
            }
            set
            {
                // Skips the COM write when the value is unchanged. Name does the same, using an
                // ordinal string comparison.
                if (value != this.m_RDOAddressList.Default)
                {
                    this.m_RDOAddressList.Default = value;
                }
            }
        }

        public string Name
        {
            get
            {
                return this.m_RDOAddressList.Name;
            }
            set
            {
                if (value != this.m_RDOAddressList.Name)
                {
                    this.m_RDOAddressList.Name = value;
                }
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this.m_RDOAddressList.IsReadOnly;
            }
        }

        internal MapiAddressList(Redemption.RDOAddressList addressList)
        {
            if (addressList == null)
            {
                throw new ArgumentNullException("addressList", "darf nicht null sein bei new RdoAddressList");
            }
            this.m_RDOAddressList = addressList;
        }

        /// <summary>
        /// Each of these methods builds a new wrapper around the COM result on every call.
        /// </summary>
        public MapiAddressEntries getAddressEntries()
        {
            return new MapiAddressEntries(this.m_RDOAddressList.AddressEntries);
        }

        public MapiAddressLists getAddressLists()
        {
            return new MapiAddressLists(this.m_RDOAddressList.AddressLists);
        }

        public MapiFolder GetContactsFolder()
        {
            return new MapiFolder(this.m_RDOAddressList.GetContactsFolder());
        }

        /// <summary>
        /// ResolveName wraps the single returned entry, while ResolveNameEx wraps the returned
        /// entries collection in MapiAddressEntries.
        /// </summary>
        public MapiAddressEntry ResolveName(string name)
        {
            return new MapiAddressEntry(this.m_RDOAddressList.ResolveName(name));
        }

        public MapiAddressEntries ResolveNameEx(string name)
        {
            return new MapiAddressEntries(this.m_RDOAddressList.ResolveNameEx(name));
        }

        public void Dispose()
        {
            // Releases until the returned count is no longer above zero, then clears the field so
            // a second Dispose skips the loop.
            do
            {
            }
            while (this.m_RDOAddressList != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOAddressList) > 0);
            this.m_RDOAddressList = null;
        }
    }
}
