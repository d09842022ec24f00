/*
 * Wraps one DvApi32 COM archive as an IArchive. Its display type is decided once at construction,
 * and the item, sub-archive and parent wrappers are built on first access. The constructor
 * registers the archive's upper-cased ID as the current archive in Tobit66Libary. The element
 * probe then reads item 1 through that library's current-item state, so the registration has to
 * happen first. Identity rests on the upper-cased full path. COM objects fetched here are released
 * by calling Release until it stops returning a positive count.
 */
using System;
using Pelranix.Components.Tobit;
using Pelranix.Components.Tobit.Tobit66.Item;
using Pelranix.Diagnostics;
using DvApi32;

namespace Pelranix.Components.Tobit.Tobit66
{
    public class Archive : IArchive
    {
        /// <summary>
        /// Upper-cased archive ID, which is also the key registered as the library's current
        /// archive.
        /// </summary>
        private string m_TobitId;
        /// <summary>
        /// -1 means not yet counted. SubArchiveCount fills it on the first read and keeps that
        /// value, so later changes to the sub-archives are not seen.
        /// </summary>
        private int m_SubArchiveCount = -1; 
        private Archive m_ParentArchive;
        private DvArchiveDisplayTypes m_DisplayType = DvArchiveDisplayTypes.Unknown;
        
        #region Constructor
        internal Archive(DvApi32.Archive archive)
        {
            m_Archive = archive;
			// ID wird immer groß zurück gegeben, die restlichen IDs werden aber immer klein gelesen
			m_TobitId = m_Archive.ID.ToString().ToUpper();
			// Must run before GetDisplayTypeByElements, which selects item 1 through the library's
			// current-item state rather than through the archive object.
			Tobit66Libary.Archive.SetCurrentArchive(m_TobitId);
            
            m_DisplayType = DvArchiveDisplayTypes.Unknown;
            // The ID lookup is tried first, and the archive's elements are inspected only if it
            // gives Unknown, since that costs several COM calls.
            if (m_DisplayType == DvArchiveDisplayTypes.Unknown) m_DisplayType = Helper.GetDisplayTypeByTobitId(m_TobitId);
            if (m_DisplayType == DvArchiveDisplayTypes.Unknown) m_DisplayType = GetDisplayTypeByElements(archive);
        }
        #endregion
        #region GetDisplayTypeByElements(Pruefen der Elemente)
        /// <summary>
        /// Yields the type of the item at position 1 when there is more than one message entry,
        /// otherwise darAddressBook when the address book has entries, otherwise Unknown. For
        /// example, 1 message and 4 addresses gives darAddressBook. Errors other than a user break
        /// are logged, and the result set so far is returned.
        /// </summary>
        private DvArchiveDisplayTypes GetDisplayTypeByElements(DvApi32.Archive dvArchive)
        {
			DvArchiveDisplayTypes result = DvArchiveDisplayTypes.Unknown;
           
			DvApi32.MessageItems messageItems= null;
			DvApi32.MessageItem item = null;
			DvApi32.AddressBook addressBook = null;
			try
			{
				messageItems = dvArchive.AllItems;
				if ((messageItems != null) && (messageItems.Count > 1))
				{
					try {
						if (Tobit66Libary.CommonItem.SetCurrentItem(1))
						{
							DvItemTypes tobitItemTyp = Tobit66Libary.CommonItem.GetItemType();
							result = Helper.GetDisplayTypeByItemType(tobitItemTyp);
							Tobit66Libary.CommonItem.DisposeCurrentItem();
						}

					} catch {
						// If reading the first entry throws, the archive is taken to be an
						// address book.
						result = DvArchiveDisplayTypes.darAddressBook;
					}
				}

				// When no message entry decides the type, a non-empty address book marks the
				// archive as address book.
				if (result == DvArchiveDisplayTypes.Unknown)
				{
					addressBook = dvArchive.AddressBook;
					if (addressBook != null)
					{
						if (addressBook.Count > 0) result = DvArchiveDisplayTypes.darAddressBook;
					}
				}

			}
		    catch (Tools.UserBreak.UserBreakException userBreakException) { 
				// A user break goes on to the caller instead of being logged like the other
				// errors.
				throw userBreakException;
            }
            catch (Exception ex)
            {
				TraceX.WriteLine_old(Level.Error, "Der Archivetyp kann nicht bestimmt werden.", dvArchive.DisplayName, "Inventur", ex);
			}
			finally
			{
				// Release is repeated until it no longer returns a positive count, so every
				// reference held by the runtime wrapper is dropped, not just one.
				while ((addressBook != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(addressBook) > 0)) { ;}
				addressBook = null;
				while ((item != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(item) > 0)) { ;}
				item = null;
				while ((messageItems != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(messageItems) > 0)) { ;}
				messageItems = null;
			}
              
			return result;
        }
        #endregion
        #region public Dispose
        public void Dispose()
        {
            if (m_SubArchives != null) m_SubArchives.Dispose();
            // Clears the library's current archive, which the constructor registered, before the
            // COM archive itself is released.
            Tobit66Libary.Archive.DisposeCurrentArchive();
			while ((m_Archive != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(m_Archive) > 0)) { ;}
            m_Archive = null;
        }
        #endregion
        #region IEquatable<IArchive> Members
        public bool Equals(IArchive other)
        {
            if (other == null) return false;

            // Both paths are upper-cased, so two wrappers whose paths differ only in case count as
            // equal.
            return (other.FullPath == this.FullPath);
        }
        public override bool Equals(object obj)
        {
            // Anything that is not an Archive becomes null here and so compares unequal.
            var tobitArchive = obj as Archive; 
			return this.Equals(tobitArchive);
        }

