/*
 * Builds an in-memory archive tree with randomly filled mail folders and exposes it through
 * IArchive. The constructor does all the work: it fixes the id, name, path and depth from the
 * parent and creates the subarchive and item collections. Depending on the archive type, it then
 * adds child archives through Add, which delegates to ArchiveCollection, or fills the item
 * collection with random mail items. Ids come from a static counter shared by every Archive in the
 * process, and equality and hashing rely on FullPath alone.
 */
using System;
using T2EX;
using T2EX.T2ExDv;
using Pelranix.Components.Tobit.Item;

namespace Pelranix.Components.Tobit.Test
{
    /// <summary>
    /// Represents an archive on the Tobit Server
    /// </summary>
    public class Archive : IArchive
    {
        /// <summary>
        /// Shared by all instances, so every In or Out folder draws its item count from one
        /// sequence.
        /// </summary>
        private static Random m_Random = new Random();
        /// <summary>
        /// Incremented by GetNewId for every archive created, so ids are unique within the process
        /// but depend on creation order.
        /// </summary>
        private static int m_IdCounter = 0;

        internal Archive(Archive parent, String displayName, DvArchiveTypes archiveType, DvArchiveDisplayTypes archiveDisplayType)
        {
            m_ParentArchive = parent;
            // The id is upper-cased, so the first archive built gets "ARCHIVEID-1";
            // GetArchiveFromId compares exactly and needs this form.
            m_Id = GetNewId().ToUpper();
            // The display name carries the id, e.g. "Eingang ARCHIVEID-12", while FullPath below
            // uses only the bare name.
            m_DisplayName = displayName + " " + m_Id;
            m_ArchiveType = archiveType;
            m_ArchiveDisplayType = archiveDisplayType;


            // A null parent marks the root, with depth 0 and a path prefixed by "Root ". A child
            // extends its parent's path with a backslash and its bare name and sits one level
            // deeper.
            if (parent == null)
            {
                m_FullPath = "Root " + displayName;
                m_FolderDepth = 0;
            }
            else
            {
                m_FullPath = parent.FullPath + "\\" + displayName;
                m_FolderDepth = parent.FolderDepth+1;
            }

            // Both collections must exist before the switch, since Add and AddMailItem write into
            // them during construction.
            m_SubArchives = new ArchiveCollection(this);
            m_Items = new ItemCollection(this);
            
            switch (archiveType)
            {
                case DvArchiveTypes.DvArchiveCommon:

                    // Common archives get children only at depth 1 (four) and depth 2 (three); at
                    // any other depth they stay empty.
                    if (m_FolderDepth == 1)
                    {
                        Add("erster öffentlicher Unterordner", DvArchiveTypes.DvArchiveCommon, DvArchiveDisplayTypes.DvDisplayAsInBox);
                        Add("zweiter öffentlicher Unterordner", DvArchiveTypes.DvArchiveCommon, DvArchiveDisplayTypes.DvDisplayAsCalendar);
                        Add("dritter öffentlicher Unterordner", DvArchiveTypes.DvArchiveCommon, DvArchiveDisplayTypes.DvDisplayAsTask);
                        Add("vierter öffentlicher Unterordner", DvArchiveTypes.DvArchiveCommon, DvArchiveDisplayTypes.DvDisplayAsLink); 
                    }
                    else if (m_FolderDepth == 2)
                    {
                        Add("erster öffentlicher Unterunterordner", DvArchiveTypes.DvArchiveCommon, DvArchiveDisplayTypes.DvDisplayAsInBox);
                        Add("zweiter öffentlicher Unterunterordner", DvArchiveTypes.DvArchiveCommon, DvArchiveDisplayTypes.DvDisplayAsCalendar);
                        Add("dritter öffentlicher Unterunterordner", DvArchiveTypes.DvArchiveCommon, DvArchiveDisplayTypes.DvDisplayAsLink); 
                    }
                    break;

                case DvArchiveTypes.DvArchiveUserRoot:
                    // A user root gets eight personal archives as children.
                    Add("Max Mustermann", DvArchiveTypes.DvArchivePersonal,DvArchiveDisplayTypes.DvDisplayAsUserDefined);
                    Add("Erika Musterfrau", DvArchiveTypes.DvArchivePersonal,DvArchiveDisplayTypes.DvDisplayAsUserDefined);
                    Add("Fred Fantasie", DvArchiveTypes.DvArchivePersonal,DvArchiveDisplayTypes.DvDisplayAsUserDefined);
                    Add("Paul Probe", DvArchiveTypes.DvArchivePersonal,DvArchiveDisplayTypes.DvDisplayAsUserDefined);
                    Add("Karla Muster", DvArchiveTypes.DvArchivePersonal,DvArchiveDisplayTypes.DvDisplayAsUserDefined);
                    Add("Ben Beispielmann", DvArchiveTypes.DvArchivePersonal,DvArchiveDisplayTypes.DvDisplayAsUserDefined);
                    Add("Gerd Beispiel", DvArchiveTypes.DvArchivePersonal,DvArchiveDisplayTypes.DvDisplayAsUserDefined);
                    Add("Sven Sample", DvArchiveTypes.DvArchivePersonal, DvArchiveDisplayTypes.DvDisplayAsUserDefined);
                    break;
                
                case DvArchiveTypes.DvArchivePersonal:
                    // Seven standard folders; of these, only the In and Out types receive items in
                    // the cases below.
                    Add("Eingang", DvArchiveTypes.DvArchivePersonalIn, DvArchiveDisplayTypes.DvDisplayAsInBox);
                    Add("Ausgang", DvArchiveTypes.DvArchivePersonalOut, DvArchiveDisplayTypes.DvDisplayAsOutBox);
                    Add("Kalender", DvArchiveTypes.DvArchivePersonalCalendar, DvArchiveDisplayTypes.DvDisplayAsCalendar);
                    Add("Adressen", DvArchiveTypes.DvArchivePersonalAddress, DvArchiveDisplayTypes.DvDisplayAsAddress);
                    Add("Kontakte", DvArchiveTypes.DvArchivePersonalContacts, DvArchiveDisplayTypes.DvDisplayAsAddress);
                    Add("Entwürfe", DvArchiveTypes.DvArchivePersonalDrafts, DvArchiveDisplayTypes.DvDisplayAsInBox);
                    Add("Links", DvArchiveTypes.DvArchivePersonalLinks, DvArchiveDisplayTypes.DvDisplayAsLink);
                    break;

                case DvArchiveTypes.DvArchivePersonalIn:
                    // Random.Next(50) yields 0 to 49, so an inbox may be empty; true marks each
                    // item as received.
                    for (int i = 0, n = m_Random.Next(50); i < n; i++)
                        m_Items.AddMailItem(true);
                    break;

                case DvArchiveTypes.DvArchivePersonalOut:
                    // Same count range as the inbox; false marks the items as not received.
                    for (int i = 0, n = m_Random.Next(50); i < n; i++)
                        m_Items.AddMailItem(false);
                    break;

                default:
                    break;
            }
        }

