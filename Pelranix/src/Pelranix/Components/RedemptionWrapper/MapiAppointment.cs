/*
 * Extends MapiMail for appointment items. The constructor checks that the given RDOMail is an
 * RDOAppointmentItem and keeps that typed reference for the appointment properties. Setters skip
 * the COM write when the value already matches. Dispose releases the typed reference before the
 * base Dispose runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelranix.Components.RedemptionWrapper
{
    public class MapiAppointment : MapiMail
    {
        private Redemption.RDOAppointmentItem m_RDOAppointment;

        public bool AllDayEvent
        {
            get
            {
                return this.m_RDOAppointment.AllDayEvent;
            }
            set
            {
                if (this.m_RDOAppointment.AllDayEvent != value)
                {
                    this.m_RDOAppointment.AllDayEvent = value;
                }
            }
        }

        public DateTime End
        {
            get
            {
                return this.m_RDOAppointment.End;
            }
            set
            {
                // DateTime inequality compares ticks only. Values that differ just in Kind count
                // as equal and are not written; Start behaves the same way.
                if (this.m_RDOAppointment.End != value)
                {
                    this.m_RDOAppointment.End = value;
                }
            }
        }

        public int ReminderMinutesBeforeStart
        {
            get
            {
                return this.m_RDOAppointment.ReminderMinutesBeforeStart;
            }
            set
            {
                // An unchanged reminder lead time causes no COM write.
                if (value != this.m_RDOAppointment.ReminderMinutesBeforeStart)
                {
                    this.m_RDOAppointment.ReminderMinutesBeforeStart = value;
                }
            }
        }

        public DateTime Start
        {
            get
            {
                return this.m_RDOAppointment.Start;
            }
            set
            {
                if (this.m_RDOAppointment.Start != value)
                {
                    this.m_RDOAppointment.Start = value;
                }
            }
        }

        public string Location
        {
            get
            {
                return this.m_RDOAppointment.Location;
            }
            set
            {
                if (this.m_RDOAppointment.Location != value)
                {
                    this.m_RDOAppointment.Location = value;
                }
            }
        }

        /// <summary>
        /// The base constructor runs first with the same mail. Only then does a mail of another
        /// item type throw ArgumentException.
        /// </summary>
        public MapiAppointment(Redemption.RDOMail mail) : base(mail)
        {
            this.m_RDOAppointment = mail as Redemption.RDOAppointmentItem;
            if (m_RDOAppointment == null)
            {
                throw new ArgumentException("MapiAppointment can not be created, because RDOMail casted to RDOAppointment");
            }
        }

        public override void Dispose()
        {
            // The typed field is released and cleared before base.Dispose, so a repeated call
            // skips this loop.
            do
            {
            }
            while (this.m_RDOAppointment != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOAppointment) > 0);
            this.m_RDOAppointment = null;
            base.Dispose();
        }
    }
}
