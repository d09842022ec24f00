/*
 * Wraps one mail from the groupware COM API behind IMailItem; ItemCollection.GetMessageItem
 * creates it for items of type MailItem and hands over the COM object, which this wrapper then
 * holds. Every getter except the cached ones goes back to the COM item on each call and builds a
 * fresh wrapper (Address, Addresses, Attachments, FormattedText) from the result, so repeated
 * reads give separate objects. Failures are reported by member name through OnAccessProblemEvent,
 * and the To getter uses "To.1" and "To.2" for its two stages. After Dispose the field is null, so
 * every COM-reading getter throws internally and returns its fallback.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelranix.Components.Tobit.Tobit8.Item
{
    /// <summary>
    /// Wraps one COM mail item. ID, subject and type are captured at construction; every other
    /// property reads COM lazily, reports failures through AccessProblemEvent, and returns a
    /// fallback instead of throwing, except for UserBreakException.
    /// </summary>
    public class MailItem : Pelranix.Components.Tobit.Item.IMailItem
    {
        /// <summary>
        /// The COM object handed over by the constructor; Dispose sets it to null.
        /// </summary>
        DvApi32.MailItem m_TobitMailItem;
        DvItemTypes m_ItemType = DvItemTypes.ditEmailMessage;
        int m_Index = -1;
        string m_TobitId = string.Empty;
        string m_Subject = string.Empty;


        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;

        /// <summary>
        /// A null COM item is rejected here, so the getters only see null after Dispose; tobitId
        /// and subject are stored as given.
        /// </summary>
        internal MailItem(DvApi32.MailItem tobitMailItem, DvItemTypes itemType, int index, string tobitId, string subject)
        {
            if (tobitMailItem == null)
            {
                throw new ArgumentNullException("tobitMailItem", "darf nicht null sein");
            }
            else
            {
                m_TobitMailItem = tobitMailItem;
                this.m_ItemType = itemType;
                m_Index = index;
                this.m_TobitId = tobitId;
                this.m_Subject = subject;
            }

        }

        /// <summary>
        /// Passes the property name and the full exception text to subscribers; with no subscriber
        /// the failure is dropped without a trace.
        /// </summary>
        protected void OnAccessProblemEvent(string memberName, string problem)
        {
            if (AccessProblemEvent != null)
            {
                this.AccessProblemEvent(this, new AccessProblemEventArgs(memberName, problem));
            }
        }

        #region IDisposable Member

        /// <summary>
        /// Explicit implementation, so it is reached only through an IDisposable reference. The
        /// loop calls Release until it reports zero, dropping every reference the runtime wrapper
        /// holds; the null check makes a second call do nothing.
        /// </summary>
        void IDisposable.Dispose()
        {
            while ((m_TobitMailItem != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(m_TobitMailItem) > 0)) { }; ;
            m_TobitMailItem = null;
        }

        #endregion

        #region IBaseItem Member

        public string Id
        {
            get { return m_TobitId; }
        }

        public string Subject
        {
            get { return this.m_Subject; }
        }



        public DvItemTypes ItemType
        {
            get { return this.m_ItemType; }
        }



        #endregion

        #region IMailItem Member

        public DvMessagePriority MessageOptionsPriority
        {
            // Always reports no priority; the COM item is never queried for it.
            get { return DvMessagePriority.dmpKeine; }
        }

        public bool Received
        {
            get
            {
                try
                {
                    return m_TobitMailItem.Received;
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    // UserBreakException is rethrown so a user's cancel ends the operation instead
                    // of being turned into a fallback value; every getter below repeats this
                    // pattern.
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("Received", ex.ToString());
                    // On failure the item is assumed received, and below assumed viewed, so
                    // unreadable flags default to true.
                    return true;
                }
            }

        }
        public bool Viewed
        {
            get
            {
                try
                {
                    return m_TobitMailItem.Viewed;
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("Viewed", ex.ToString());
                    return true;
                }
            }
        }

        /// <summary>
        /// Falls back to SendTime when the status time is missing or on or before 1970. Both are
        /// converted to UTC, and the min value is returned if both are missing.
        /// </summary>
        public DateTime StatusTime
        {
            get
            {
                // Stays at the min value if converting the status time throws, and in that case
                // the send time is never tried.
                DateTime retTime = Const.CalendarDateMinValue;
                try
                {
                    // catchExceptions is false so that conversion errors reach the handler below
                    // and raise AccessProblemEvent.
                    retTime = Helper.ConvertDateTime(m_TobitMailItem.StatusTime, true, false);
                    // Only an exact min value triggers the fallback; if converting SendTime then
                    // throws, retTime still holds the min value from the first conversion.
                    if (retTime == Const.CalendarDateMinValue)
                    {
                        retTime = Helper.ConvertDateTime(m_TobitMailItem.SendTime, true, false);
                    }
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("StatusTime", ex.ToString());
                }
                return retTime;
            }
        }
        /// <summary>
        /// Mirrors StatusTime with the order reversed: send time first, then status time.
        /// </summary>
        public DateTime SendTime
        {
            get
            {
                DateTime retTime = Const.CalendarDateMinValue;
                try
                {
                    // An exception here leaves retTime at the min value and skips the status time
                    // fallback, so one unreadable time can hide a readable one.
                    retTime = Helper.ConvertDateTime(m_TobitMailItem.SendTime, true, false);
                    if (retTime == Const.CalendarDateMinValue)
                    {
                        retTime = Helper.ConvertDateTime(m_TobitMailItem.StatusTime, true, false);
                    }
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("SendTime", ex.ToString());
                }
                return retTime;
            }
        }


        public Pelranix.Components.Tobit.Item.IAddress From
        {
            get
            {
                try
                {
                    // A new Address wrapper is built from the COM sender on every call.
                    return new Address(m_TobitMailItem.From);
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("From", ex.ToString());
                    // A placeholder sender is returned so callers never get a null address.
                    return new Pelranix.Components.Tobit.Item.SimpleAddress("unkown@t2ex.local", "unknown");
                }
            }
        }

        public Pelranix.Components.Tobit.Item.IAddresses Bcc
        {
            get
            {
                try
                {
                    // Bcc, Cc and ReplyTo share one shape: a failure yields an empty
                    // SimpleAddresses rather than null.
                    return new Addresses(m_TobitMailItem.BCC);
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("Bcc", ex.ToString());
                    return new Pelranix.Components.Tobit.Item.SimpleAddresses();
                }
            }
        }

        public Pelranix.Components.Tobit.Item.IAddresses Cc
        {
            get
            {
                try
                {
                    return new Addresses(m_TobitMailItem.CC);
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("Cc", ex.ToString());
                    return new Pelranix.Components.Tobit.Item.SimpleAddresses();
                }
            }
        }

        /// <summary>
        /// Recipients come first; if they are empty or unreadable, the Destination string is parsed
        /// instead. Never returns null.
        /// </summary>
        public Pelranix.Components.Tobit.Item.IAddresses To
        {
            get
            {
                Pelranix.Components.Tobit.Item.IAddresses dest = null;
                try
                {
                    // A failure here is reported and leaves dest null, so the Destination fallback
                    // below still runs.
                    dest = new Addresses(m_TobitMailItem.Recipients);
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("To.1", ex.ToString());
                }
                try
                {
                    // Destination is read only when Recipients gave nothing: a recipient
                    // collection with Count 0 and a non-empty Destination string is replaced by
                    // addresses built from that string, while an empty Destination keeps the empty
                    // collection.
                    if ((dest == null || dest.Count == 0) && !string.IsNullOrEmpty(m_TobitMailItem.Destination))
                    {
                        dest = new Addresses(m_TobitMailItem.Destination);
                    }
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("To.2", ex.ToString());
                }
                // Null here means Recipients failed and the Destination stage produced nothing,
                // either because Destination was empty or because it failed too.
                if (dest == null)
                {
                    dest = new Pelranix.Components.Tobit.Item.SimpleAddresses();
                }
                return dest;
            }
        }

        public Pelranix.Components.Tobit.Item.IAddresses ReplyTo
        {
            get
            {
                try
                {
                    return new Addresses(m_TobitMailItem.ReplyTo);
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("ReplyTo", ex.ToString());
                    return new Pelranix.Components.Tobit.Item.SimpleAddresses();
                }
            }
        }

        public Pelranix.Components.Tobit.Item.IAttachments Attachments
        {
            get
            {
                try
                {
                    // The COM attachment collection goes straight into a new Attachments wrapper
                    // on each call.
                    return new Attachments(m_TobitMailItem.Attachments);
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("Attachments", ex.ToString());
                    // An empty collection is built from null, so callers always get a usable
                    // object.
                    return new Attachments(null);
                }
            }
        }

        public Pelranix.Components.Tobit.Item.IFormattedText BodyText
        {
            get
            {
                try
                {
                    // FormattedText copies the HTML and plain text, then fully releases the COM
                    // text object in its constructor; its type is Html when HTML text is present,
                    // otherwise Plain.
                    return new Tobit8.Item.FormattedText(m_TobitMailItem.BodyText);
                }
                catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
                {
                    throw exb;
                }
                catch (System.Exception ex)
                {
                    OnAccessProblemEvent("BodyText", ex.ToString());
                    // On failure the body is empty ASCII text rather than null.
                    return new Pelranix.Components.Tobit.Item.SimpleFormattedText(DvTextTypes.dttASCII, string.Empty, string.Empty);
                }

            }
        }
        #endregion
    }
}