        public int FolderDepth
        {
            get { return m_FolderDepth; }
        }

        /// <summary>
        /// Returns the new child from the collection so callers can add further levels below it.
        /// </summary>
        public Archive Add(String displayName, DvArchiveTypes archiveType, DvArchiveDisplayTypes archiveDisplayType)
        {
            return m_SubArchives.Add(displayName, archiveType, archiveDisplayType);
        }

        #region vars: [DisplayName],[ArchiveType],[AccessLevel],[Parent],[m_SubArchives],[m_FullPath],[m_ItemCollection],[m_ArchiveDisplayType]
        private String m_DisplayName;
        private DvArchiveTypes m_ArchiveType;
        private String m_Id;
        private Archive m_ParentArchive;
        private int m_FolderDepth;
        private ArchiveCollection m_SubArchives;
        private String m_FullPath;
        private ItemCollection m_Items;
        private DvArchiveDisplayTypes m_ArchiveDisplayType;

        #endregion

        /// <summary>
        /// Produces "ArchiveID-" followed by the next counter value; the constructor upper-cases
        /// the result.
        /// </summary>
        static String GetNewId()
        {
            m_IdCounter++;
            return "ArchiveID-"  + m_IdCounter.ToString();
        }

        /// <summary>
        /// Returns the subarchive with the display name 'archiveName' or null
        /// </summary>
        /// <returns></returns>
        public Archive GetArchive(String archiveName)
        {
            // Matches the full display name, including the id suffix, checking this archive before
            // handing the search to the subarchives; the bare name given at construction does not
            // match.
            if (m_DisplayName == archiveName)
                return this;
            else
                return m_SubArchives.GetArchive(archiveName);
        }

