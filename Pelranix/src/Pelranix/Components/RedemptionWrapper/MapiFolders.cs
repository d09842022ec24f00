using System;
using Redemption;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>
    /// GetEnumerator hands out a new enumerator for every loop; only the collection's own
    /// IEnumerator members (MoveNext, Current, Reset) share one position.
    /// </summary>
    public class MapiFolders: IEnumerable<MapiFolder>, IEnumerator<MapiFolder>
    {
        /// <summary>
        /// Member-Variable, die das RDOFolders-Objekt enthält
        /// </summary>
        private RDOFolders m_RDOFolders;

        /// <summary>
        /// liefert das COM-Objekt zurück
        /// </summary>
        /// <remarks>
        /// sollte nur von der Wrapper-DLL verwendet werden
        /// </remarks>
        internal RDOFolders ComObject
        {
            get
            {
                return m_RDOFolders;
            }
        }

        /// <summary>
        /// liefert das Ordner-Element an der Stelle index
        /// </summary>
        /// <param name="index">Index des Elements größer 0 und kleiner, gl Count</param>
        /// <exception cref="System.ArgumentOutOfRangeException">wird ausgelöst, wenn Index >  Count wird</exception>
        /// <returns>liefert das Ordner-Element</returns>
        public MapiFolder this[int index]
        {
            // The index is 1-based and must lie between 1 and Count.
            get
            {
                if (index < 1)
                {
                    throw new ArgumentOutOfRangeException("index", "darf nicht kleiner 1 sein");
                }
                if (index > this.Count)
                {
                    throw new ArgumentOutOfRangeException("index", " (=" + index + " darf nicht größer als die Anzahl der Elemente (=" + this.Count +") sein");
                }
                // Each access creates a new MapiFolder, which the caller must dispose.
                return new MapiFolder(m_RDOFolders.Item(index));
            }
        }

        /// <summary>
        /// liefert die Anzahl der Elemente zurück
        /// </summary>
        public int Count
        {
            get
            {
                return m_RDOFolders.Count;
            }
        }

        internal MapiFolders(RDOFolders folders)
        {
            if (folders == null)
            {
                throw new ArgumentNullException("folders", "darf nicht null sein bei new RdoFolders");
            }
            m_RDOFolders = folders;
        }

        /// <summary>
        /// fügt einen neuen Ordner dieser Ordner-Collection hinzu
        /// </summary>
        /// <param name="name">darf nicht leer sein und nicht null sein</param>
        /// <param name="folderType">Ordner-Typ</param>
        /// <returns>liefert das hinzugefügte Ordner-Objekt zurück</returns>
        public MapiFolder Add(String name, RdoDefaultFoldersEnum folderType)
        {
            return new MapiFolder(m_RDOFolders.Add(name, folderType));
        }

        /// <summary>
        /// liefert ein CDO-Objekt vom Typ MAPITable, das diese Ordner-Auflistung als
        /// 			Stammtabelle verwenden kann.
        /// </summary>
        /// <returns>liefert eine Tabelle mit Ordner-Informationen</returns>
        public MapiTable GetMapiTable()
        {
            return new MapiTable(m_RDOFolders.MAPITable);
        }

        /// <summary>
        /// entfernt das Element mit dem Index aus der Ordneranzahl. Achtung! das eigentliche Element wird auch gelöscht z.B. im Outlook!
        /// </summary>
        /// <param name="index">Index des Elements größer 0 und kleiner, gl Count</param>
        public void Remove(int index)
        {
            if (index < 1)
            {
                throw new ArgumentOutOfRangeException("index", "darf nicht kleiner 1 sein");
            }
            if (index > this.Count)
            {
                throw new ArgumentOutOfRangeException("index", " (=" + index + " darf nicht größer als die Anzahl der Elemente (=" + this.Count + ") sein");
            }
            // This deletes the folder from the store, not just from this collection.
            m_RDOFolders.Remove(index);
        }

        /// <summary>
        /// schließt die Verbindung zum Outlook (für ressourcenschonertes Arbeiten...)
        /// </summary>
        public void Dispose()
        {
            // A full release, as in MapiMail.Dispose.
            while (m_RDOFolders != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOFolders) > 0) { }
			m_RDOFolders = null;

        }

        #region IEnumerator<MapiFolder> Members

        public MapiFolder Current
        {
            // Valid only after MoveNext has returned true. Before that, position 0 makes the
            // indexer throw.
            get { return this[m_Current]; }
        }

        #endregion

        #region IEnumerator Members

        private int m_Current;

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            // The position goes from 0 to Count. Count is read again on each step, so folders
            // added or removed during the loop change how long it runs.
            if (m_Current < this.Count)
            {
                m_Current += 1;
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Reset()
        {
            m_Current = 0;
        }

        #endregion

        #region IEnumerable<MapiFolder> Members

        public IEnumerator<MapiFolder> GetEnumerator()
        {
            // Ein eigener Enumerator je Durchlauf: jeder foreach beginnt beim ersten Element, und
            // sein Dispose gibt die Auflistung nicht frei.
            for (int i = 1; i <= Count; i++) yield return this[i];
        }

        #endregion

        #region IEnumerable Members

        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
