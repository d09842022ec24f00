/*
 * Extends MapiMail for report items, exposing the report text and looking up the item the report
 * refers to. The constructor requires an RDOReportItem, and Dispose releases that typed reference
 * before the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Redemption;

namespace Pelranix.Components.RedemptionWrapper
{
    public class MapiReport : MapiMail
    {
        private Redemption.RDOReportItem m_RDOReport;

        internal Redemption.RDOReportItem ComObject
        {
            get
            {
                return m_RDOReport;
            }
        }

        public string ReportText
        {
            get
            {
                return this.m_RDOReport.ReportText;
            }
        }

        public MapiReport(Redemption.RDOMail mail) : base(mail)
        {
            // The base constructor has already run by the time this type check can fail.
            this.m_RDOReport = mail as Redemption.RDOReportItem;
            if (m_RDOReport == null)
            {
                throw new ArgumentException("MapiReport can not be created, because RDOMail casted to RDOReportItem");
            }
        }

        /// <summary>
        /// The item found is wrapped by its message class; a null result throws.
        /// </summary>
        public MapiMail FindOriginalItem()
        {
            Redemption.RDOMail mail = this.m_RDOReport.FindOriginalItem();
            return MapiMail.CreateMapiMail(mail);
        }

        public override void Dispose()
        {
            // Releases and clears the typed reference first, then lets the base class dispose.
            do
            {
            }
            while (this.m_RDOReport != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOReport) > 0);
            this.m_RDOReport = null;
            base.Dispose();
        }

    }
}
