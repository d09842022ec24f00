/*
 * Fixed IArchive used in place of a real archive when no server connection exists. Every member
 * returns a constant, zero, false or null, and the class holds no state. It reports itself as a
 * root archive with no parent, no items and no subarchives.
 */
using System;
using Pelranix.Components.Tobit.Item;
using T2EX.T2ExDv;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// represents a special archive which is used to indicate that no connection could be established.
    /// This is the necessary alternative for our GUI concept in the TobitArchiveViewer
    /// </summary>
    public class NoConnectionArchive : IArchive
    {
        /// <summary>
        /// The id, display name and path share one text, so the same message appears whichever of
        /// them a view shows.
        /// </summary>
        public const string NoConnArchiveId = "KEINE VERBINDUNG ZUM TOBITSERVER";
        public const string NoConnDisplayName = "KEINE VERBINDUNG ZUM TOBITSERVER";
        public const string NoConnPath = "KEINE VERBINDUNG ZUM TOBITSERVER";

        public NoConnectionArchive()
        {
        }

        #region IDisposable Member

        public void Dispose()
        {

        }

        #endregion

        #region IEquatable<IArchive> Member

        /// <summary>
        /// Always false, even against itself or another NoConnectionArchive, so this archive never
        /// compares equal through IEquatable.
        /// </summary>
        public bool Equals(IArchive other)
        {
            return false;
        }
        #endregion

        #region IArchive Members

        public string DisplayName
        {
            get { return NoConnDisplayName; }
        }

        public string Id
        {
            get { return NoConnArchiveId; }
        }

        public string FullPath
        {
            get { return NoConnPath; }
        }

        public bool IsShortcut
        {
            get { return false; }
        }

        public bool IsRootArchive
        {
            get { return true; }
        }

        public int ItemCount
        {
            get { return 0; }
        }

        public int SubArchiveCount
        {
            get { return 0; }
        }

        public IArchive ParentArchive
        {
            get { return null; }
        }

        /// <summary>
        /// Null rather than an empty collection: callers iterating SubArchives or Items must check
        /// for null, while SubArchiveCount and ItemCount report 0.
        /// </summary>
        public IArchiveCollection SubArchives
        {
            get { return null; }
        }

        /// <summary>
        /// No item can be created here; callers receive null.
        /// </summary>
        public IMailItem NewMailItem()
        {
            return null;
        }

        #endregion

        #region IArchive Members


        public object OriginalComArchive
        {
            get { return null; }
        }

        #endregion

        public DvArchiveDisplayTypes DisplayType
        {
            // A fixed display type, independent of any id or item type mapping in Helper.
            get { return DvArchiveDisplayTypes.DvDisplayAsInBox; }
        }

        #region IArchive Members


        public IItemCollection Items
        {
            get { return null; }
        }

        #endregion
    }
}
