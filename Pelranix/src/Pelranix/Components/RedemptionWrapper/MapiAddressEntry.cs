/*
 * Wraps one Redemption address entry COM object. Every property reads from or writes to that
 * object on each access, with no caching. Properties that return lists or the manager build a new
 * wrapper on each read. The methods pass straight through to COM. The raw object stays reachable
 * through ComObject for other wrappers until Dispose releases it and clears the field, after which
 * every member throws NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>
    /// Wraps one address entry. Setters write through to the COM object only when the value
    /// differs; whether a change persists depends on the COM object.
    /// </summary>
    public class MapiAddressEntry : IDisposable
    {
        /// <summary>
        /// The only state of the wrapper. The constructor always sets it to a non-null object, and
        /// only Dispose sets it back to null.
        /// </summary>
        private Redemption.RDOAddressEntry m_RDOAddressEntry;

        /// <summary>
        /// Lets other wrappers in the assembly hand the raw entry to COM calls; for example,
        /// MapiStores.GetSharedMailbox passes it on. It returns null once Dispose has run.
        /// </summary>
        internal Redemption.RDOAddressEntry ComObject
        {
            get { return this.m_RDOAddressEntry; }
        }

        public string Address
        {
            get
            {
                return this.m_RDOAddressEntry.Address;
            }
            set
            {
                // The string != test compares values ordinally, so a change in letter case alone
                // still writes, and assigning null while COM already returns null writes nothing.
                // A changed value costs two COM calls, one read and one write. The other string
                // setters follow this same pattern.
                if (value != this.m_RDOAddressEntry.Address)
                {
                    this.m_RDOAddressEntry.Address = value;
                }
            }
        }

        /// <summary>
        /// Read-only here: the wrapper offers no setter, although the class comment speaks of
        /// setters in general.
        /// </summary>
        public string Alias
        {
            get
            {
                return this.m_RDOAddressEntry.Alias;
            }
        }

        public string AssistantName
        {
            get
            {
                return this.m_RDOAddressEntry.AssistantName;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.AssistantName)
                {
                    this.m_RDOAddressEntry.AssistantName = value;
                }
            }
        }

        public string BusinessTelephoneNumber
        {
            get
            {
                return this.m_RDOAddressEntry.BusinessTelephoneNumber;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.BusinessTelephoneNumber)
                {
                    this.m_RDOAddressEntry.BusinessTelephoneNumber = value;
                }
            }
        }

        public string City
        {
            get
            {
                return this.m_RDOAddressEntry.City;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.City)
                {
                    this.m_RDOAddressEntry.City = value;
                }
            }
        }

        public string Comments
        {
            get
            {
                return this.m_RDOAddressEntry.Comments;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.Comments)
                {
                    this.m_RDOAddressEntry.Comments = value;
                }
            }
        }

        public string CompanyName
        {
            get
            {
                return this.m_RDOAddressEntry.CompanyName;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.CompanyName)
                {
                    this.m_RDOAddressEntry.CompanyName = value;
                }
            }
        }

        /// <summary>
        /// Each read creates a new wrapper; reading the property in a loop produces one undisposed
        /// COM wrapper per access.
        /// </summary>
        public MapiAddressEntries Delegates
        {
            get
            {
                return new MapiAddressEntries(this.m_RDOAddressEntry.Delegates);
            }
        }

        public string Department
        {
            get
            {
                return this.m_RDOAddressEntry.Department;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.Department)
                {
                    this.m_RDOAddressEntry.Department = value;
                }
            }
        }

        /// <summary>
        /// Passed through as the raw COM integer, without mapping it to an enum.
        /// </summary>
        public int DisplayType
        {
            get
            {
                return this.m_RDOAddressEntry.DisplayType;
            }
        }

        /// <summary>
        /// Read-only. The value comes from COM on every access, so it reflects the current state of
        /// the underlying object.
        /// </summary>
        public string EntryID
        {
            get
            {
                return this.m_RDOAddressEntry.EntryID;
            }
        }

        public string FirstName
        {
            get
            {
                return this.m_RDOAddressEntry.FirstName;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.FirstName)
                {
                    this.m_RDOAddressEntry.FirstName = value;
                }
            }
        }

        public MapiAddressEntries IsMemberOfDL
        {
            get
            {
                // As with Delegates, each read builds a separate MapiAddressEntries over a new COM
                // reference, and the caller owns it.
                return new MapiAddressEntries(this.m_RDOAddressEntry.IsMemberOfDL);
            }
        }

        public MapiAddressEntries IsDelegateFor
        {
            get
            {
                // Another per-read wrapper; store it in a local rather than reading the property
                // again inside a loop.
                return new MapiAddressEntries(this.m_RDOAddressEntry.IsDelegateFor);
            }
        }

        public string JobTitle
        {
            get
            {
                return this.m_RDOAddressEntry.JobTitle;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.JobTitle)
                {
                    this.m_RDOAddressEntry.JobTitle = value;
                }
            }
        }

        public string LastName
        {
            get
            {
                return this.m_RDOAddressEntry.LastName;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.LastName)
                {
                    this.m_RDOAddressEntry.LastName = value;
                }
            }
        }

        /// <summary>
        /// Throws ArgumentNullException from the constructor when the COM Manager is null, for
        /// example when none is set.
        /// </summary>
        public MapiAddressEntry Manager
        {
            get
            {
                return new MapiAddressEntry(this.m_RDOAddressEntry.Manager);
            }
        }

        public MapiAddressEntries Members
        {
            get
            {
                // Each access yields a new collection wrapper, so two reads give two distinct
                // objects even for the same membership.
                return new MapiAddressEntries(this.m_RDOAddressEntry.Members);
            }
        }

        public string MobileTelephoneNumber
        {
            get
            {
                return this.m_RDOAddressEntry.MobileTelephoneNumber;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.MobileTelephoneNumber)
                {
                    this.m_RDOAddressEntry.MobileTelephoneNumber = value;
                }
            }
        }

        public string Name
        {
            get
            {
                return this.m_RDOAddressEntry.Name;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.Name)
                {
                    this.m_RDOAddressEntry.Name = value;
                }
            }
        }

        public string OfficeLocation
        {
            get
            {
                return this.m_RDOAddressEntry.OfficeLocation;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.OfficeLocation)
                {
                    this.m_RDOAddressEntry.OfficeLocation = value;
                }
            }
        }

        public string NTAccountName
        {
            get
            {
                // NTAccountName, NTAccountSid and SMTPAddress have getters only, so these values
                // can't be changed through this class.
                return this.m_RDOAddressEntry.NTAccountName;
            }
        }

        public string NTAccountSid
        {
            get
            {
                return this.m_RDOAddressEntry.NTAccountSid;
            }
        }

        public string PostalCode
        {
            get
            {
                return this.m_RDOAddressEntry.PostalCode;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.PostalCode)
                {
                    this.m_RDOAddressEntry.PostalCode = value;
                }
            }
        }

        public MapiAddressEntries Reports
        {
            get
            {
                // Each read builds a new wrapper, as with Delegates and Members.
                return new MapiAddressEntries(this.m_RDOAddressEntry.Reports);
            }
        }

        public string SMTPAddress
        {
            get
            {
                return this.m_RDOAddressEntry.SMTPAddress;
            }
        }

        public string StateOrProvince
        {
            get
            {
                return this.m_RDOAddressEntry.StateOrProvince;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.StateOrProvince)
                {
                    this.m_RDOAddressEntry.StateOrProvince = value;
                }
            }
        }

        public string StreetAddress
        {
            get
            {
                return this.m_RDOAddressEntry.StreetAddress;
            }
            set
            {
                if (value != this.m_RDOAddressEntry.StreetAddress)
                {
                    this.m_RDOAddressEntry.StreetAddress = value;
                }
            }
        }

        public string Type
        {
            get
            {
                return this.m_RDOAddressEntry.Type;
            }
            // Unlike the other setters, this one writes even when the value is unchanged.
            set
            {
                this.m_RDOAddressEntry.Type = value;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a wrapper. Rejecting null here lets
        /// every other member dereference the field without a check until Dispose.
        /// </summary>
        internal MapiAddressEntry(Redemption.RDOAddressEntry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException("entry", "darf nicht null sein bei new MapiAddressEntry");
            }
            this.m_RDOAddressEntry = entry;
        }

        public void Delete()
        {
            // Only the entry is deleted. This wrapper still holds its COM reference afterwards, so
            // Dispose is still needed.
            this.m_RDOAddressEntry.Delete();
        }

        /// <summary>
        /// hWnd 0 passes no parent window. The call goes through the interface type so the optional
        /// parameter can be supplied explicitly.
        /// </summary>
        public void Details(int hWnd = 0)
        {
            ((Redemption.IRDOAddressEntry)this.m_RDOAddressEntry).Details(hWnd);
        }

        /// <summary>
        /// minPerChar sets how many minutes each character of the returned string covers. Example:
        /// 30 gives 48 characters for one day.
        /// </summary>
        public string GetFreeBusy(DateTime start, int minPerChar, bool completeFormat = false)
        {
            // Cast to the interface, as Details does, so that completeFormat is passed explicitly.
            // When the caller omits it, false goes through.
            return ((Redemption.IRDOAddressEntry)this.m_RDOAddressEntry).GetFreeBusy(start, minPerChar, completeFormat);
        }

        public void UpdateFreeBusy()
        {
            // Forwards to COM and returns nothing, so any failure shows up only as an exception
            // from the COM call.
            this.m_RDOAddressEntry.UpdateFreeBusy();
        }

        /// <summary>
        /// Releases every reference the runtime holds, so wrappers obtained elsewhere for the same
        /// entry, such as through GetAddressEntry, stop working too.
        /// </summary>
        public void Dispose()
        {
            // The empty body is intended: all the work happens in the while condition. Each pass
            // releases one reference and repeats while the returned count is above zero. Example:
            // a count of 3 gives the results 2, 1 and 0, so there are three calls before the loop
            // stops. If the field is already null, the condition fails at once and Release is
            // never called.
            do
            {
            }
            while (this.m_RDOAddressEntry != null && Pelranix.GlobalInterfaces.ComRelease.Release(this.m_RDOAddressEntry) > 0);
            // Clearing the field turns a second Dispose into a no-op, and any later property or
            // method access throws NullReferenceException.
            this.m_RDOAddressEntry = null;
        }
    }
}
