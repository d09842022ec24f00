using System;
using Pelranix.Components.Tobit.Item;
using T2EX.T2ExDv;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// Represents an archive on the Tobit Server
    /// </summary>
    public interface IArchive : IDisposable, IEquatable<IArchive>
    {
        /// <summary>
        /// The displayed name
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// The unique identifier used by Tobit
        /// </summary>
        string Id { get; }

        /// <summary>
        /// The full path of the archive. e.g. 'Öffentliche Ordner \ Root'
        /// </summary>
        string FullPath { get; }

        /// <summary>
        /// Is the archive a shortcut of another archive?
        /// </summary>
        bool IsShortcut { get; }

        /// <summary>
        /// Is the archive the root archive?
        /// </summary>
        bool IsRootArchive { get; }

        /// <summary>
        /// The number of items contained in this archive without its subarchives.
        /// </summary>
        int ItemCount { get; }

        /// <summary>
        /// The item collections of this archive.
        /// </summary>
        IItemCollection Items { get; }

        /// <summary>
        /// The number of sub archives.
        /// </summary>
        int SubArchiveCount { get; }

        /// <summary>
        /// The parent archive or null if this is the root archive.
        /// </summary>
        IArchive ParentArchive { get; }

        /// <summary>
        /// The sub archives of this archive.
        /// </summary>
        IArchiveCollection SubArchives { get; }

        /// <summary>
        /// Creates a new mail item in the current archive.
        /// </summary>
        /// <returns></returns>
        IMailItem NewMailItem();

        /// <summary>
        /// The archive implementor
        /// </summary>
        Object OriginalComArchive { get; }

        /// <summary>
        /// Display type of the archive as defined by Tobit.DV
        /// </summary>
        DvArchiveDisplayTypes DisplayType { get; }

    }
}