        /// <summary>
        /// Returns the subarchive with the id 'archiveId' or null
        /// </summary>
        /// <returns></returns>
        public Archive GetArchiveFromId(String archiveId)
        {
            // Exact, case-sensitive comparison against the upper-cased id.
            if (m_Id == archiveId)
                return this;
            else
                return m_SubArchives.GetArchiveFromId(archiveId);
        }

        #region IArchive Members

        /// <summary>
        /// The displayed name
        /// </summary>
        public string DisplayName
        {
            get { return m_DisplayName; }
        }

        /// <summary>
        /// Display type of the archive as defined by Tobit.DV
        /// </summary>
        public DvArchiveDisplayTypes DisplayType
        {
            get { return m_ArchiveDisplayType; }
        }

        /// <summary>
        /// The unique identifier used by Tobit
        /// </summary>
        public string Id
        {
            get { return m_Id; }
        }

        /// <summary>
        /// The full path of the archive. e.g. 'Öffentliche Ordner \ Root'
        /// </summary>
        public string FullPath
        {
            get { return m_FullPath; }
        }


        /// <summary>
        /// Is the archive a shortcut of another archive?
        /// </summary>
        public bool IsShortcut
        {
            get { return false; }
        }

        /// <summary>
        /// Is the archive the root archive?
        /// </summary>
        public bool IsRootArchive
        {
            // Root means no parent, matching the null-parent branch in the constructor.
            get { return (m_ParentArchive == null); }
        }

        /// <summary>
        /// The number of items contained in this archive without its subarchives.
        /// </summary>
        public int ItemCount
        {
            get { return m_Items.Count; }
        }

        /// <summary>
        /// The number of sub archives.
        /// </summary>
        public int SubArchiveCount
        {
            get { return m_SubArchives.Count; }
        }

        /// <summary>
        /// The parent archive or null if this is the root archive.
        /// </summary>
        public IArchive ParentArchive
        {
            get { return m_ParentArchive; }
        }

        /// <summary>
        /// The sub archives of this archive.
        /// </summary>
        public IArchiveCollection SubArchives
        {
            get { return m_SubArchives; }
        }

        /// <summary>
        ///  The item collection of this archive.
        /// </summary>
        public IItemCollection Items
        {
            get { return m_Items; }
        }

        #endregion

        #region IArchive Members

        /// <summary>
        /// Creates a new mail item in the current archive.
        /// </summary>
        /// <returns></returns>
        public IMailItem NewMailItem()
        {
            // No item is created; callers receive null.
            return null;
        }
        #endregion

        #region IArchive Members


        public object OriginalComArchive
        {
            // This archive has no COM object behind it, so reading the property always throws.
            get { throw new Exception("The method or operation is not implemented. Pelranix.Components.Tobit.Test.Archive.OriginalComArchive"); }
        }

        #endregion


        #region IDisposable Member

        public void Dispose()
        {
            // Items are disposed before the subarchives.
            if (m_Items != null)
                m_Items.Dispose();

            if (m_SubArchives != null)
                m_SubArchives.Dispose();
        }

        #endregion

        #region IEquatable<IArchive> Member

        /// <summary>
        /// Archives are equal when their full paths match, so siblings with the same bare name
        /// compare equal even though their ids and display names differ.
        /// </summary>
        public bool Equals(IArchive other)
        {
            if (other == null)
                return false;

            return other.FullPath == FullPath;
        }

        public override bool Equals(object obj)
        {
            // Anything that is not an Archive becomes null here and so compares unequal.
            Archive other = obj as Archive;
            return Equals((IArchive)other);
        }

        public override int GetHashCode()
        {
            // Hashes the same FullPath that Equals compares, so equal archives produce equal hash
            // codes.
            return this.FullPath.GetHashCode();
        }

        #endregion
    }
}
