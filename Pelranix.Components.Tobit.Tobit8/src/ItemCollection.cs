/*
 * Presents one archive's address book and message list as a single indexed range and creates a
 * typed wrapper for an index only when it is asked for. The constructor takes both COM collections
 * from the parent archive, and Count and the indexer query them on every call, so nothing is
 * cached. On success the new wrapper holds the COM item; otherwise the COM item is released here.
 * Because the collection is its own enumerator, two enumerations of one instance share one
 * position, and after Dispose neither Count nor the indexer can be used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tobit.Tobit8.Item;

namespace Pelranix.Components.Tobit.Tobit8
{
    /// <summary>
    /// The items of an archive: the address book entries first, then the messages. An entry that
    /// cannot be read becomes an ErrorItem; a type without a wrapper gives null. The collection is
    /// its own enumerator; GetEnumerator starts it anew.
    /// </summary>
    public class ItemCollection : IItemCollection
    {
        private readonly Archive m_ParentArchive;
        private DvApi32.MessageItems m_MessageItems;
        private DvApi32.AddressBook m_AddressBook;
        private int m_IEnumeratorIndex = -1;

        internal ItemCollection(Archive parentArchive)
        {
            m_ParentArchive = parentArchive;
            m_MessageItems = parentArchive.m_Archive.AllItems;
            m_AddressBook = parentArchive.m_Archive.AddressBook;
        }

        public IArchive Parent { get { return m_ParentArchive; } }
        /// <summary>
        /// Example: 3 address entries and 10 messages give Count 13; indexes 0 to 2 are address
        /// entries and index 3 is message 0.
        /// </summary>
        public int Count { get { return m_AddressBook.Count + m_MessageItems.Count; } }

        public IBaseItem this[int index]
        {
            get
            {
                // Out-of-range indexes, including the -1 before the first MoveNext, give null
                // instead of an exception.
                if (index < 0 || index >= Count) return null;
                return index < m_AddressBook.Count ? GetAddressItem(index) : GetMessageItem(index - m_AddressBook.Count);
            }
        }

        private IBaseItem GetAddressItem(int index)
        {
            DvApi32.Address address = null;
            DvApi32.AddressItem dvAddressItem = null;
            // id and subject are filled in as they are read, so an ErrorItem carries whatever was
            // read before the failure.
            string id = string.Empty, subject = string.Empty;
            try
            {
                address = m_AddressBook.Item(index);
                dvAddressItem = address.AddressItem;
                id = dvAddressItem._ID.ToString();
                subject = dvAddressItem.Subject;
                return new AddressItem(dvAddressItem, dvAddressItem.Type, index, id, subject);
            }
            catch (Tools.UserBreak.UserBreakException ube) { throw ube; }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Tobit8.ItemCollection.GetAddressItem;" + ex.ToString());
                // On failure the AddressItem is released here; on success the new AddressItem
                // wrapper holds it.
                while (Pelranix.GlobalInterfaces.ComRelease.Release(dvAddressItem) > 0) { }
                return new ErrorItem(DvItemTypes.AddressItem, index, id, subject, ex.ToString());
            }
            finally
            {
                // The Address object only leads to its AddressItem and is released whether the
                // lookup succeeded or failed.
                while (Pelranix.GlobalInterfaces.ComRelease.Release(address) > 0) { }
            }
        }

        private IBaseItem GetMessageItem(int index)
        {
            DvApi32.MessageItem message = null;
            // Stays Unknown if reading fails before Type is read, and that value goes into the
            // ErrorItem.
            DvItemTypes type = DvItemTypes.Unknown;
            string id = string.Empty, subject = string.Empty;
            IBaseItem item = null;
            try
            {
                message = m_MessageItems.Item(index);
                type = message.Type;
                id = message.ID.ToString();
                subject = message.Subject;
                // A type with no case here leaves item null.
                switch (type)
                {
                    // An Unknown type is turned into an exception so that it ends as an ErrorItem
                    // instead of null.
                    case DvItemTypes.Unknown: throw new TobitException(TobitException.ReasonEnum.UnkownItemTyp, "TobitItemTyp ist unbekannt. Subject: " + subject);
                    case DvItemTypes.MailItem: item = new MailItem((DvApi32.MailItem)message, type, index, id, subject); break;
                    case DvItemTypes.FaxItem:
                    case DvItemTypes.VoiceMessageItem: item = new FaxItem((DvApi32.FaxItem)message, type, index, id, subject); break;
                    case DvItemTypes.CalendarItem: item = new CalendarItem((DvApi32.CalendarItem)message, type, index, id, subject); break;
                    case DvItemTypes.TaskItem: item = new TaskItem((DvApi32.TaskItem)message, type, index, id, subject); break;
                    case DvItemTypes.LinkItem: item = new LinkItem((DvApi32.LinkItem)message, type, index, id, subject); break;
                }
            }
            catch (Tools.UserBreak.UserBreakException ube) { throw ube; }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Tobit8.ItemCollection.GetMessageItem;" + ex.ToString());
                item = new ErrorItem(type, index, id, subject, ex.ToString());
            }
            // The message is released unless a wrapper now holds it, that is after a failure or
            // for a type with no wrapper.
            if (item == null || item is ErrorItem)
            {
                while (Pelranix.GlobalInterfaces.ComRelease.Release(message) > 0) { }
            }
            return item;
        }

        public void Dispose()
        {
            while (Pelranix.GlobalInterfaces.ComRelease.Release(m_MessageItems) > 0) { }
            m_MessageItems = null;
            while (Pelranix.GlobalInterfaces.ComRelease.Release(m_AddressBook) > 0) { }
            m_AddressBook = null;
        }

        /// <summary>
        /// Resets the shared position and returns this instance, so nested or parallel loops over
        /// the same collection move one cursor.
        /// </summary>
        public IEnumerator<IBaseItem> GetEnumerator() { Reset(); return this; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        /// <summary>
        /// Goes through the indexer, so each read of Current builds a new wrapper; reading it twice
        /// gives two wrappers.
        /// </summary>
        public IBaseItem Current { get { return this[m_IEnumeratorIndex]; } }
        object IEnumerator.Current { get { return Current; } }
        /// <summary>
        /// The pre-increment moves from -1 to 0 on the first call, and Count is queried again on
        /// each call.
        /// </summary>
        public bool MoveNext() { return ++m_IEnumeratorIndex < Count; }
        public void Reset() { m_IEnumeratorIndex = -1; }
    }
}
