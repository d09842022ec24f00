namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Specifies the type of a store.
    /// </summary>
    /// <link>http://msdn2.microsoft.com/en-us/library/microsoft.office.interop.outlook.olexchangestoretype(office.11).aspx</link>
    public enum OlExchangeStoreType
    {
        /// <summary>
        /// Eigene Erweiterung.
        /// </summary>
        unkown = -1,
        /// <summary>
        /// The store is the primary store for an Exchange mailbox.
        /// </summary>
        olPrimaryExchangeMailbox = 0,
        /// <summary>
        /// The store is an additional store for an Exchange mailbox.
        /// </summary>
        olExchangeMailbox = 1,
        /// <summary>
        /// The store is a Microsoft Exchange public folder store.
        /// </summary>
        olExchangePublicFolder = 2,
        /// <summary>
        /// The store is not a Microsoft Exchange store.
        /// </summary>
        olNotExchange = 3,
        /// <summary>
        /// Exchange-Shared-Zusatzstore für eine eigene freigegebene oder delegierte Mailbox.
        /// </summary>
        t2exExchangeAdditionalMailbox = 1000,
        /// <summary>
        /// Pst-Datenbank-Store.
        /// </summary>
        t2exPersonalFolder = 1001,
        olExchangeUnknownMailbox = unkown,
        olHierarchyExchangeMailbox = t2exExchangeAdditionalMailbox
    }

}
