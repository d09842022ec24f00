/*
 * Wraps one message recipient COM object and exposes its name, address, position and type. It can
 * resolve the recipient against the address book and return a wrapper for its address entry.
 * Dispose releases the held reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Pelranix.Components.RedemptionWrapper
{
    public class MapiRecipient : IDisposable
    {
        private Redemption.RDORecipient m_RDORecipient;

        internal Redemption.RDORecipient ComObject
        {
            get
            {
                return this.m_RDORecipient;
            }
        }
        
        public string Name
        {
            get
            {
                return this.m_RDORecipient.Name;
            }
        }

        public string Address
        {
            get
            {
                return this.m_RDORecipient.Address;
            }
        }

        public int Index
        {
            get
            {
                return this.m_RDORecipient.Index;
            }
        }
        
        public RdoMailRecipientTypeEnum Type
        {
            get
            {
                return (RdoMailRecipientTypeEnum)this.m_RDORecipient.Type;
            }
            set
            {
                // Compares in enum form and writes only on change, converting the enum back to the
                // integer the COM property takes.
                if(value != (RdoMailRecipientTypeEnum)this.m_RDORecipient.Type)
                {
                    this.m_RDORecipient.Type = Convert.ToInt32(value);
                }
            }
        }
        
        public int DisplayType
        {
            get
            {
                return this.m_RDORecipient.DisplayType;
            }
        }
        
        public bool Resolved
        {
            get
            {
                return this.m_RDORecipient.Resolved;
            }
        }

        internal MapiRecipient(Redemption.RDORecipient recipient)
        {
            if (recipient == null)
            {
                throw new ArgumentNullException("recipient", "darf nicht null sein bei new RdoRecipient");
            }
            this.m_RDORecipient = recipient;
        }
        
        public bool Resolve(bool showDialog)
        {
            // Called through the IRDORecipient interface so that the optional second argument can
            // be passed as Missing.Value. showDialog is forwarded unchanged, and the COM result is
            // returned.
            return ((Redemption.IRDORecipient)this.m_RDORecipient).Resolve(showDialog, Missing.Value);
        }
        
        public MapiAddressEntry GetAddressEntry()
        {
            // Builds a new MapiAddressEntry around the recipient's entry on each call.
            return new MapiAddressEntry(this.m_RDORecipient.AddressEntry);
        }

        public void Dispose()
        {
            // Releases while the returned count stays above zero, then clears the field so a
            // repeated Dispose does nothing.
            do
            {
            }
            while (this.m_RDORecipient != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDORecipient) > 0);
            this.m_RDORecipient = null;
        }
    }
}
