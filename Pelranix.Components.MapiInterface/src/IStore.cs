using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für einen Store.
    /// </summary>
    /// <!-- automatisch von IPelranixWrapper übernommen-->
    public interface IStore : IDisposable
    {

        /// <summary>
        /// Pascalcaseeigenschaft für die zuweisende Anwendung.
        /// </summary>
        IApplication Application { get; }

        /// <summary>
        /// Liefert den Typen des Stores.
        /// </summary>
        OlExchangeStoreType ExchangeStoreType { get; }

        /// <summary>
        /// Liefert den Anzeigennamen des Stores.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Liefert den vollen Pfad der Store Datenbankdatei.
        /// </summary>
        string FilePath { get; }

        /// <summary>
        /// Liefert das Entry-Id des Stores im Mapi-Interface internen Format.
        /// </summary>
        string StoreId { get; }
        
        /// <summary>
        /// Liefert das LegacyDN des Exchange-Servers.
        /// </summary>
        string LegacyExchangeServerDN { get; }
       
        /// <summary>
        /// Liefert die Legacy-Adresse des Postfachinhabers.
        /// </summary>
        string LegacyExchangeOwnerAddress { get; }

        /// <summary>
        /// Liefert den Exchange-Servernamen für diesen Store.
        /// </summary>
        string ExchangeServerName { get; }

        /// <summary>
        /// Liefert die Smtp-Adresse der dazugehörenden Mailbox.
        /// </summary>
        string SmtpAddress { get; }

        /// <summary>
        /// Gibt an, ob dieser Store im Offlinemodus betrieben wird. True, falls eine Offlinedatei vorhanden ist.
        /// </summary>
        bool IsCachedExchange { get; }

        /// <summary>
        /// Gibt an ob der Store in der aktuellen Session online erreichbar ist.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Gibt an, ob volle Zugriffssrechte für den Store vorliegen (bei Delegaten).
        /// </summary>
        bool HasFullAccess { get; }

        /// <summary>
        /// Gibt an, ob der Store offline betrieben wird. Falls der Store online ist, gibt diese Eigenschaft ebenfalls unterschieden ob der Store der Standardstore oder
        /// in einer temporären MAPI-Session online geöffnet wurde.
        /// </summary>
        ExchangeStoreOnlineMode OnlineMode { get; }

        /// <summary>
        /// Gibt den Rootordner zurück.
        /// </summary>
        /// <returns></returns>
        IMapiFolder GetRootFolder();
    }
}
