using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelranix.Components.Tobit.Tobit66
{
    /// <summary>
    /// The sub archives of an archive; its own enumerator, which GetEnumerator starts anew. Each
    /// read of an entry builds a new wrapper that the caller disposes. A foreach disposes only the
    /// iterator that GetEnumerator hands out, not the collection.
    /// </summary>
    public class ArchiveCollection : IArchiveCollection
    {
        private readonly Archive m_ParentArchive;
        private DvApi32.Archives m_Archives;
        private int m_IEnumeratorIndex = -1;

        internal ArchiveCollection(Archive parentArchive)
        {
            m_ParentArchive = parentArchive;
            m_Archives = parentArchive.m_Archive.Archives;
        }

        public IArchive Parent { get { return m_ParentArchive; } }
        public int Count { get { return m_Archives.Count; } }
        public IArchive this[int index] { get { return new Archive(m_Archives.Item(index)); } }

        public IEnumerator<IArchive> GetEnumerator() { Reset(); while (MoveNext()) yield return Current; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public IArchive Current { get { return this[m_IEnumeratorIndex]; } }
        object IEnumerator.Current { get { return Current; } }
        public bool MoveNext() { return ++m_IEnumeratorIndex < Count; }
        public void Reset() { m_IEnumeratorIndex = -1; }

        public void Dispose()
        {
            while (Pelranix.GlobalInterfaces.ComRelease.Release(m_Archives) > 0) { }
            m_Archives = null;
        }
    }
}