        public override int GetHashCode()
        {
            // Hashes the same upper-cased path that Equals compares, so equal archives hash alike.
            return this.FullPath.GetHashCode();
        }
        #endregion
        #region Properties public
        public string DisplayName { get { return m_Archive.DisplayName; } }
        public string Id { get { return m_TobitId; } }
        public string FullPath { get { return m_Archive.FullPath.ToUpper(); } }
        /// <summary>
        /// Builds the item collection if needed and returns its sum of address and message entries.
        /// </summary>
        public int ItemCount { get { return Items.Count; } }
        public IItemCollection Items
        {
            get { if (m_Items == null) m_Items = new ItemCollection(this); return m_Items; }
        }
        public int SubArchiveCount 
        {
            get
            {
                if (m_SubArchiveCount == -1)
                {
					DvApi32.Archives archives = null;
					try
					{
						archives = m_Archive.Archives;
						m_SubArchiveCount = archives.Count;
					}
					finally
					{
						while ((archives != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(archives) > 0)) { ;}
						archives = null;
					}
                }
                return m_SubArchiveCount; 
            }
        }
        public IArchiveCollection SubArchives
        {
            get { if (m_SubArchives == null) m_SubArchives = new ArchiveCollection(this); return m_SubArchives; }
        }
        public IArchive ParentArchive
        {
            get
            {
                // The parent wrapper is built on first access (the root has none) and runs the full
                // constructor, which also sets the current archive.
                if (m_ParentArchive == null && m_Archive.Parent != null) m_ParentArchive = new Archive((DvApi32.Archive) m_Archive.Parent);
                return m_ParentArchive;
            }
        }
        public bool IsShortcut { get { return m_Archive.IsShortcut; } }
        public bool IsRootArchive { get { return m_Archive.IsRootArchive(); } }
        public DvApi32.Archive SourceArchive { get { return m_Archive; } }
        public object OriginalComArchive { get { return m_Archive; } }
        public Pelranix.Components.Tobit.Item.IMailItem NewMailItem() { return null; }
        public DvArchiveDisplayTypes DisplayType { get { return m_DisplayType; } }
        #endregion
        #region private Variablen
        private Tobit66.ItemCollection m_Items;
        /// <summary>
        /// Internal so that ItemCollection can read AllItems and AddressBook from it.
        /// </summary>
        internal DvApi32.Archive m_Archive;
        private ArchiveCollection m_SubArchives;
        #endregion
    }

}
