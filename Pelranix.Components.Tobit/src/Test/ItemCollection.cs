using System;
using System.Collections;
using System.Collections.Generic;
using Pelranix.Components.Tobit.Item;

namespace Pelranix.Components.Tobit.Test
{
    /// <summary>
    /// The mails of a simulated archive; its own enumerator, reset by GetEnumerator.
    /// </summary>
    public class ItemCollection : IItemCollection
    {
        readonly Archive m_Owner;
        readonly List<IBaseItem> m_List = new List<IBaseItem>();
        int m_Index = -1;

        internal ItemCollection(Archive owner) { m_Owner = owner; }

        public void AddMailItem(bool received) { m_List.Add(new MailItem(received)); }

        public IArchive Parent { get { return m_Owner; } }
        public int Count { get { return m_List.Count; } }
        public IBaseItem this[int index] { get { return m_List[index]; } }

        public IEnumerator<IBaseItem> GetEnumerator() { Reset(); return this; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public IBaseItem Current { get { return m_List[m_Index]; } }
        object IEnumerator.Current { get { return Current; } }
        public bool MoveNext() { return ++m_Index < m_List.Count; }
        public void Reset() { m_Index = -1; }

        /// <summary>
        /// The mails belong to the shared tree, so nothing is released.
        /// </summary>
        public void Dispose() { }
    }
}
