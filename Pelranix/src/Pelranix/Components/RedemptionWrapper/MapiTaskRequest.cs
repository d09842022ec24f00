/*
 * Extends MapiMail for task request items. The constructor requires an RDOTaskRequestItem,
 * RequestType casts its integer to RdoTaskRequestType, and Dispose releases the typed reference
 * before the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelranix.Components.RedemptionWrapper
{
    public class MapiTaskRequest : MapiMail
    {
        private Redemption.RDOTaskRequestItem m_RDOTaskRequest;

        internal Redemption.RDOTaskRequestItem ComObject
        {
            get
            {
                return m_RDOTaskRequest;
            }
        }
        
        public RdoTaskRequestType RequestType
        {
            get
            {
                // The cast is unchecked, so an integer with no named member comes through as is.
                return (RdoTaskRequestType)this.m_RDOTaskRequest.RequestType;
            }
        }
        
        public MapiTaskRequest(Redemption.RDOMail mail) : base(mail)
        {
            // The base constructor has already run with this mail when a mail of another type is
            // rejected here.
            this.m_RDOTaskRequest = mail as Redemption.RDOTaskRequestItem;
            if (m_RDOTaskRequest == null)
            {
                throw new ArgumentException("MapiTaskRequest can not be created, because RDOMail casted to RDOTaskRequestItem");
            }
        }
        
        public override void Dispose()
        {
            do
            {
            }
            while (this.m_RDOTaskRequest != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOTaskRequest) > 0);
            this.m_RDOTaskRequest = null;

            base.Dispose();
        }
    }
}
