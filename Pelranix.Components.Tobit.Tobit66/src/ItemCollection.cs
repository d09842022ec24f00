/*
 * Presents one archive's address book and message list as a single indexed sequence of IBaseItem
 * wrappers, with address entries first and messages after them. Address entries are read from the
 * COM address book directly. Message entries are selected by position through Tobit66Libary's
 * current-item state. A failure while building a wrapper becomes an ErrorItem, except a user
 * break, which is rethrown. Dispose releases both COM lists fetched in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tobit.Tobit66.Item;
using DvApi32;

namespace Pelranix.Components.Tobit.Tobit66
{
    /// <summary>
    /// Shows the address entries first and the message entries after them under one index range.
    /// The collection is also its own enumerator, so only one enumeration can run at a time;
    /// GetEnumerator starts it anew.
    /// </summary>
    public class ItemCollection : IItemCollection
	{
		/// <summary>
		/// Shared enumeration position, where -1 means before the first item, as Reset sets it.
		/// </summary>
		private int m_IEnumeratorIndex = -1;
        #region Constructor
        internal ItemCollection(Archive parentArchive)
        {
            m_ParentArchive = parentArchive;
            // Both COM lists are fetched once here and held until Dispose, while the counts are
            // read live from them on each access.
            m_MessageItems = parentArchive.m_Archive.AllItems;
            m_AdressBook = parentArchive.m_Archive.AddressBook;
        }
        #endregion
        #region Count
        public int MessageItemsCount { get { return m_MessageItems.Count; } }
        public int AdressItemsCount { get { return m_AdressBook.Count; } }
		public int Count { get { return this.AdressItemsCount + this.MessageItemsCount; } }

        #endregion
        #region this[index]
        public IArchive Parent { get { return m_ParentArchive; } }
        /// <summary>
        /// Maps a combined index to one source. With 3 addresses and 5 messages, index 2 is address
        /// 2, index 3 is message 0 and index 7 is message 4, while 8 or -1 gives null.
        /// </summary>
        public IBaseItem this[int index]
        {
            get
            {
                if (index < 0) return null;
                else if (index < AdressItemsCount) return this.GetAddressItem(index);
                else if (index < this.Count) return this.GetMessageItem(index - AdressItemsCount);
                else return null;
            }
        }
        #endregion
        #region GetAddressItem(index)
        /// <summary>
        /// Gives null for an out-of-range index, for a missing address or address item, and for an
        /// entry whose display name and company are both empty. A COM error gives an ErrorItem.
        /// </summary>
        public IBaseItem GetAddressItem(int index)
        {
            if (index < 0 || index >= AdressItemsCount) return null;
            
            IBaseItem item = null;
            string id = string.Empty;
            string subject = string.Empty;
            DvItemTypes temTyp = DvItemTypes.Unknown;
            DvApi32.Address address = null;
            DvApi32.AddressItem dvAddressItem = null;
            try
            {
                address = m_AdressBook.Item(index);
                if (address != null)
                {
                    dvAddressItem = address.AddressItem;
                    if (dvAddressItem != null) 
                    {
                        // This name-and-company text serves as the ErrorItem subject if a later
                        // call throws. On success it is replaced by the entry's own subject.
                        subject = address.DisplayName + "." + dvAddressItem.Company;
                        if (address.DisplayName != string.Empty || dvAddressItem.Company != string.Empty)
                        {
                            temTyp = dvAddressItem.Type;
                            id = dvAddressItem._ID.ToString();
                            subject = dvAddressItem.Subject;
                            // The COM address item passes to the wrapper here, so it is released
                            // only on the error path below.
                            item = new Tobit66.Item.AddressItem(dvAddressItem, temTyp, index, id, subject); 
                        }
                    }
                }
            }
            catch (Tools.UserBreak.UserBreakException useBreakEx) { throw useBreakEx; }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString() + " - Tobit66;Tobit66.ItemCollection.GetAddressItem;" + ex.ToString());
                item = new ErrorItem(temTyp, index, id, subject, ex.ToString());
				while ((dvAddressItem != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(dvAddressItem) > 0)) { ;}
				dvAddressItem = null;
            }
            finally
            {
                // The address is released on every path, since its AddressItem was already read
                // out of it.
                while ((address != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(address) > 0)) { ;}
                address = null;
            }

            return item;
        }
        #endregion
        #region GetMessageItem(index)
        /// <summary>
        /// The index is relative to the message list. The item is selected through Tobit66Libary,
        /// and m_MessageItems serves only for the bounds check.
        /// </summary>
        public IBaseItem GetMessageItem(int index)
        {
            IBaseItem item = null;
            var tobitItemTyp = DvItemTypes.Unknown;
            string id = string.Empty;
            string subject = string.Empty;
            try
            {
                if ((index >= 0) && (index < MessageItemsCount) && Tobit66Libary.CommonItem.SetCurrentItem(index))
                {
                    tobitItemTyp = Tobit66Libary.CommonItem.GetItemType();
                    id = Tobit66Libary.CommonItem.GetId();
                    subject = Tobit66Libary.CommonItem.GetSubject();
                    // Unknown throws and so becomes an ErrorItem in the catch below. EMail and any
                    // type not listed give null.
                    switch (tobitItemTyp)
                    {
                        case DvItemTypes.Unknown: throw new TobitException(TobitException.ReasonEnum.UnkownItemTyp, "TobitItemTyp ist unbekannt. Subject: " + subject);
                        case DvItemTypes.EMail: item = null; break;
                        case DvItemTypes.MailMessage: item = new Tobit66.Item.MailItem(tobitItemTyp, index, id, subject); break;
                        case DvItemTypes.Fax: item = new Tobit66.Item.FaxItem(tobitItemTyp, index, id, subject); break;
                        case DvItemTypes.VoiceOfficeDocument: item = new Tobit66.Item.VoiceItem(tobitItemTyp, index, id, subject); break;
                        case DvItemTypes.Calendar: item = new Tobit66.Item.CalendarItem(tobitItemTyp, index, id, subject); break;
                        case DvItemTypes.LinkItem: item = new Tobit66.Item.LinkItem(tobitItemTyp, index, id, subject); break;
                    }
                }
            }
            catch (Tools.UserBreak.UserBreakException useBreakEx) { throw useBreakEx; }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Tobit66;Tobit66.ItemCollection.GetMessageItem;" + ex.ToString());
                // Type, ID and subject hold whatever was read before the failure, otherwise their
                // Unknown or empty defaults.
                item = new ErrorItem(tobitItemTyp, index, id, subject, ex.ToString());
            }
            return item;
        }
        #endregion
        #region Dispose
        /// <summary>
        /// After this the counts and the indexer cannot be used, because both fields are null.
        /// </summary>
        public void Dispose()
        {
            while ((m_MessageItems != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(m_MessageItems) > 0)) { ;}
            m_MessageItems = null;
            while ((m_AdressBook != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(m_AdressBook) > 0)) { ;}
            m_AdressBook = null;
        }
        #endregion
        #region IEnumerable<IBaseItem> Members
        /// <summary>
        /// Returns this collection itself, started anew, so every enumerator shares one index.
        /// </summary>
        public IEnumerator<IBaseItem> GetEnumerator() { Reset(); return this; }
        #endregion
        #region IEnumerable Members
        /// <summary>
        /// Unlike the generic overload, this one does not call Reset, so it continues from the
        /// shared index where it stands.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() { return this; }
        #endregion
        #region IEnumerator<IBaseItem> Members
        /// <summary>
        /// Reads through the indexer, so an entry that yields no wrapper shows up as null during
        /// enumeration.
        /// </summary>
        public IBaseItem Current { get { return this[this.m_IEnumeratorIndex]; } }
        #endregion
        #region IEnumerator Members
        object IEnumerator.Current { get { return this.Current; } }
        public bool MoveNext()
        {
            this.m_IEnumeratorIndex++;
            // Count is read again on every step, so entries added or removed during enumeration
            // change where it stops.
            return (this.m_IEnumeratorIndex < this.Count);
        }
        public void Reset() { this.m_IEnumeratorIndex = -1; }
        #endregion
        #region private Variablen
        private Archive m_ParentArchive;
        private MessageItems m_MessageItems;
        private AddressBook m_AdressBook;
        #endregion
    }

}
