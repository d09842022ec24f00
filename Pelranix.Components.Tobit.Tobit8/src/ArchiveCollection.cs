/*
 * Lists the direct sub-archives of a parent Archive through the parent's COM Archives collection,
 * which is taken when the collection is built. Count is read from COM on every call, and the
 * indexer wraps the requested item in a new Archive each time. Dispose releases the COM collection
 * only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Pelranix.Components.Tobit.Tobit8
{
    /// <summary>
    /// This collection is its own enumerator, so only one enumeration can be active at a time.
    /// GetEnumerator resets it, so every foreach starts at the first archive. The foreach
    /// disposes only the iterator that GetEnumerator hands out, not the collection.
    /// </summary>
    public class ArchiveCollection : IArchiveCollection, IEnumerable<IArchive>, IEnumerator<IArchive>
    {
        Archive m_ParentArchive;
        DvApi32.Archives m_Archives;
        internal ArchiveCollection(Archive parentArchive)
        {
            this.m_ParentArchive = parentArchive;
            this.m_Archives = parentArchive.m_Archive.Archives;
        }

        #region IArchiveCollection Member

        public IArchive Parent
        {
            get { return this.m_ParentArchive; }
        }

        #endregion

        #region IDisposable Member

        public void Dispose()
        {
            while ((this.m_Archives != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(this.m_Archives) > 0)) { };
            this.m_Archives = null;
        }

        #endregion

        #region ICollectionExt<IArchive> Member


        public int Count
        {
            get { return this.m_Archives.Count; }
        }

        public IArchive this[int index]
        {
            // The index goes to the COM Item call unchanged. Each read hands the caller a fresh
            // wrapper, so two reads of one index give distinct objects that still compare equal by
            // FullPath.
            get { return new Archive(this.m_Archives.Item(index)); }
        }
        #endregion

        #region IEnumerable Member

        public IEnumerator<IArchive> GetEnumerator()
        {
            Reset();
            while (MoveNext()) yield return Current;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IEnumerator Member
        int m_IEnumeratorIndex = -1;

        public IArchive Current
        {
            get { return this[m_IEnumeratorIndex]; }
        }
        object IEnumerator.Current
        {
            get { return this.Current; }
        }

        public bool MoveNext()
        {
            // Advances before checking, so after Reset the first call moves to 0; with Count 3 the
            // calls succeed for 0, 1 and 2, and the fourth returns false.
            m_IEnumeratorIndex++;
            return m_IEnumeratorIndex < this.Count;
        }


        public void Reset()
        {
            m_IEnumeratorIndex = -1;
        }

        #endregion
    }
}
