/*
 * Wraps a PST store COM object, exposes its path and IPM tree validation, and releases the object
 * on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelranix.Components.RedemptionWrapper.Item
{
    internal class MapiPstStore : IDisposable
    {
        private Redemption.RDOPstStore m_RDOPstStore;
        
        internal Redemption.RDOPstStore ComObject
        {
            get
            {
                return this.m_RDOPstStore;
            }
        }

        public string PstPath
        {
            get
            {
                return this.m_RDOPstStore.PstPath;
            }
        }

        /// <summary>
        /// A null store is rejected here, so every member can use the field until Dispose clears
        /// it.
        /// </summary>
        internal MapiPstStore(Redemption.RDOPstStore pstStore)
        {
            if (pstStore == null)
            {
                throw new ArgumentNullException("pstStore", "darf nicht null sein bei new MapiPstStore");
            }
            this.m_RDOPstStore = pstStore;
        }
        
        public void ValidateIPMTree()
        {
            this.m_RDOPstStore.ValidateIPMTree();
        }

        public void Dispose()
        {
            // Calls Release while the field is set and the returned count stays above zero.
            // Nulling the field afterward makes a second Dispose skip the loop.
            do
            {
            }
            while (this.m_RDOPstStore != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOPstStore) > 0);
            this.m_RDOPstStore = null;
        }
    }
}
