/*
 * Wraps the Redemption attachment collection of a message with 1-based indexing. Every indexer
 * read or enumeration step creates a fresh MapiAttachment wrapper. Dispose releases the COM
 * reference until its count reaches zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Redemption;

namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>
    /// Auflistung der Anhänge einer Nachricht.
    /// </summary>
    public class MapiAttachments : IEnumerable<MapiAttachment>, IDisposable
    {
        private RDOAttachments m_RDOAttachments;

        internal MapiAttachments(RDOAttachments attachments)
        {
            if (attachments == null) throw new ArgumentNullException("attachments", "darf nicht null sein bei new MapiAttachments");
            m_RDOAttachments = attachments;
        }

        public int Count { get { return m_RDOAttachments.Count; } }

        /// <summary>Anhang über den 1-basierten Index.</summary>
        public MapiAttachment this[int index] { get { return new MapiAttachment(m_RDOAttachments.Item(index)); } }

        public IEnumerator<MapiAttachment> GetEnumerator()
        {
            // Count is re-read from the COM collection on each pass; a message with 2 attachments
            // yields items 1 and 2.
            for (int i = 1; i <= Count; i++) yield return this[i];
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public void Dispose()
        {
            // Loops until ComRelease.Release reports no references left, then clears the field so
            // repeated Dispose calls do nothing.
            while (m_RDOAttachments != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOAttachments) > 0) { }
            m_RDOAttachments = null;
        }
    }
}
