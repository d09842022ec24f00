using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für ein Folder (Ordner) in einem MAPI Store.
    /// </summary>
    /// <!-- Automatische Übernahme von PelranixWrapper-->
    public interface IMapiFolder : IDisposable
    {
        /// <summary>
        /// Pascalcaseeigenschaft für die zuweisende Anwendung.
        /// </summary>
        IApplication Application { get; }

        /// <summary>
        /// Liefert den vollständigen Pfad des Folders zurück.
        /// </summary>
        string FullFolderPath { get; }

        /// <summary>
        /// Liefert den gültigen Ordnernamen zurück.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Liefert die Anzahl der Elemente in diesem Folder.
        /// </summary>
        int ItemCount { get; }

        /// <summary>
        /// Liefert die Anzahl der Unterordner.
        /// </summary>
        int SubFolderCount { get; }

        /// <summary>
        /// Liefert das MAPI EntryID dieses Folders im internen Format.
        /// </summary>
        string EntryId { get; }


        /// <summary>
        /// Liefert ein Core-Mapi StoreID des zugehörigen Stores im internen Format.
        /// </summary>
        string StoreId { get;}


        /// <summary>
        /// Property, die den default Message-Class Type des Folders zurückgibt.
        /// </summary>
        OlItemType DefaultItemType { get; }
        
        /// <summary>
        /// Gibt an, ob der Ordner ein Verweis auf einen anderen Ordner ist. True, falls der Ordner ein Verweis ist.
        /// </summary>
        bool IsShortcut { get; }


        /// <summary>
        /// Zugriff auf die unmittelbar untergeordneten Ordner.
        /// </summary>
        /// <returns>IMapiFolderCollection.</returns>
        IMapiFolderCollection SubFolders { get; }


        #region Methoden

        /// <summary>
        /// Liefert ein Originales PelranixMapiFolder Objekt im Status unlinked zurück.
        /// </summary>
        /// <returns>Original PelranixMapiFolder Objekt in Statusunlinked.</returns>
        object GetOriginalPelranixMapiFolderUnlinkedAsObject();

        /// <summary>
        /// Liefert die Serialisierten Informationen zum Auffinden des Folders zurück.
        /// </summary>
        /// <returns>Serialisierte Informationen zum Auffinden des Folders zurück.</returns>
        MapiFolderSerializable GetMapiFolderSerializable();

        /// <summary>
        /// Liefert ein Originales Com-Folder-Objekt zurück.
        /// </summary>
        /// <returns>Originales Com-Folder-Objekt.</returns>
        object GetOriginalOutlookMapiFolderCom();


        /// <summary>
        /// Löscht alle Elemente dieses Ordners
        /// </summary>
        void DeleteItems();


        /// <summary>
        /// Ruft die Elemente dieses Ordners ab.
        /// </summary>
        /// <returns>Elemente des Folders.</returns>
        IItemCollection GetItems();


        /// <summary>
        /// Fügt dem Ordner einen neuen Unterordner hinzu.
        /// </summary>
        /// <param name="folderName">Name des neuen Ordners.</param>
        /// <param name="folderType">Ordnertype des neuen Ordners.</param>
        /// <returns>Neue Ordnerinstanz.</returns>
        IMapiFolder AddFolder(string folderName, OlDefaultFolders folderType);


        /// <summary>
        /// Fügt dem Ordner einen neuen Unterordner hinzu.
        /// </summary>
        /// <param name="folderName">Name des neuen Ordners.</param>
        /// <param name="itemType">Elementtyp des neuen Ordners.</param>
        /// <returns>Neue Ordnerinstanz.</returns>
        IMapiFolder AddFolder(string folderName, OlItemType itemType);


        /// <summary>
        /// Gibt an, ob der Unterordner vorhanden ist. Dieser kann aus mehreren Ordnerebenen bestehen.
        /// </summary>
        /// <param name="subFolderName">Name des UnterordnerNamen.</param>
        /// <returns>True, falls der UnterordnerNamen vorhanden ist.</returns>
        bool SubFolderExist(string subFolderName);

        #endregion

    }
}
