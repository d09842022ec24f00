/*
 * Wraps a Redemption contact item behind a MapiContact that extends the MapiMail wrapper. The
 * constructor hands the same COM object to the base class and keeps a second, contact-typed
 * reference. Every property here forwards to that reference. Each setter first reads the current
 * value and writes only when it differs. Enum-valued properties are converted to and from the
 * Redemption enums by plain numeric casts. The picture and vCard methods call straight through to
 * COM, and Dispose releases the contact reference before handing over to the base class's Dispose.
 */
using System;

namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>
    /// MapiContact derives from MapiMail, so any code that takes a MapiMail also accepts a contact.
    /// Dispose is a true override, so disposing through a MapiMail variable still runs the
    /// contact-specific release below.
    /// </summary>
    public class MapiContact : MapiMail
    {

        #region Member

        /// <summary>
        /// Holds the same COM object that was passed to the base constructor, reached through the
        /// contact interface by the as cast in the constructor. It is assigned once there and
        /// cleared only in Dispose. After that, every property and method in this class that
        /// touches it throws NullReferenceException.
        /// </summary>
        private Redemption.RDOContactItem m_RDOContact;

        #endregion

        #region Properties

        /// <value>
        /// Module m_RDOContact.AssistantName.Value
        /// Retourniere String
        /// Module m_RDOContact.AssistantName.Set(value)
        /// </value>
        public string AssistantName
        {
            // The wrapper caches nothing. Each get is a fresh COM call that returns whatever the
            // item holds at that moment, so reading one property twice costs two calls and can
            // return different strings if the item is changed through another reference.
            get { return m_RDOContact.AssistantName; }
            set
            {
                // This is the compare-then-write pattern every setter in this class follows. The
                // current value is read from COM and compared with the string != operator, which
                // is ordinal and case sensitive. Assigning "anna" over "Anna" therefore still
                // writes, while assigning an identical string causes no write at all.
                if (value != m_RDOContact.AssistantName)
                {
                    // This line is reached only when the values differ, and null is let through.
                    // Assigning null over a non-null value passes null to the COM property, and
                    // what the item then stores is left to Redemption. If the current value is
                    // already null, assigning null writes nothing.
                    m_RDOContact.AssistantName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.AssistantTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.AssistantTelephoneNumber.Set(value)
        /// </value>
        public string AssistantTelephoneNumber
        {
            // Like every getter here, this returns the COM string unchanged. No trimming,
            // formatting or number validation happens in the wrapper.
            get { return m_RDOContact.AssistantTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.AssistantTelephoneNumber)
                {
                    m_RDOContact.AssistantTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Birthday.Value
        /// Retourniere Date
        /// Module m_RDOContact.Birthday.Set(value)
        /// </value>
        public DateTime Birthday
        {
            // DateTime values come straight from the COM property. The wrapper does not convert
            // them between local time and UTC.
            get { return m_RDOContact.Birthday; }
            set
            {
                // DateTime != compares only Ticks and ignores Kind. A Utc value and a Local value
                // with the same ticks count as equal, so nothing is written, and a change of Kind
                // alone never reaches the item.
                if (value != m_RDOContact.Birthday)
                {
                    m_RDOContact.Birthday = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Anniversary.Value
        /// Retourniere Date
        /// Module m_RDOContact.Anniversary.Set(value)
        /// </value>
        public DateTime Anniversary
        {
            // Anniversary is handled exactly like Birthday: a live COM read and no conversion of
            // time zone or Kind.
            get { return m_RDOContact.Anniversary; }
            set
            {
                // The same ticks-only comparison as Birthday applies. For example, assigning a
                // value one tick later than the stored one counts as a change and is written,
                // while assigning the same instant with a different Kind is skipped.
                if (value != m_RDOContact.Anniversary)
                {
                    m_RDOContact.Anniversary = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Business2TelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.Business2TelephoneNumber.Set(value)
        /// </value>
        public string Business2TelephoneNumber
        {
            // The numbered telephone properties (Business2, Home2) stand beside their unnumbered
            // partners as separate COM properties. Setting one never changes the other through
            // this wrapper.
            get { return m_RDOContact.Business2TelephoneNumber; }
            set
            {
                if (value != m_RDOContact.Business2TelephoneNumber)
                {
                    m_RDOContact.Business2TelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessAddress.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessAddress.Set(value)
        /// </value>
        public string BusinessAddress
        {
            // The whole BusinessAddress and its parts (city, country, postal code, post office
            // box, state, street) are separate pass-throughs. The wrapper does nothing to keep
            // them in step, so any link between the full address and its parts is entirely up to
            // the COM object.
            get { return m_RDOContact.BusinessAddress; }
            set
            {
                // The comparison is against the full stored address string. Because it is ordinal,
                // a value that differs only in line breaks or spacing still counts as a change and
                // is written.
                if (value != m_RDOContact.BusinessAddress)
                {
                    m_RDOContact.BusinessAddress = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessAddressCity.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessAddressCity.Set(value)
        /// </value>
        public string BusinessAddressCity
        {
            get { return m_RDOContact.BusinessAddressCity; }
            set
            {
                if (value != m_RDOContact.BusinessAddressCity)
                {
                    m_RDOContact.BusinessAddressCity = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessAddressCountry.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessAddressCountry.Set(value)
        /// </value>
        public string BusinessAddressCountry
        {
            get { return m_RDOContact.BusinessAddressCountry; }
            set
            {
                if (value != m_RDOContact.BusinessAddressCountry)
                {
                    m_RDOContact.BusinessAddressCountry = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessAddressPostalCode.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessAddressPostalCode.Set(value)
        /// </value>
        public string BusinessAddressPostalCode
        {
            get { return m_RDOContact.BusinessAddressPostalCode; }
            set
            {
                if (value != m_RDOContact.BusinessAddressPostalCode)
                {
                    m_RDOContact.BusinessAddressPostalCode = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessAddressPostOfficeBox.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessAddressPostOfficeBox.Set(value)
        /// </value>
        public string BusinessAddressPostOfficeBox
        {
            get { return m_RDOContact.BusinessAddressPostOfficeBox; }
            set
            {
                if (value != m_RDOContact.BusinessAddressPostOfficeBox)
                {
                    m_RDOContact.BusinessAddressPostOfficeBox = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessAddressState.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessAddressState.Set(value)
        /// </value>
        public string BusinessAddressState
        {
            get { return m_RDOContact.BusinessAddressState; }
            set
            {
                if (value != m_RDOContact.BusinessAddressState)
                {
                    m_RDOContact.BusinessAddressState = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessAddressStreet.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessAddressStreet.Set(value)
        /// </value>
        public string BusinessAddressStreet
        {
            get { return m_RDOContact.BusinessAddressStreet; }
            set
            {
                if (value != m_RDOContact.BusinessAddressStreet)
                {
                    m_RDOContact.BusinessAddressStreet = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessFaxNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessFaxNumber.Set(value)
        /// </value>
        public string BusinessFaxNumber
        {
            get { return m_RDOContact.BusinessFaxNumber; }
            set
            {
                if (value != m_RDOContact.BusinessFaxNumber)
                {
                    m_RDOContact.BusinessFaxNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessHomePage.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessHomePage.Set(value)
        /// </value>
        public string BusinessHomePage
        {
            get { return m_RDOContact.BusinessHomePage; }
            set
            {
                if (value != m_RDOContact.BusinessHomePage)
                {
                    m_RDOContact.BusinessHomePage = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.BusinessTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.BusinessTelephoneNumber.Set(value)
        /// </value>
        public string BusinessTelephoneNumber
        {
            // The business, callback, car, company main, home, mobile, other, pager, primary,
            // radio, telex and TTY/TDD numbers are independent strings here. None of them is
            // derived from another in this class.
            get { return m_RDOContact.BusinessTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.BusinessTelephoneNumber)
                {
                    m_RDOContact.BusinessTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.CallbackTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.CallbackTelephoneNumber.Set(value)
        /// </value>
        public string CallbackTelephoneNumber
        {
            get { return m_RDOContact.CallbackTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.CallbackTelephoneNumber)
                {
                    m_RDOContact.CallbackTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.CarTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.CarTelephoneNumber.Set(value)
        /// </value>
        public string CarTelephoneNumber
        {
            get { return m_RDOContact.CarTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.CarTelephoneNumber)
                {
                    m_RDOContact.CarTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Children.Value
        /// Retourniere String
        /// Module m_RDOContact.Children.Set(value)
        /// </value>
        public string Children
        {
            // Children is a single string in this wrapper. Any list of several names has to be
            // packed into and unpacked from that one value by the caller.
            get { return m_RDOContact.Children; }
            set
            {
                if (value != m_RDOContact.Children)
                {
                    m_RDOContact.Children = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.CompanyAndFullName.Value
        /// Retourniere String
        /// </value>
        public string CompanyAndFullName
        {
            // Read-only here. MapiContact exposes no setter, so this value cannot be assigned
            // through the wrapper; it changes only as the COM object reports it.
            get { return m_RDOContact.CompanyAndFullName; }
        }

        /// <value>
        /// Module m_RDOContact.CompanyLastFirstNoSpace.Value
        /// Retourniere String
        /// </value>
        public string CompanyLastFirstNoSpace
        {
            // Read-only, like CompanyAndFullName. It is read from COM on every access and not
            // built from CompanyName, FirstName or LastName inside this class.
            get { return m_RDOContact.CompanyLastFirstNoSpace; }
        }

        /// <value>
        /// Module m_RDOContact.CompanyLastFirstSpaceOnly.Value
        /// Retourniere String
        /// </value>
        public string CompanyLastFirstSpaceOnly
        {
            // Read-only and read live from COM. After setting CompanyName through this wrapper,
            // the next read of this property is again a fresh COM call, so it reflects whatever
            // the item reports by then.
            get { return m_RDOContact.CompanyLastFirstSpaceOnly; }
        }

        /// <value>
        /// Module m_RDOContact.CompanyMainTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.CompanyMainTelephoneNumber.Set(value)
        /// </value>
        public string CompanyMainTelephoneNumber
        {
            get { return m_RDOContact.CompanyMainTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.CompanyMainTelephoneNumber)
                {
                    m_RDOContact.CompanyMainTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.CompanyName.Value
        /// Retourniere String
        /// Module m_RDOContact.CompanyName.Set(value)
        /// </value>
        public string CompanyName
        {
            // CompanyName is writable and separate from the read-only company-and-name formats
            // above. Those are not recomputed here when this setter runs.
            get { return m_RDOContact.CompanyName; }
            set
            {
                if (value != m_RDOContact.CompanyName)
                {
                    m_RDOContact.CompanyName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.ComputerNetworkName.Value
        /// Retourniere String
        /// Module m_RDOContact.ComputerNetworkName.Set(value)
        /// </value>
        public string ComputerNetworkName
        {
            get { return m_RDOContact.ComputerNetworkName; }
            set
            {
                if (value != m_RDOContact.ComputerNetworkName)
                {
                    m_RDOContact.ComputerNetworkName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.ContactAccount.Value
        /// Retourniere String
        /// Module m_RDOContact.ContactAccount.Set(value)
        /// </value>
        public string ContactAccount
        {
            // ContactAccount, CustomerID and the ID-number properties below are stored and
            // compared as plain strings. No format or uniqueness check is made in the wrapper.
            get { return m_RDOContact.ContactAccount; }
            set
            {
                if (value != m_RDOContact.ContactAccount)
                {
                    m_RDOContact.ContactAccount = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.CustomerID.Value
        /// Retourniere String
        /// Module m_RDOContact.CustomerID.Set(value)
        /// </value>
        public string CustomerID
        {
            get { return m_RDOContact.CustomerID; }
            set
            {
                if (value != m_RDOContact.CustomerID)
                {
                    m_RDOContact.CustomerID = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Department.Value
        /// Retourniere String
        /// Module m_RDOContact.Department.Set(value)
        /// </value>
        public string Department
        {
            get { return m_RDOContact.Department; }
            set
            {
                if (value != m_RDOContact.Department)
                {
                    m_RDOContact.Department = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email1Address.Value
        /// Retourniere String
        /// Module m_RDOContact.Email1Address.Set(value)
        /// </value>
        public string Email1Address
        {
            // The three e-mail slots (Email1, Email2, Email3) each consist of four independent
            // properties: address, address type, display name and entry ID. Setting one does not
            // touch the other three in this wrapper.
            get { return m_RDOContact.Email1Address; }
            set
            {
                if (value != m_RDOContact.Email1Address)
                {
                    m_RDOContact.Email1Address = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email1AddressType.Value
        /// Retourniere String
        /// Module m_RDOContact.Email1AddressType.Set(value)
        /// </value>
        public string Email1AddressType
        {
            // The address type is a free string compared ordinally. Changing only its letter case
            // counts as a change and is written to COM.
            get { return m_RDOContact.Email1AddressType; }
            set
            {
                if (value != m_RDOContact.Email1AddressType)
                {
                    m_RDOContact.Email1AddressType = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email1DisplayName.Value
        /// Retourniere String
        /// Module m_RDOContact.Email1DisplayName.Set(value)
        /// </value>
        public string Email1DisplayName
        {
            // The display name is stored separately from Email1Address. Setting the address here
            // does not fill in or clear the display name.
            get { return m_RDOContact.Email1DisplayName; }
            set
            {
                if (value != m_RDOContact.Email1DisplayName)
                {
                    m_RDOContact.Email1DisplayName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email1EntryID.Value
        /// Retourniere String
        /// Module m_RDOContact.Email1EntryID.Set(value)
        /// </value>
        public string Email1EntryID
        {
            // The entry ID is handled as an opaque string. It is compared and passed on as given,
            // without any parsing or validation.
            get { return m_RDOContact.Email1EntryID; }
            set
            {
                if (value != m_RDOContact.Email1EntryID)
                {
                    m_RDOContact.Email1EntryID = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email2Address.Value
        /// Retourniere String
        /// Module m_RDOContact.Email2Address.Set(value)
        /// </value>
        public string Email2Address
        {
            // Email2 mirrors Email1 exactly: same four properties, same compare-then-write
            // setters, and no link to the first slot.
            get { return m_RDOContact.Email2Address; }
            set
            {
                if (value != m_RDOContact.Email2Address)
                {
                    m_RDOContact.Email2Address = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email2AddressType.Value
        /// Retourniere String
        /// Module m_RDOContact.Email2AddressType.Set(value)
        /// </value>
        public string Email2AddressType
        {
            get { return m_RDOContact.Email2AddressType; }
            set
            {
                if (value != m_RDOContact.Email2AddressType)
                {
                    m_RDOContact.Email2AddressType = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email2DisplayName.Value
        /// Retourniere String
        /// Module m_RDOContact.Email2DisplayName.Set(value)
        /// </value>
        public string Email2DisplayName
        {
            get { return m_RDOContact.Email2DisplayName; }
            set
            {
                if (value != m_RDOContact.Email2DisplayName)
                {
                    m_RDOContact.Email2DisplayName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email2EntryID.Value
        /// Retourniere String
        /// Module m_RDOContact.Email2EntryID.Set(value)
        /// </value>
        public string Email2EntryID
        {
            get { return m_RDOContact.Email2EntryID; }
            set
            {
                if (value != m_RDOContact.Email2EntryID)
                {
                    m_RDOContact.Email2EntryID = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email3Address.Value
        /// Retourniere String
        /// Module m_RDOContact.Email3Address.Set(value)
        /// </value>
        public string Email3Address
        {
            // Email3 follows the same layout as Email1 and Email2. The wrapper offers no indexed
            // access, so code handling all three slots must name each property.
            get { return m_RDOContact.Email3Address; }
            set
            {
                if (value != m_RDOContact.Email3Address)
                {
                    m_RDOContact.Email3Address = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email3AddressType.Value
        /// Retourniere String
        /// Module m_RDOContact.Email3AddressType.Set(value)
        /// </value>
        public string Email3AddressType
        {
            get { return m_RDOContact.Email3AddressType; }
            set
            {
                if (value != m_RDOContact.Email3AddressType)
                {
                    m_RDOContact.Email3AddressType = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email3DisplayName.Value
        /// Retourniere String
        /// Module m_RDOContact.Email3DisplayName.Set(value)
        /// </value>
        public string Email3DisplayName
        {
            get { return m_RDOContact.Email3DisplayName; }
            set
            {
                if (value != m_RDOContact.Email3DisplayName)
                {
                    m_RDOContact.Email3DisplayName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Email3EntryID.Value
        /// Retourniere String
        /// Module m_RDOContact.Email3EntryID.Set(value)
        /// </value>
        public string Email3EntryID
        {
            get { return m_RDOContact.Email3EntryID; }
            set
            {
                if (value != m_RDOContact.Email3EntryID)
                {
                    m_RDOContact.Email3EntryID = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.FileAs.Value
        /// Retourniere String
        /// Module m_RDOContact.FileAs.Set(value)
        /// </value>
        public string FileAs
        {
            // FileAs is an ordinary writable string here. Nothing in this class recomputes it when
            // FileUnderId or the name properties change.
            get { return m_RDOContact.FileAs; }
            set
            {
                if (value != m_RDOContact.FileAs)
                {
                    m_RDOContact.FileAs = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.FileUnderId.Value
        /// Retourniere RdoFileUnderId
        /// Module m_RDOContact.FileUnderId.Set(value)
        /// </value>
        public RdoFileUnderId FileUnderId
        {
            // Converts with a plain numeric cast from the Redemption enum to the wrapper's
            // RdoFileUnderId. A COM value with no matching wrapper member comes back as that bare
            // number rather than causing an error.
            get { return (RdoFileUnderId)m_RDOContact.FileUnderId; }
            set
            {
                // This compares against the class's own FileUnderId getter, so the check is made
                // in wrapper enum terms. Each set costs one COM read for the comparison and at
                // most one COM write.
                if (value != FileUnderId)
                {
                    // The cast back keeps the underlying number. A wrapper member whose value is 3
                    // reaches COM as rdoFileUnderId value 3, so the two enums must keep matching
                    // numbers for each meaning. An undefined wrapper value is passed on unchecked.
                    m_RDOContact.FileUnderId = (Redemption.rdoFileUnderId)value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.FirstName.Value
        /// Retourniere String
        /// Module m_RDOContact.FirstName.Set(value)
        /// </value>
        public string FirstName
        {
            // FirstName, MiddleName, LastName and Suffix are separate writable strings. This
            // wrapper does not recombine them into FullName.
            get { return m_RDOContact.FirstName; }
            set
            {
                if (value != m_RDOContact.FirstName)
                {
                    m_RDOContact.FirstName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.FTPSite.Value
        /// Retourniere String
        /// Module m_RDOContact.FTPSite.Set(value)
        /// </value>
        public string FTPSite
        {
            get { return m_RDOContact.FTPSite; }
            set
            {
                if (value != m_RDOContact.FTPSite)
                {
                    m_RDOContact.FTPSite = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.FullName.Value
        /// Retourniere String
        /// Module m_RDOContact.FullName.Set(value)
        /// </value>
        public string FullName
        {
            get { return m_RDOContact.FullName; }
            set
            {
                // FullName is compared and written like any other string. Whether writing it
                // changes FirstName or LastName on the item is decided by the COM object; the
                // wrapper does not split it.
                if (value != m_RDOContact.FullName)
                {
                    m_RDOContact.FullName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.FullNameAndCompany.Value
        /// Retourniere String
        /// </value>
        public string FullNameAndCompany
        {
            // Read-only and read from COM on every access. It has no wrapper-side link to FullName
            // or CompanyName.
            get { return m_RDOContact.FullNameAndCompany; }
        }

        /// <value>
        /// Module m_RDOContact.Gender.Value
        /// Retourniere RdoGender
        /// Module m_RDOContact.Gender.Set(value)
        /// </value>
        public RdoGender Gender
        {
            // Uses the same numeric cast as FileUnderId, here from Redemption.rdoGender to
            // RdoGender. The number is kept even when no wrapper member matches it.
            get { return (RdoGender)m_RDOContact.Gender; }
            set
            {
                // The comparison goes through the Gender getter, so an unchanged value costs one
                // COM read and no write.
                if (value != Gender)
                {
                    // The cast to Redemption.rdoGender keeps the numeric value. Both enums must
                    // therefore agree member by member on their underlying numbers.
                    m_RDOContact.Gender = (Redemption.rdoGender)value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.GovernmentIDNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.GovernmentIDNumber.Set(value)
        /// </value>
        public string GovernmentIDNumber
        {
            get { return m_RDOContact.GovernmentIDNumber; }
            set
            {
                if (value != m_RDOContact.GovernmentIDNumber)
                {
                    m_RDOContact.GovernmentIDNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HasPicture.Value
        /// Retourniere Boolean
        /// </value>
        public bool HasPicture
        {
            // A read-only flag with no wrapper-side state. After AddPicture or RemovePicture, the
            // next read asks COM again rather than returning anything remembered here.
            get { return m_RDOContact.HasPicture; }
        }

        /// <value>
        /// Module m_RDOContact.Hobby.Value
        /// Retourniere String
        /// Module m_RDOContact.Hobby.Set(value)
        /// </value>
        public string Hobby
        {
            // Hobby, like the other personal free-text properties in this class, is passed through
            // unchanged apart from the compare-before-write check.
            get { return m_RDOContact.Hobby; }
            set
            {
                if (value != m_RDOContact.Hobby)
                {
                    m_RDOContact.Hobby = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Home2TelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.Home2TelephoneNumber.Set(value)
        /// </value>
        public string Home2TelephoneNumber
        {
            get { return m_RDOContact.Home2TelephoneNumber; }
            set
            {
                if (value != m_RDOContact.Home2TelephoneNumber)
                {
                    m_RDOContact.Home2TelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HomeAddress.Value
        /// Retourniere String
        /// Module m_RDOContact.HomeAddress.Set(value)
        /// </value>
        public string HomeAddress
        {
            // The home address follows the same split as the business address: the whole address
            // and each part are independent pass-throughs with no syncing in this class.
            get { return m_RDOContact.HomeAddress; }
            set
            {
                if (value != m_RDOContact.HomeAddress)
                {
                    m_RDOContact.HomeAddress = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HomeAddressCity.Value
        /// Retourniere String
        /// Module m_RDOContact.HomeAddressCity.Set(value)
        /// </value>
        public string HomeAddressCity
        {
            get { return m_RDOContact.HomeAddressCity; }
            set
            {
                if (value != m_RDOContact.HomeAddressCity)
                {
                    m_RDOContact.HomeAddressCity = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HomeAddressCountry.Value
        /// Retourniere String
        /// Module m_RDOContact.HomeAddressCountry.Set(value)
        /// </value>
        public string HomeAddressCountry
        {
            get { return m_RDOContact.HomeAddressCountry; }
            set
            {
                if (value != m_RDOContact.HomeAddressCountry)
                {
                    m_RDOContact.HomeAddressCountry = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HomeAddressPostalCode.Value
        /// Retourniere String
        /// Module m_RDOContact.HomeAddressPostalCode.Set(value)
        /// </value>
        public string HomeAddressPostalCode
        {
            get { return m_RDOContact.HomeAddressPostalCode; }
            set
            {
                if (value != m_RDOContact.HomeAddressPostalCode)
                {
                    m_RDOContact.HomeAddressPostalCode = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HomeAddressPostOfficeBox.Value
        /// Retourniere String
        /// Module m_RDOContact.HomeAddressPostOfficeBox.Set(value)
        /// </value>
        public string HomeAddressPostOfficeBox
        {
            get { return m_RDOContact.HomeAddressPostOfficeBox; }
            set
            {
                if (value != m_RDOContact.HomeAddressPostOfficeBox)
                {
                    m_RDOContact.HomeAddressPostOfficeBox = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HomeAddressState.Value
        /// Retourniere String
        /// Module m_RDOContact.HomeAddressState.Set(value)
        /// </value>
        public string HomeAddressState
        {
            get { return m_RDOContact.HomeAddressState; }
            set
            {
                if (value != m_RDOContact.HomeAddressState)
                {
                    m_RDOContact.HomeAddressState = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HomeAddressStreet.Value
        /// Retourniere String
        /// Module m_RDOContact.HomeAddressStreet.Set(value)
        /// </value>
        public string HomeAddressStreet
        {
            get { return m_RDOContact.HomeAddressStreet; }
            set
            {
                if (value != m_RDOContact.HomeAddressStreet)
                {
                    m_RDOContact.HomeAddressStreet = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HomeFaxNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.HomeFaxNumber.Set(value)
        /// </value>
        public string HomeFaxNumber
        {
            get { return m_RDOContact.HomeFaxNumber; }
            set
            {
                if (value != m_RDOContact.HomeFaxNumber)
                {
                    m_RDOContact.HomeFaxNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.HomeTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.HomeTelephoneNumber.Set(value)
        /// </value>
        public string HomeTelephoneNumber
        {
            get { return m_RDOContact.HomeTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.HomeTelephoneNumber)
                {
                    m_RDOContact.HomeTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.IMAddress.Value
        /// Retourniere String
        /// Module m_RDOContact.IMAddress.Set(value)
        /// </value>
        public string IMAddress
        {
            // The IM and free/busy addresses are plain strings. No address syntax is checked
            // before the value is written.
            get { return m_RDOContact.IMAddress; }
            set
            {
                if (value != m_RDOContact.IMAddress)
                {
                    m_RDOContact.IMAddress = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Initials.Value
        /// Retourniere String
        /// Module m_RDOContact.Initials.Set(value)
        /// </value>
        public string Initials
        {
            get { return m_RDOContact.Initials; }
            set
            {
                if (value != m_RDOContact.Initials)
                {
                    m_RDOContact.Initials = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.InternetFreeBusyAddress.Value
        /// Retourniere String
        /// Module m_RDOContact.InternetFreeBusyAddress.Set(value)
        /// </value>
        public string InternetFreeBusyAddress
        {
            get { return m_RDOContact.InternetFreeBusyAddress; }
            set
            {
                if (value != m_RDOContact.InternetFreeBusyAddress)
                {
                    m_RDOContact.InternetFreeBusyAddress = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.ISDNNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.ISDNNumber.Set(value)
        /// </value>
        public string ISDNNumber
        {
            get { return m_RDOContact.ISDNNumber; }
            set
            {
                if (value != m_RDOContact.ISDNNumber)
                {
                    m_RDOContact.ISDNNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.JobTitle.Value
        /// Retourniere String
        /// Module m_RDOContact.JobTitle.Set(value)
        /// </value>
        public string JobTitle
        {
            get { return m_RDOContact.JobTitle; }
            set
            {
                if (value != m_RDOContact.JobTitle)
                {
                    m_RDOContact.JobTitle = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Journal.Value
        /// Retourniere Boolean
        /// Module m_RDOContact.Journal.Set(value)
        /// </value>
        public bool Journal
        {
            // For bool, != is a simple value test. Assigning true when the item already holds true
            // makes no COM write.
            get { return m_RDOContact.Journal; }
            set
            {
                if (value != m_RDOContact.Journal)
                {
                    m_RDOContact.Journal = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Language.Value
        /// Retourniere String
        /// Module m_RDOContact.Language.Set(value)
        /// </value>
        public string Language
        {
            // Language is an unvalidated string. Any value, including empty, is written when it
            // differs from the stored one.
            get { return m_RDOContact.Language; }
            set
            {
                if (value != m_RDOContact.Language)
                {
                    m_RDOContact.Language = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.LastFirstAndSuffix.Value
        /// Retourniere String
        /// </value>
        public string LastFirstAndSuffix
        {
            // This and the LastFirst... properties below are read-only name formats taken from COM
            // on each read. The wrapper neither builds them nor offers a way to assign them.
            get { return m_RDOContact.LastFirstAndSuffix; }
        }

        /// <value>
        /// Module m_RDOContact.LastFirstNoSpace.Value
        /// Retourniere String
        /// </value>
        public string LastFirstNoSpace
        {
            // Read-only. The only difference from LastFirstSpaceOnly lies in the COM property it
            // reads; the wrapper treats both the same way.
            get { return m_RDOContact.LastFirstNoSpace; }
        }

        /// <value>
        /// Module m_RDOContact.LastFirstNoSpaceAndSuffix.Value
        /// Retourniere String
        /// </value>
        public string LastFirstNoSpaceAndSuffix
        {
            get { return m_RDOContact.LastFirstNoSpaceAndSuffix; }
        }

        /// <value>
        /// Module m_RDOContact.LastFirstNoSpaceCompany.Value
        /// Retourniere String
        /// </value>
        public string LastFirstNoSpaceCompany
        {
            // Read-only, combining name and company on the COM side. Like the others, it is not
            // cached, so it reflects the item's current values at the moment of the call.
            get { return m_RDOContact.LastFirstNoSpaceCompany; }
        }

        /// <value>
        /// Module m_RDOContact.LastFirstSpaceOnly.Value
        /// Retourniere String
        /// </value>
        public string LastFirstSpaceOnly
        {
            get { return m_RDOContact.LastFirstSpaceOnly; }
        }

        /// <value>
        /// Module m_RDOContact.LastFirstSpaceOnlyCompany.Value
        /// Retourniere String
        /// </value>
        public string LastFirstSpaceOnlyCompany
        {
            get { return m_RDOContact.LastFirstSpaceOnlyCompany; }
        }

        /// <value>
        /// Module m_RDOContact.LastName.Value
        /// Retourniere String
        /// Module m_RDOContact.LastName.Set(value)
        /// </value>
        public string LastName
        {
            // LastName is writable, while the formatted last-first properties around it are
            // read-only views read from COM.
            get { return m_RDOContact.LastName; }
            set
            {
                if (value != m_RDOContact.LastName)
                {
                    m_RDOContact.LastName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.LastNameAndFirstName.Value
        /// Retourniere String
        /// </value>
        public string LastNameAndFirstName
        {
            // Read-only and read live. Setting LastName or FirstName just before may change what
            // this returns, depending on the COM object.
            get { return m_RDOContact.LastNameAndFirstName; }
        }

        /// <value>
        /// Module m_RDOContact.MailingAddress.Value
        /// Retourniere String
        /// Module m_RDOContact.MailingAddress.Set(value)
        /// </value>
        public string MailingAddress
        {
            // The mailing address has the same whole-plus-parts layout as the business and home
            // addresses. SelectedMailingAddress is a separate property, and this wrapper does not
            // tie the two together.
            get { return m_RDOContact.MailingAddress; }
            set
            {
                if (value != m_RDOContact.MailingAddress)
                {
                    m_RDOContact.MailingAddress = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.MailingAddressCity.Value
        /// Retourniere String
        /// Module m_RDOContact.MailingAddressCity.Set(value)
        /// </value>
        public string MailingAddressCity
        {
            get { return m_RDOContact.MailingAddressCity; }
            set
            {
                if (value != m_RDOContact.MailingAddressCity)
                {
                    m_RDOContact.MailingAddressCity = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.MailingAddressCountry.Value
        /// Retourniere String
        /// Module m_RDOContact.MailingAddressCountry.Set(value)
        /// </value>
        public string MailingAddressCountry
        {
            get { return m_RDOContact.MailingAddressCountry; }
            set
            {
                if (value != m_RDOContact.MailingAddressCountry)
                {
                    m_RDOContact.MailingAddressCountry = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.MailingAddressPostalCode.Value
        /// Retourniere String
        /// Module m_RDOContact.MailingAddressPostalCode.Set(value)
        /// </value>
        public string MailingAddressPostalCode
        {
            get { return m_RDOContact.MailingAddressPostalCode; }
            set
            {
                if (value != m_RDOContact.MailingAddressPostalCode)
                {
                    m_RDOContact.MailingAddressPostalCode = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.MailingAddressPostOfficeBox.Value
        /// Retourniere String
        /// Module m_RDOContact.MailingAddressPostOfficeBox.Set(value)
        /// </value>
        public string MailingAddressPostOfficeBox
        {
            get { return m_RDOContact.MailingAddressPostOfficeBox; }
            set
            {
                if (value != m_RDOContact.MailingAddressPostOfficeBox)
                {
                    m_RDOContact.MailingAddressPostOfficeBox = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.MailingAddressState.Value
        /// Retourniere String
        /// Module m_RDOContact.MailingAddressState.Set(value)
        /// </value>
        public string MailingAddressState
        {
            get { return m_RDOContact.MailingAddressState; }
            set
            {
                if (value != m_RDOContact.MailingAddressState)
                {
                    m_RDOContact.MailingAddressState = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.MailingAddressStreet.Value
        /// Retourniere String
        /// Module m_RDOContact.MailingAddressStreet.Set(value)
        /// </value>
        public string MailingAddressStreet
        {
            get { return m_RDOContact.MailingAddressStreet; }
            set
            {
                if (value != m_RDOContact.MailingAddressStreet)
                {
                    m_RDOContact.MailingAddressStreet = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.ManagerName.Value
        /// Retourniere String
        /// Module m_RDOContact.ManagerName.Set(value)
        /// </value>
        public string ManagerName
        {
            get { return m_RDOContact.ManagerName; }
            set
            {
                if (value != m_RDOContact.ManagerName)
                {
                    m_RDOContact.ManagerName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.MiddleName.Value
        /// Retourniere String
        /// Module m_RDOContact.MiddleName.Set(value)
        /// </value>
        public string MiddleName
        {
            // MiddleName is compared and written on its own. No other name property in this class
            // is touched when it changes.
            get { return m_RDOContact.MiddleName; }
            set
            {
                if (value != m_RDOContact.MiddleName)
                {
                    m_RDOContact.MiddleName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.MobileTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.MobileTelephoneNumber.Set(value)
        /// </value>
        public string MobileTelephoneNumber
        {
            get { return m_RDOContact.MobileTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.MobileTelephoneNumber)
                {
                    m_RDOContact.MobileTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.NetMeetingAlias.Value
        /// Retourniere String
        /// Module m_RDOContact.NetMeetingAlias.Set(value)
        /// </value>
        public string NetMeetingAlias
        {
            get { return m_RDOContact.NetMeetingAlias; }
            set
            {
                if (value != m_RDOContact.NetMeetingAlias)
                {
                    m_RDOContact.NetMeetingAlias = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.NetMeetingServer.Value
        /// Retourniere String
        /// Module m_RDOContact.NetMeetingServer.Set(value)
        /// </value>
        public string NetMeetingServer
        {
            get { return m_RDOContact.NetMeetingServer; }
            set
            {
                if (value != m_RDOContact.NetMeetingServer)
                {
                    m_RDOContact.NetMeetingServer = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.NickName.Value
        /// Retourniere String
        /// Module m_RDOContact.NickName.Set(value)
        /// </value>
        public string NickName
        {
            get { return m_RDOContact.NickName; }
            set
            {
                if (value != m_RDOContact.NickName)
                {
                    m_RDOContact.NickName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OfficeLocation.Value
        /// Retourniere String
        /// Module m_RDOContact.OfficeLocation.Set(value)
        /// </value>
        public string OfficeLocation
        {
            get { return m_RDOContact.OfficeLocation; }
            set
            {
                if (value != m_RDOContact.OfficeLocation)
                {
                    m_RDOContact.OfficeLocation = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OrganizationalIDNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.OrganizationalIDNumber.Set(value)
        /// </value>
        public string OrganizationalIDNumber
        {
            get { return m_RDOContact.OrganizationalIDNumber; }
            set
            {
                if (value != m_RDOContact.OrganizationalIDNumber)
                {
                    m_RDOContact.OrganizationalIDNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OtherAddress.Value
        /// Retourniere String
        /// Module m_RDOContact.OtherAddress.Set(value)
        /// </value>
        public string OtherAddress
        {
            // The "other" address follows the same whole-plus-parts layout as the business, home
            // and mailing addresses, each part a separate pass-through.
            get { return m_RDOContact.OtherAddress; }
            set
            {
                if (value != m_RDOContact.OtherAddress)
                {
                    m_RDOContact.OtherAddress = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OtherAddressCity.Value
        /// Retourniere String
        /// Module m_RDOContact.OtherAddressCity.Set(value)
        /// </value>
        public string OtherAddressCity
        {
            get { return m_RDOContact.OtherAddressCity; }
            set
            {
                if (value != m_RDOContact.OtherAddressCity)
                {
                    m_RDOContact.OtherAddressCity = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OtherAddressCountry.Value
        /// Retourniere String
        /// Module m_RDOContact.OtherAddressCountry.Set(value)
        /// </value>
        public string OtherAddressCountry
        {
            get { return m_RDOContact.OtherAddressCountry; }
            set
            {
                if (value != m_RDOContact.OtherAddressCountry)
                {
                    m_RDOContact.OtherAddressCountry = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OtherAddressPostalCode.Value
        /// Retourniere String
        /// Module m_RDOContact.OtherAddressPostalCode.Set(value)
        /// </value>
        public string OtherAddressPostalCode
        {
            get { return m_RDOContact.OtherAddressPostalCode; }
            set
            {
                if (value != m_RDOContact.OtherAddressPostalCode)
                {
                    m_RDOContact.OtherAddressPostalCode = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OtherAddressPostOfficeBox.Value
        /// Retourniere String
        /// Module m_RDOContact.OtherAddressPostOfficeBox.Set(value)
        /// </value>
        public string OtherAddressPostOfficeBox
        {
            get { return m_RDOContact.OtherAddressPostOfficeBox; }
            set
            {
                if (value != m_RDOContact.OtherAddressPostOfficeBox)
                {
                    m_RDOContact.OtherAddressPostOfficeBox = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OtherAddressState.Value
        /// Retourniere String
        /// Module m_RDOContact.OtherAddressState.Set(value)
        /// </value>
        public string OtherAddressState
        {
            get { return m_RDOContact.OtherAddressState; }
            set
            {
                if (value != m_RDOContact.OtherAddressState)
                {
                    m_RDOContact.OtherAddressState = value;
                }
            }
        }

        /// <summary>
        /// OtherAddressStreet behaves like the other OtherAddress parts: a live COM read, and a
        /// write only when the new string differs ordinally from the stored one.
        /// </summary>
        public string OtherAddressStreet
        {
            get { return m_RDOContact.OtherAddressStreet; }
            set
            {
                if (value != m_RDOContact.OtherAddressStreet)
                {
                    m_RDOContact.OtherAddressStreet = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OtherFaxNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.OtherFaxNumber.Set(value)
        /// </value>
        public string OtherFaxNumber
        {
            get { return m_RDOContact.OtherFaxNumber; }
            set
            {
                if (value != m_RDOContact.OtherFaxNumber)
                {
                    m_RDOContact.OtherFaxNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.OtherTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.OtherTelephoneNumber.Set(value)
        /// </value>
        public string OtherTelephoneNumber
        {
            get { return m_RDOContact.OtherTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.OtherTelephoneNumber)
                {
                    m_RDOContact.OtherTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.PagerNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.PagerNumber.Set(value)
        /// </value>
        public string PagerNumber
        {
            get { return m_RDOContact.PagerNumber; }
            set
            {
                if (value != m_RDOContact.PagerNumber)
                {
                    m_RDOContact.PagerNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.PersonalHomePage.Value
        /// Retourniere String
        /// Module m_RDOContact.PersonalHomePage.Set(value)
        /// </value>
        public string PersonalHomePage
        {
            get { return m_RDOContact.PersonalHomePage; }
            set
            {
                if (value != m_RDOContact.PersonalHomePage)
                {
                    m_RDOContact.PersonalHomePage = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.PrimaryTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.PrimaryTelephoneNumber.Set(value)
        /// </value>
        public string PrimaryTelephoneNumber
        {
            get { return m_RDOContact.PrimaryTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.PrimaryTelephoneNumber)
                {
                    m_RDOContact.PrimaryTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Profession.Value
        /// Retourniere String
        /// Module m_RDOContact.Profession.Set(value)
        /// </value>
        public string Profession
        {
            get { return m_RDOContact.Profession; }
            set
            {
                if (value != m_RDOContact.Profession)
                {
                    m_RDOContact.Profession = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.RadioTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.RadioTelephoneNumber.Set(value)
        /// </value>
        public string RadioTelephoneNumber
        {
            get { return m_RDOContact.RadioTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.RadioTelephoneNumber)
                {
                    m_RDOContact.RadioTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.SelectedMailingAddress.Value
        /// Retourniere RdoMailingAddress
        /// Module m_RDOContact.SelectedMailingAddress.Set(value)
        /// </value>
        public RdoMailingAddress SelectedMailingAddress
        {
            // Converts by numeric cast from Redemption.rdoMailingAddress to RdoMailingAddress, in
            // the same way as FileUnderId and Gender.
            get { return (RdoMailingAddress)m_RDOContact.SelectedMailingAddress; }
            set
            {
                // The comparison uses this class's own getter, so an unchanged selection costs one
                // COM read and no write.
                if (value != SelectedMailingAddress)
                {
                    // The cast back keeps the number. It relies on RdoMailingAddress and
                    // rdoMailingAddress having the same underlying value for each member, and
                    // passes undefined values on unchecked.
                    m_RDOContact.SelectedMailingAddress = (Redemption.rdoMailingAddress)value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Spouse.Value
        /// Retourniere String
        /// Module m_RDOContact.Spouse.Set(value)
        /// </value>
        public string Spouse
        {
            get { return m_RDOContact.Spouse; }
            set
            {
                if (value != m_RDOContact.Spouse)
                {
                    m_RDOContact.Spouse = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Suffix.Value
        /// Retourniere String
        /// Module m_RDOContact.Suffix.Set(value)
        /// </value>
        public string Suffix
        {
            get { return m_RDOContact.Suffix; }
            set
            {
                if (value != m_RDOContact.Suffix)
                {
                    m_RDOContact.Suffix = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.TelexNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.TelexNumber.Set(value)
        /// </value>
        public string TelexNumber
        {
            get { return m_RDOContact.TelexNumber; }
            set
            {
                if (value != m_RDOContact.TelexNumber)
                {
                    m_RDOContact.TelexNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.Title.Value
        /// Retourniere String
        /// Module m_RDOContact.Title.Set(value)
        /// </value>
        public string Title
        {
            get { return m_RDOContact.Title; }
            set
            {
                if (value != m_RDOContact.Title)
                {
                    m_RDOContact.Title = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.TTYTDDTelephoneNumber.Value
        /// Retourniere String
        /// Module m_RDOContact.TTYTDDTelephoneNumber.Set(value)
        /// </value>
        public string TTYTDDTelephoneNumber
        {
            get { return m_RDOContact.TTYTDDTelephoneNumber; }
            set
            {
                if (value != m_RDOContact.TTYTDDTelephoneNumber)
                {
                    m_RDOContact.TTYTDDTelephoneNumber = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.User1.Value
        /// Retourniere String
        /// Module m_RDOContact.User1.Set(value)
        /// </value>
        public string User1
        {
            // User1 to User4 are four free-text fields with identical handling. The wrapper gives
            // them no meaning beyond passing the strings through.
            get { return m_RDOContact.User1; }
            set
            {
                if (value != m_RDOContact.User1)
                {
                    m_RDOContact.User1 = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.User2.Value
        /// Retourniere String
        /// Module m_RDOContact.User2.Set(value)
        /// </value>
        public string User2
        {
            get { return m_RDOContact.User2; }
            set
            {
                if (value != m_RDOContact.User2)
                {
                    m_RDOContact.User2 = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.User3.Value
        /// Retourniere String
        /// Module m_RDOContact.User3.Set(value)
        /// </value>
        public string User3
        {
            get { return m_RDOContact.User3; }
            set
            {
                if (value != m_RDOContact.User3)
                {
                    m_RDOContact.User3 = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.User4.Value
        /// Retourniere String
        /// Module m_RDOContact.User4.Set(value)
        /// </value>
        public string User4
        {
            get { return m_RDOContact.User4; }
            set
            {
                if (value != m_RDOContact.User4)
                {
                    m_RDOContact.User4 = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.WebPage.Value
        /// Retourniere String
        /// Module m_RDOContact.WebPage.Set(value)
        /// </value>
        public string WebPage
        {
            // WebPage is separate from BusinessHomePage and PersonalHomePage. Setting one does not
            // change the others through this wrapper.
            get { return m_RDOContact.WebPage; }
            set
            {
                if (value != m_RDOContact.WebPage)
                {
                    m_RDOContact.WebPage = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.YomiCompanyName.Value
        /// Retourniere String
        /// Module m_RDOContact.YomiCompanyName.Set(value)
        /// </value>
        public string YomiCompanyName
        {
            // The Yomi properties are plain writable strings like their non-Yomi partners. They
            // are not derived from CompanyName, FirstName or LastName here.
            get { return m_RDOContact.YomiCompanyName; }
            set
            {
                if (value != m_RDOContact.YomiCompanyName)
                {
                    m_RDOContact.YomiCompanyName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.YomiFirstName.Value
        /// Retourniere String
        /// Module m_RDOContact.YomiFirstName.Set(value)
        /// </value>
        public string YomiFirstName
        {
            get { return m_RDOContact.YomiFirstName; }
            set
            {
                if (value != m_RDOContact.YomiFirstName)
                {
                    m_RDOContact.YomiFirstName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOContact.YomiLastName.Value
        /// Retourniere String
        /// Module m_RDOContact.YomiLastName.Set(value)
        /// </value>
        public string YomiLastName
        {
            get { return m_RDOContact.YomiLastName; }
            set
            {
                if (value != m_RDOContact.YomiLastName)
                {
                    m_RDOContact.YomiLastName = value;
                }
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// base(mail) runs before this body, so the MapiMail part is already set up with the same
        /// object when the contact check below is made.
        /// </summary>
        public MapiContact(Redemption.RDOMail mail) : base(mail)
        {
            // The as cast yields null instead of throwing when the object does not support the
            // contact interface, for example for an ordinary mail item.
            this.m_RDOContact = mail as Redemption.RDOContactItem;

            // A null mail also yields null from the cast, so it ends here as well, unless the base
            // constructor has already thrown for it.
            if (m_RDOContact == null)
            {
                // The message is built from two literals joined at compile time. Callers can tell
                // this failure apart from a null-argument failure only by the exception type and
                // message.
                throw new ArgumentException("MapiContact can not be created, " +
                    "because RDOMail casted to RDOContactItem");
            }
        }

        #endregion


        /// <summary>
        /// The path is handed to Redemption as given. No existence or file-type check is made here,
        /// so any such error comes from the COM call.
        /// </summary>
        public void AddPicture(string path)
        {
            // Only null is rejected, with ArgumentException rather than ArgumentNullException. An
            // empty string passes this check and goes on to COM.
            if(path == null)
            {
                throw new ArgumentException("PicturePath cannot be null");
            }
            m_RDOContact.AddPicture(path);
        }

        /// <summary>
        /// The COM result is passed to MapiMail.CreateMapiMail and returned as is. This contact
        /// keeps no reference to it, so disposing the contact does not dispose the returned
        /// wrapper, and the caller must dispose it.
        /// </summary>
        public MapiMail ForwardAsVCard()
        {
            return MapiMail.CreateMapiMail(m_RDOContact.ForwardAsVCard());
        }

        public void RemovePicture()
        {
            // HasPicture is not checked first. The call goes straight to COM, so what happens when
            // the contact has no picture is up to Redemption.
            m_RDOContact.RemovePicture();
        }

        /// <summary>
        /// The contact-typed reference is released and cleared first, and the MapiMail part is
        /// disposed afterwards. The loop calls ComRelease.Release repeatedly while it returns a
        /// count above zero, and stops at once if the field is already null.
        /// </summary>
        public override void Dispose()
        {
            while (m_RDOContact != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOContact) > 0) ;
            // Clearing the field means a second Dispose skips the release loop. It also means
            // later property or method calls throw NullReferenceException instead of reaching a
            // released object.
            m_RDOContact = null;
            // base.Dispose runs last, for the MapiMail part, which was given the same COM object
            // in the constructor.
            base.Dispose();
        }
    }
}
