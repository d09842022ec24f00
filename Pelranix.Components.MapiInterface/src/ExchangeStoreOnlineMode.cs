using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Flags für die aktuelle Session des Stores.
    /// </summary>
    /// <!-- automatisch aus Namespace übernommen -->
    public enum ExchangeStoreOnlineMode
    {
        /// <summary>
        /// Noch unbekannt bzw. Offline.
        /// </summary>
        Unkown,
        /// <summary>
        /// Offline.
        /// </summary>
        Offline,
        /// <summary>
        /// Online im Hauptprofil.
        /// </summary>
        OnlineInStandardSession,
        /// <summary>
        /// Online in einer speziell für diese Anwendung erzeugten Session.
        /// </summary>
        OnlineInTemporarySession,
        // Names used by the data set and the folder tree
        olOffline = Offline, olCachedOffline = Offline, olCachedExchange = Unkown, Online = OnlineInStandardSession, Cached = OnlineInTemporarySession
    }
}
