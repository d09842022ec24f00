/*
 * Holds a message's entry ID, an optional store entry ID and a subject as plain strings, so the
 * object can be serialized without holding a COM reference. GetCom turns it back into a live
 * wrapper through a MapiSession.
 */
using System;
using Pelranix.Components.RedemptionWrapper;

namespace Pelranix.Components.RedemptionWrapper.ComFree
{
    [Serializable]
    public class MapiMail
    {
        private String m_EntryIdMessage;
        private String m_EntryIdStore;
        private String m_Subject;
        
        internal MapiMail(String entryIdMessage, String subject, String entryIdStore = null)
        {
            this.m_EntryIdMessage = entryIdMessage;
            this.m_EntryIdStore = entryIdStore;
            this.m_Subject = subject;
        }
        
        public Pelranix.Components.RedemptionWrapper.MapiMail GetCom(MapiSession session)
        {
            // A missing store ID is passed on as an empty string rather than null.
            return session.GetMessageFromId(this.m_EntryIdMessage, ((this.m_EntryIdStore == null) ? "" : this.m_EntryIdStore));
        }
        
        public override string ToString()
        {
            return this.m_Subject;
        }
    }
}
