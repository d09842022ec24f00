using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für die Adressbuch-Infos so einer Mapi-Umgebung.
    /// </summary>
    /// <!-- automatisch von IPelranixWrapper übernommen-->
    public interface IAddressBook : IDisposable
    {

        /// <summary>
        /// Liefert die globale Adressliste.
        /// </summary>
        /// <returns>Globale Adressliste.</returns>
        IAddressList GetGlobalAddressList();
        
        /// <summary>
        /// Liefert die persönlichen Adressliste.
        /// </summary>
        /// <returns>Persönliche Adressliste.</returns>
        IAddressList GetPersonalAddressList();

    }
}
