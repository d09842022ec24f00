using System;
using System.Collections;
using System.Collections.Generic;
namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für eine Sammlung von Adressbuch-Elementen einer Mapi-Umgebung.
    /// </summary>
    /// <!-- automatisch von IPelranixWrapper übernommen-->
    public interface IAddressEntryCollection : IEnumerable<IAddressEntry>
    {

        /// <summary>
        /// Indizierer für die Listenelemente.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>IAddress Element.</returns>
        IAddressEntry this[int index] { get; }

        /// <summary>
        /// Liefert die Anzahl der Elemente.
        /// </summary>
        int Count { get; }
     
    }
}
