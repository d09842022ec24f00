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
        OnlineInTemporarySession
    }
}
