using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Defines operations that can be performed on a store
    /// </summary>
    public interface IExchangeStore : IBase
    {
        /// <summary>
        /// Check this before any store operation; it reports whether the store is currently
        /// connected through MAPI.
        /// </summary>
        bool ConnectedToMapi { get; }

        /// <summary>
        /// Returns the display name for this store
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the root exchange folder for this store
        /// </summary>
        IExchangeFolder RootFolder{ get; }
        
        /// <summary>
        /// Gets the store type for this store
        /// </summary>
        OlExchangeStoreType ExchangeStoreType { get; }

        /// <summary>
        /// Return this mapifolder that is associate to this exchange store.
        /// </summary>
        /// <param name="folder">Exchange folder of a folder structure that is associated with this exchange store</param>
        IMapiFolder GetOriginalMapiFolder(IExchangeFolder folder);
    }
}
