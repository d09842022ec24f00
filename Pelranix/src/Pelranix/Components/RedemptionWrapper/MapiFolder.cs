using System;
using Redemption;
using System.Collections.Generic;

namespace Pelranix.Components.RedemptionWrapper
{
	public class MapiFolder : IDisposable
	{
		/// <summary>
		/// Member-Variable, die das RDOFolder-Objekt enthält
		/// </summary>
		private RDOFolder m_RDOFolder;
		/// <summary>
		/// Member-Variable, die das RDOFolder2-Objekt enthält
		/// </summary>
		private RDOFolder2 m_RDOFolder2;

        /// <summary>
        /// liefert das COM-Objekt zurück
        /// </summary>
        /// <remarks>
        /// sollte nur von der Wrapper-DLL verwendet werden
        /// </remarks>
        internal RDOFolder ComObject
        {
            get
            {
                return m_RDOFolder;
            }
        }

        /// <summary>
        /// liefert das COM-Objekt vom Typ RDOFolder2 zurück
        /// </summary>
        /// <remarks>
        /// sollte nur von der Wrapper-DLL verwendet werden
        /// </remarks>
        internal RDOFolder2 ComObject2
        {
            get
            {
                return m_RDOFolder2;
            }
        }

        /// <summary>
        /// liefert den Ordner-Pfadnamen
        /// </summary>
        public String FolderPath
        {
            get
            {
                // Null when the COM object does not support RDOFolder2. In that case the path is
                // given as empty instead of throwing.
                if (m_RDOFolder2 != null)
                {
                    return m_RDOFolder2.FolderPath;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// liefert den Namen des Ordners
        /// </summary>
        public string Name
        {
            get
            {
                return m_RDOFolder.Name;
            }
        }

        public string Description
        {
            get
            {
                return m_RDOFolder.Description;
            }
            set
            {
                m_RDOFolder.Description = value;
            }
        }

		/// <summary>
		/// liefert die EntryID des Ordners
		/// </summary>
		public string EntryID
		{
			get
			{
				return m_RDOFolder.EntryID;
			}
		}

		/// <summary>
		/// liefert das Parent-Objekt
		/// </summary>
		public MapiFolder Parent
		{
			get
			{
				return new MapiFolder(m_RDOFolder.Parent);
			}
		}

		/// <summary>
		/// liefert den Ordnertyp
		/// </summary>
		public RdoItemType DefaultItemType
		{
			get
			{
				return (RdoItemType)m_RDOFolder.DefaultItemType;
			}
		}

		internal MapiFolder(RDOFolder folder)
		{
			if (folder == null)
			{
				throw new ArgumentNullException("folder", "darf nicht null sein bei new RdoFolder");
			}
			m_RDOFolder = folder;
			// Both fields may point to the same COM object. m_RDOFolder2 is null if the folder
			// does not support RDOFolder2.
			m_RDOFolder2 = folder as RDOFolder2;
		}
		/// <param name="folder">Darf nicht null sein</param>
		internal MapiFolder(RDOFolder2 folder)
		{
			if (folder == null)
			{
				throw new ArgumentNullException("folder", "darf nicht null sein bei new RdoFolder");
			}
			// When built from an RDOFolder2, m_RDOFolder can be null, and then most members throw.
			m_RDOFolder = folder as RDOFolder;
			m_RDOFolder2 = folder;
		}

		/// <summary>
		/// liefert die Inhalte des Ordners im MapiItems-Objekt
		/// </summary>
		/// <returns>liefert die Inhalte des Ordners im MapiItems-Objekt</returns>
		public MapiItems GetItems()
		{
			return new MapiItems(m_RDOFolder.Items);
		}
		
		public MapiFolders GetSubFolders()
		{
			return new MapiFolders(m_RDOFolder.Folders);
		}

		/// <summary>
		/// liefert eine Auflistung aller Unterordnern, die von diesem Ordner verfügbar sind
		/// </summary>
		/// <returns>liefert eine Auflistung mit Unterordnern</returns>
		public MapiFolders GetAllChildFolders()
		{
			// Needs RDOFolder2 and throws if m_RDOFolder2 is null.
			return new MapiFolders(m_RDOFolder2.GetAllChildFolders());
		}

		/// <summary>
		/// liefert den Ordner (als C#-Objekt)
		/// EntryID, StoreID, FolderPath, Name, DefaultItemType
		/// </summary>
		/// <returns>MapiFolder</returns>
		public ComFree.MapiFolder GetComFree()
		{
            return new ComFree.MapiFolder(m_RDOFolder.EntryID, m_RDOFolder.StoreID, FolderPath, Name, DefaultItemType);
		}

		/// <summary>
		/// kopiert den Ordner und alle seine Unterinhalte in einen Zielordner
		/// </summary>
		/// <param name="folder">darf nicht null sein</param>
		public void CopyTo(MapiFolder folder)
		{
			m_RDOFolder.CopyTo(folder.ComObject);
		}
		
		/// <summary>
		/// löscht den Ordner endgütig
		/// </summary>
		public void Delete()
		{
			m_RDOFolder.Delete();
		}

		/// <summary>
		/// schließt die Verbindung zum Outlook (für ressourcenschonertes Arbeiten...)
		/// </summary>
        public void Dispose()
        {
            // Both fields may refer to one runtime object. After the first full release, the
            // second loop finds nothing left to release.
            while (m_RDOFolder != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOFolder) > 0) { }
			m_RDOFolder = null;
            while (m_RDOFolder2 != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOFolder2) > 0) { }
			m_RDOFolder2 = null;
        }
	}
}
