/*
 * Read-only view of a contact record: name parts, company, title, web site, postal address, phone,
 * fax, SMS, voice box and e-mail fields, plus birthday, notes, category, photo and a preferred
 * message type. It extends IBaseItem, so an address item also carries the shared Id, Subject, item
 * type, priority and access-problem event. Every member is a getter, so the interface offers no
 * way to change the record. Listing IDisposable again beside IBaseItem, which already inherits it,
 * adds no member.
 */
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface IAddressItem : IBaseItem, System.IDisposable
    {
        #region properties

        string FirstName
        {
            get;
        }

        string LastName
        {
            get;
        }

        string Company
        {
            get;
        }

        string MiddleInitial
        {
            get;
        }

        string Salutation
        {
            get;
        }

        string Title
        {
            get;
        }

        string WebSite
        {
            get;
        }

        string Street
        {
            get;
        }

        string City
        {
            get;
        }

        string Country
        {
            get;
        }

        string ZipCode
        {
            get;
        }

        string State
        {
            get;
        }

        string FaxNumber
        {
            get;
        }

        string PhoneMobile
        {
            get;
        }

        string PhoneOffice
        {
            get;
        }

        string PhonePrivate
        {
            get;
        }

        string SmsNumber
        {
            get;
        }

        string VoiceBox
        {
            get;
        }

        string AltEmail
        {
            get;
        }

        string Email
        {
            get;
        }

        string DisplayName
        {
            get;
        }

        /// <summary>
        /// DateTime is a value type, so this getter cannot return null; how a record without a
        /// birthday is reported depends on the implementation.
        /// </summary>
        System.DateTime Birthday
        {
            get;
        }

        string Notes
        {
            get;
        }

        string PdaCategory
        {
            get;
        }

        string Photo
        {
            get;
        }

        /// <summary>
        /// Unlike the other contact fields, which are strings, this is given as a
        /// DvPreferredMessageTypes enum value.
        /// </summary>
        DvPreferredMessageTypes PreferredType
        {
            get;
        }

        #endregion
    }
}
