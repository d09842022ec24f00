/*
 * Wraps one DvApi32 archive behind IArchive. The constructor settles the display type in up to
 * three steps: the COM DisplayType property, then a lookup by archive ID, then inspection of the
 * archive's contents, each tried only while the type is still darNone. The item and sub-archive
 * collections, the sub-archive count and the parent wrapper are built lazily on first access and
 * cached. Id and FullPath are upper-cased, and equality and hashing both use FullPath. Dispose
 * releases the sub-archive collection, then the COM archive.
 */
using System;
using System.Runtime.InteropServices;
using Pelranix.Components.Tobit;
using Pelranix.Diagnostics;

namespace Pelranix.Components.Tobit.Tobit8
{
    public class Archive : IArchive
    {
        Archive m_ParentArchive;
        internal DvApi32.Archive m_Archive;
        int m_SubArchiveCount;
        DvArchiveDisplayTypes m_DisplayType;
        internal Archive(DvApi32.Archive archive)
        {
            // -1 means not yet read; SubArchiveCount replaces it with the COM count on first use.
            this.m_SubArchiveCount = -1;
            this.m_DisplayType = DvArchiveDisplayTypes.darDefault;
            // Rejects null before any COM access, since every later member reads m_Archive.
            if (archive == null)
            {
                throw new ArgumentNullException("archive", "must not be null");
            }
            else
            {
                this.m_Archive = archive;
            }
            #region DisplayType
            #region Original DisplayType
            try
            {
                m_DisplayType = this.m_Archive.DisplayType;
            }
            catch (Exception ex)
            {
                // A failing DisplayType read counts as unknown (darNone), so the fallbacks below
                // run.
                m_DisplayType = DvArchiveDisplayTypes.darNone;
                Pelranix.Diagnostics.TraceX.WriteLine_old(Level.Error, "Tobit8.Archive.DisplayType gibt eine Exception zurück. Archivetype kann nicht bestimmt werden.", archive.DisplayName, "Inventur", ex);
            }
            #endregion

            if (m_DisplayType == DvArchiveDisplayTypes.darNone)
            {
                m_DisplayType = Pelranix.Components.Tobit.Helper.GetDisplayTypeByTobitId(this.m_Archive.ID.ToString());
            }
            //Wenn unsere Bestimmung nicht funktioniert, dann bestimmen wir den Type nach den Inhalten
            if (m_DisplayType == DvArchiveDisplayTypes.darNone)
            {
                m_DisplayType = GetDisplayTypeByElements(archive);
            }
            #endregion
        }
        /// <summary>
        /// Guesses a type from content. When AllItems holds more than one item, it reads item 1 and
        /// maps that item's type; if reading it throws, the archive is taken as an address book.
        /// With zero or one item it checks AddressBook instead, so an archive holding a single
        /// message and no contacts stays darNone. Errors other than user cancellation are logged,
        /// and the value found so far is returned. The COM objects obtained are released in
        /// finally.
        /// </summary>
        static DvArchiveDisplayTypes GetDisplayTypeByElements(DvApi32.Archive dvArchive)
        {
            DvArchiveDisplayTypes destDisplayType = DvArchiveDisplayTypes.darNone;
            DvApi32.MessageItems mailItems=null;
            DvApi32.MessageItem mailItem = null;
            DvApi32.AddressBook contact =null;
            try
            {
                mailItems = dvArchive.AllItems;
                if (mailItems != null && mailItems.Count>1)
                {
                    //Nachrichten sind lesbar
                    //vorsicht beim Ordner "Gelöscht"

                    try
                    {
                        mailItem = mailItems.Item(1);

                    }
                    catch
                    {
                        destDisplayType = DvArchiveDisplayTypes.darAddressBook;
                    }
                    if (destDisplayType == DvArchiveDisplayTypes.darNone && mailItem != null)
                    {
                        destDisplayType = Pelranix.Components.Tobit.Helper.GetDisplayTypeByItemType(mailItem.Type);

                    }
                }
                else
                {
                    contact = dvArchive.AddressBook;
                    if (contact != null && contact.Count > 0)
                    {
                        destDisplayType = DvArchiveDisplayTypes.darAddressBook;
                    }

                }
                

            }
            catch (Pelranix.Components.Tools.UserBreak.UserBreakException exb)
            {
                throw exb;
            }
            catch (Exception ex) 
            {
                Pelranix.Diagnostics.TraceX.WriteLine_old(Level.Error, "Der Archivetyp kann nicht bestimmt werden.", dvArchive.DisplayName, "Inventur", ex);
            }
            finally
            {
                while ((contact != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(contact) > 0)) { };
                contact = null;

                while ((mailItem != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(mailItem) > 0)) { };
                mailItem = null;

                while ((mailItems != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(mailItems) > 0)) { };
                mailItems = null;
            }
            
            return destDisplayType;
        }
        #region IDisposable Member

