/*
 * Gives a read-only view of a meeting item. The constructor requires the RDOMail to be an
 * RDOMeetingItem, and every property reads from that typed reference. Dispose releases it and then
 * runs the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelranix.Components.RedemptionWrapper
{
    public class MapiMeeting : MapiMail
    {
        private Redemption.RDOMeetingItem m_RDOMeeting;

        public bool AllDayEvent
        {
            get
            {
                return this.m_RDOMeeting.AllDayEvent;
            }
        }

        public RdoBusyStatus BusyStatus
        {
            get
            {
                // The COM integer is cast without a check, so a value with no RdoBusyStatus member
                // comes through as an unnamed enum value. RequestType is cast the same way.
                return (RdoBusyStatus)this.m_RDOMeeting.BusyStatus;
            }
        }

        public int Duration
        {
            get
            {
                return this.m_RDOMeeting.Duration;
            }
        }

        public DateTime End
        {
            get
            {
                return this.m_RDOMeeting.End;
            }
        }

        public bool IsRecurring
        {
            get
            {
                return this.m_RDOMeeting.IsRecurring;
            }
        }

        public string Location
        {
            get
            {
                return this.m_RDOMeeting.Location;
            }
        }

        public RdoMeetingRequestType RequestType
        {
            get
            {
                return (RdoMeetingRequestType)this.m_RDOMeeting.RequestType;
            }
        }

        public DateTime Start
        {
            get
            {
                return this.m_RDOMeeting.Start;
            }
        }

        public MapiMeeting(Redemption.RDOMail mail)
            : base(mail)
        {
            // The as cast yields null for any other item type. The next check turns that into
            // ArgumentException after the base constructor has run.
            this.m_RDOMeeting = mail as Redemption.RDOMeetingItem;
            if (m_RDOMeeting == null)
            {
                throw new ArgumentException("MapiMeeting can not be created, because RDOMail casted to RDOMeetingItem");
            }
        }

        public override void Dispose()
        {
            // Releases and clears the typed reference before handing over to the base Dispose.
            do
            {
            }
            while (this.m_RDOMeeting != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOMeeting) > 0);
            this.m_RDOMeeting = null;

            base.Dispose();
        }
    }
}
