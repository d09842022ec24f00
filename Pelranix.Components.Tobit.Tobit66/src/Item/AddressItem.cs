/*
 * Wraps one COM address entry behind IAddressItem. Id, Subject, ItemType and the fixed priority
 * come from constructor arguments or constants and never touch COM. Every other field getter goes
 * through Read, which turns any failure except a user break into an AccessProblemEvent plus a
 * fallback value. Dispose releases the COM object, and after that each getter's read fails inside
 * Read and returns its fallback.
 */
using System;
using Pelranix.Components.Tobit.Item;

namespace Pelranix.Components.Tobit.Tobit66.Item
{
    /// <summary>
    /// An address book entry, read through the COM API. Failures are reported through
    /// AccessProblemEvent and give empty values.
    /// </summary>
    public class AddressItem : IAddressItem
    {
        /// <summary>
        /// This field is not readonly because Dispose sets it to null once the COM object is
        /// released.
        /// </summary>
        private DvApi32.AddressItem m_TobitAddressItem;
        private readonly DvItemTypes m_ItemType;
        private readonly int m_Index;
        private readonly string m_TobitId;
        private readonly string m_Subject;

        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;

        internal AddressItem(DvApi32.AddressItem tobitAddressItem, DvItemTypes itemType, int index, string tobitId, string subject)
        {
            // A null entry is rejected here, so until Dispose every Read call starts from a live
            // COM object.
            if (tobitAddressItem == null) throw new ArgumentNullException("tobitAddressItem", "darf nicht null sein");
            m_TobitAddressItem = tobitAddressItem; m_ItemType = itemType; m_Index = index; m_TobitId = tobitId; m_Subject = subject;
        }

        /// <summary>
        /// Every field getter uses this. The delegate runs inside the try, so a COM error and a
        /// conversion error are handled alike. A user break is rethrown so a cancel stops the run.
        /// Any other exception raises AccessProblemEvent with memberName and the exception text,
        /// then returns fallback. Without subscribers, the fallback is the only sign of the
        /// failure.
        /// </summary>
        private T Read<T>(string memberName, Func<DvApi32.AddressItem, T> read, T fallback)
        {
            try { return read(m_TobitAddressItem); }
            catch (Tools.UserBreak.UserBreakException) { throw; }
            catch (Exception ex)
            {
                if (AccessProblemEvent != null) AccessProblemEvent(this, new AccessProblemEventArgs(memberName, ex.ToString()));
                return fallback;
            }
        }

        public string Id { get { return m_TobitId; } }
        public string Subject { get { return m_Subject; } }
        public DvItemTypes ItemType { get { return m_ItemType; } }
        /// <summary>
        /// The priority is always tmNone and is not read from COM.
        /// </summary>
        public DvMessagePriority MessageOptionsPriority { get { return DvMessagePriority.tmNone; } }
        public string FirstName { get { return Read("FirstName", a => a.FirstName, string.Empty); } }
        public string LastName { get { return Read("LastName", a => a.LastName, string.Empty); } }
        public string Company { get { return Read("Company", a => a.Company, string.Empty); } }
        public string MiddleInitial { get { return Read("MiddleInitial", a => a.MiddleInitial, string.Empty); } }
        public string Salutation { get { return Read("Salutation", a => a.Salutation, string.Empty); } }
        public string Title { get { return Read("Title", a => a.Title, string.Empty); } }
        public string WebSite { get { return Read("WebSite", a => a.WebSite, string.Empty); } }
        public string Street { get { return Read("Street", a => a.Street, string.Empty); } }
        public string City { get { return Read("City", a => a.City, string.Empty); } }
        public string Country { get { return Read("Country", a => a.Country, string.Empty); } }
        public string ZipCode { get { return Read("ZipCode", a => a.ZipCode, string.Empty); } }
        public string State { get { return Read("State", a => a.State, string.Empty); } }
        public string FaxNumber { get { return Read("FaxNumber", a => a.FaxNumber, string.Empty); } }
        public string PhoneMobile { get { return Read("PhoneMobile", a => a.PhoneMobile, string.Empty); } }
        public string PhoneOffice { get { return Read("PhoneOffice", a => a.PhoneOffice, string.Empty); } }
        public string PhonePrivate { get { return Read("PhonePrivate", a => a.PhonePrivate, string.Empty); } }
        /// <summary>
        /// The event reports the property name given here, "SmsNumber", not the COM member name
        /// SMSNumber.
        /// </summary>
        public string SmsNumber { get { return Read("SmsNumber", a => a.SMSNumber, string.Empty); } }
        public string VoiceBox { get { return Read("VoiceBox", a => a.VoiceBox, string.Empty); } }
        public string AltEmail { get { return Read("AltEmail", a => a.AltEMail, string.Empty); } }
        public string Email { get { return Read("Email", a => a.EMail, string.Empty); } }
        public string DisplayName { get { return Read("DisplayName", a => a.DisplayName, string.Empty); } }
        /// <summary>
        /// The date conversion runs inside the delegate, so a conversion failure is reported too
        /// and gives Const.CalendarDateMinValue.
        /// </summary>
        public DateTime Birthday { get { return Read("Birthday", a => Helper.ConvertDateTime(a.Birthday), Const.CalendarDateMinValue); } }
        public string Notes { get { return Read("Notes", a => a.Notes, string.Empty); } }
        public string PdaCategory { get { return Read("PdaCategory", a => a.PDACategory, string.Empty); } }
        /// <summary>
        /// Convert.ToString turns a null picture into an empty string.
        /// </summary>
        public string Photo { get { return Read("Photo", a => Convert.ToString(a.Picture), string.Empty); } }
        /// <summary>
        /// When reading fails, the preferred type falls back to Email.
        /// </summary>
        public DvPreferredMessageTypes PreferredType { get { return Read("PreferredType", a => a.PreferredType, DvPreferredMessageTypes.Email); } }

        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through
        /// IDisposable. Release is repeated until the count reaches 0. A second call does nothing
        /// because the field is then null.
        /// </summary>
        void IDisposable.Dispose()
        {
            while (m_TobitAddressItem != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_TobitAddressItem) > 0) { }
            m_TobitAddressItem = null;
        }
    }
}