        public void Dispose()
        {
            // The sub-archive collection is disposed before the COM archive it was read from is
            // released.
            if (this.m_SubArchives != null)
            {
                ((IDisposable)this.m_SubArchives).Dispose();
            }
            while ((this.m_Archive != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(this.m_Archive) > 0)) { };
            this.m_Archive = null;
        }

        #endregion
        #region IArchive Member
        /// <summary>
        /// liefert den Namen des Tobit-Ordners
        /// </summary>
        public string DisplayName
        {
            get { return this.m_Archive.DisplayName; }
        }

        public string Id
        {
            // Upper-cased so that Id values compare without regard to the casing COM returns.
            get { return this.m_Archive.ID.ToString().ToUpper(); }
        }

        public string FullPath
        {
            // Upper-cased, so Equals and GetHashCode treat paths differing only in case as the
            // same archive.
            get { return this.m_Archive.FullPath.ToUpper(); }
        }
        public int ItemCount
        {
            get
            {
                // Builds and caches the item collection if it does not exist yet, even when only
                // the count is wanted.
                return this.Items.Count;
            }
        }
        public IItemCollection Items
        {
            get
            {
                if (this.m_Items == null)
                {
                    this.m_Items = new ItemCollection(this);
                }
                return this.m_Items;
            }
        }
        public int SubArchiveCount
        {
            get
            {
                // The count is read once and cached. The COM Archives collection is released in
                // finally even when Count throws; in that case the field stays -1 and the next
                // call tries again.
                if (this.m_SubArchiveCount == -1)
                {
                    DvApi32.Archives archives=null;
                    try
                    {
                        archives = this.m_Archive.Archives;
                        this.m_SubArchiveCount = archives.Count;
                    }
                    finally 
                    {
                        while ((archives != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(archives) > 0)) { };
                        archives = null;
                    }
                }
                return this.m_SubArchiveCount;
            }
        }
        public IArchiveCollection SubArchives
        {
            get
            {
                if (this.m_SubArchives == null)
                {
                    this.m_SubArchives = new ArchiveCollection(this);
                }
                return this.m_SubArchives;
            }
        }
        public IArchive ParentArchive
        {
            get
            {
                if (this.m_ParentArchive == null && this.m_Archive.Parent != null)
                {
                    // Creates and caches a wrapper for the parent (the root has none). It is not
                    // released by Dispose.
                    this.m_ParentArchive = new Archive((DvApi32.Archive)this.m_Archive.Parent);
                }
                return this.m_ParentArchive;
            }
        }

        public bool IsShortcut
        {
            get { return this.m_Archive.IsShortcut; }
        }

        public bool IsRootArchive
        {
            get { return this.m_Archive.IsRootArchive(); }
        }

        public DvApi32.Archive SourceArchive
        {
            get { return this.m_Archive; }
        }

        public object OriginalComArchive
        {
            get { return this.m_Archive; }
        }

        public Pelranix.Components.Tobit.Item.IMailItem NewMailItem()
        {
            return null;
        }

        public DvArchiveDisplayTypes DisplayType
        {
            get { return this.m_DisplayType; }
        }

        #endregion
        #region Item Manager

        private Pelranix.Components.Tobit.IArchiveCollection m_SubArchives;
        private Pelranix.Components.Tobit.IItemCollection m_Items;
        #endregion

        #region IEquatable<IArchive> Member

        /// <summary>
        /// Two wrappers are equal when their upper-cased full paths match, even if they wrap
        /// different COM objects, such as the fresh wrappers the collection indexer returns for one
        /// folder.
        /// </summary>
        public bool Equals(IArchive other)
        {
            if (other == null) return false;
            return (other.FullPath == this.FullPath);
        }


        #endregion
        #region IEquatable<IArchive> & Object überschreiben


        public override bool Equals(object obj)
        {
            // Arguments that are not Archive, including other IArchive implementations, become
            // null here and so compare unequal.
            Archive arch = obj as Archive;
            return Equals(arch);
        }

        public override int GetHashCode()
        {
            return this.FullPath.GetHashCode();
        }

        #endregion
    }
}
