/*
 * Holds the child archives of one simulated archive and lets callers add, index, search and
 * enumerate them. Add creates each child with this collection's owner passed in as its parent.
 * Both lookups ask each child in insertion order and return the first non-null result, or null if
 * none matches or the list is empty. The collection is its own enumerator with one shared index,
 * so nested or simultaneous loops over it share one position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelranix.Components.Tobit.Test
{
    /// <summary>
    /// The sub archives of a simulated archive; its own enumerator, reset by GetEnumerator.
    /// </summary>
    public class ArchiveCollection : IArchiveCollection
    {
        readonly Archive m_Owner;
        readonly List<Archive> m_List = new List<Archive>();
        int m_Index = -1;

        internal ArchiveCollection(Archive owner) { m_Owner = owner; }

        public Archive Add(string displayName, DvArchiveTypes archiveType, DvArchiveDisplayTypes archiveDisplayType)
        {
            Archive archive = new Archive(m_Owner, displayName, archiveType, archiveDisplayType);
            m_List.Add(archive);
            return archive;
        }

        public Archive GetArchive(string archiveName)
        {
            foreach (Archive a in m_List)
            {
                // The child's own GetArchive decides what counts as a match.
                Archive found = a.GetArchive(archiveName);
                if (found != null) return found;
            }
            return null;
        }

        public Archive GetArchiveFromId(string archiveId)
        {
            foreach (Archive a in m_List)
            {
                Archive found = a.GetArchiveFromId(archiveId);
                if (found != null) return found;
            }
            return null;
        }

        public IArchive Parent { get { return m_Owner; } }
        public int Count { get { return m_List.Count; } }
        public IArchive this[int index] { get { return m_List[index]; } }

        public IEnumerator<IArchive> GetEnumerator() { Reset(); return this; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        /// <summary>
        /// Before the first MoveNext the index is -1, so reading Current there throws from the list
        /// indexer.
        /// </summary>
        public IArchive Current { get { return m_List[m_Index]; } }
        object IEnumerator.Current { get { return Current; } }
        /// <summary>
        /// Once past the end, every further call keeps returning false.
        /// </summary>
        public bool MoveNext() { return ++m_Index < m_List.Count; }
        public void Reset() { m_Index = -1; }

        /// <summary>
        /// The nodes belong to the shared tree, so nothing is released.
        /// </summary>
        public void Dispose() { }
    }
}
