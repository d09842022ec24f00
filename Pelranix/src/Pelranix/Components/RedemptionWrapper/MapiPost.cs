/*
 * Extends MapiMail for post items. It adds only a check that the RDOMail is an RDOPostItem and the
 * release of that typed reference on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelranix.Components.RedemptionWrapper
{
    public class MapiPost : MapiMail
    {
        private Redemption.RDOPostItem m_RDOPost;

        public MapiPost(Redemption.RDOMail mail) : base(mail)
        {
            this.m_RDOPost = mail as Redemption.RDOPostItem;
            if (m_RDOPost == null)
            {
                throw new ArgumentException("MapiPost can not be created, because RDOMail casted to RDOPostItem");
            }
        }

        public override void Dispose()
        {
            do
            {
            }
            while (this.m_RDOPost != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOPost) > 0);
            this.m_RDOPost = null;
            base.Dispose();
        }
    }
}
