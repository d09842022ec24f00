using System;
using System.Collections.Generic;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für eine Collection/Sammlung von zu einem Folder untergeordneten MAPI Folders.
    /// Teiltypen sind hier ein IMapiFolder-Element.
    /// </summary>
    /// <!-- Automatische Übernahme von PelranixWrapper-->
    public interface IMapiFolderCollection : IDisposable , IEnumerable<IMapiFolder>, IEnumerator<IMapiFolder>
    {

        /// <summary>
        /// Liefert das dieser Folderliste übergeordnete Folderobjekt.
        /// </summary>
        IMapiFolder Parent { get; }


        /// <summary>
        /// Liefert die Anzahl der Mapiolder dieser Ebene.
        /// </summary>
        int Count { get; }


        /// <summary>
        /// Liefert einen Wrapper zu einem Subfolder des Folders.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>MapiFolder Objekt.</returns>
        IMapiFolder this[int index] { get; }


        /// <summary>
        /// Fügt einen neuen Subfolder zur aktuell angezeigten Ordnerebene hinzu.
        /// </summary>
        /// <param name="displayName">Anzuzeigender Name im Wrappercontext.</param>
        /// <param name="folderType">Type des hinzuzufügenden Folders.</param>
        /// <returns>Wrapper des hinzugefügten Folders.</returns>
        IMapiFolder Add( string displayName, OlDefaultFolders folderType );
       
    }
}
