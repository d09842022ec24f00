using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für die Adressbuch-Liste einer Mapi-Umgebung.
    /// </summary>
    /// <!-- automatisch von IPelranixWrapper übernommen-->
    public interface IAddressList : IDisposable
    {
        /// <summary>
        /// Liefert die einzelnen IAdressEntry Elemente der Liste.
        /// </summary>
        /// <returns>IAddressEntryCollection.</returns>
        IAddressEntryCollection GetAddressEntries();
    }
}
