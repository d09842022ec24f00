using System;
using System.Collections.Generic;
using Pelranix.Components.MapiInterface.Items;


namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für eine Sammlung von Elementen in einem Mapi Wrapper.
    /// </summary>
    public interface IItemCollection : IDisposable, IEnumerable<object>, IEnumerator<object>
    {
        /// <summary>
        /// Erzeugt ein neues Element in der Sammlung.
        /// </summary>
        /// <returns>Erzeugtes Element.</returns>
        object CreateNewItem();

        /// <summary>
        /// Liefert das originale Com-Item-Collection-Objekt.
        /// </summary>
        object OriginalComItems { get; }

        /// <summary>
        /// Indizierer für die Listenelemente.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>Element in der Sammlung.</returns>
        IBaseItem this[int index] { get; }

        /// <summary>
        /// Liefert die Anzahl der Elemente.
        /// </summary>
        int Count { get; }
    }
}
