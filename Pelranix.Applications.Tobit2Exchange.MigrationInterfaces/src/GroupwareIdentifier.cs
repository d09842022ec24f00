/*
 * Immutable value that pairs a store number with an entry number; it is compared and hashed on
 * both fields, so it works as a dictionary key.
 */
using System;
namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    public struct GroupwareIdentifier:IEquatable<GroupwareIdentifier>
    {
        private int m_StoreID;

        public int StoreID
        {
            get
            {
                return m_StoreID;
            }
        }

        private int m_EntryID;

        public int EntryID
        {
            get { return m_EntryID; }
        }

        public GroupwareIdentifier
            (int storeID, int entryID)
        {
            m_StoreID = storeID;
            m_EntryID = entryID;
        }

        public override string ToString()
        {
            return "StoreID: " + m_StoreID.ToString() + " EntryID: " + m_EntryID.ToString();
            
        }

        public override bool Equals(object obj)
        {
            // ValueType.Equals returns true only when obj is a boxed GroupwareIdentifier whose two
            // fields match this one.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Folds both ids into one int, e.g. EntryID 7 and StoreID 3 give 7003; large EntryIDs
            // wrap in the default unchecked context.
            return (m_EntryID * 1000 + m_StoreID).GetHashCode();
        }

        public bool Equals(GroupwareIdentifier other)
        {
            return other.EntryID == m_EntryID && other.StoreID == StoreID;
        }
    }
}
