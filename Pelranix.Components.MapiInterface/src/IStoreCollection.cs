using System;
using System.Collections.Generic;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für eine Sammlung von Store Elementen.
    /// </summary>
    /// <!-- automatisch von IPelranixWrapper übernommen-->
    public interface IStoreCollection : IDisposable, IEnumerable<IStore>
    {

        /// <summary>
        /// Liefert die Anzahl der Elemente.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Indizierer für die Listenelemente.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>Element in der Sammlung.</returns>
        IStore this[int index] { get; }

        /// <summary>
        /// Fügt der Sammlung einen Pst-Store hinzu.
        /// </summary>
        /// <param name="filePath">Dateiname des Stores.</param>
        /// <param name="displayName">Name des Stores im Wrappercontext.</param>
        /// <returns>Erzeugter Store.</returns>
        IStore AddPstStore(string filePath, string displayName);

        /// <summary>
        /// Fügt der Sammlung einen Store für ein Benutzerpostfach hinzu, auf das das angemeldete Konto Zugriffsrechte besitzt.
        /// </summary>
        /// <param name="userNameOrAddress">Postfachinhaber. Hier kann dessen Name bzw. dessen SMTP-Adresse eingesetzt werden.</param>
        /// <returns>Erzeugter Store.</returns>
        IStore AddDelegateExchangeMailboxStore(string userNameOrAddress);

        /// <summary>
        /// Fügt der Sammlung einen Store für ein Benutzerpostfach hinzu, auf das das angemeldete Konto Zugriffsrechte besitzt.
        /// </summary>
        /// <param name="userNameOrAddress">Postfachinhaber. Hier kann dessen Name bzw. dessen SMTP-Adresse eingesetzt werden.</param>
        /// <param name="ex2013Username">Benutzername in der Exchange2013-Umbebung: DOMAIN\USERNAME</param>
        /// <param name="ex2013Password">Passwort für das Exchangekonto.</param>
        /// <returns>Erzeugter Store.</returns>
        IStore AddDelegateExchangeMailboxStore(string userNameOrAddress, string ex2013Username, string ex2013Password);

    }
}
