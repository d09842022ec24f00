using System;
using System.Windows.Forms;

using Pelranix.GlobalInterfaces;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für eine MAPI Anwendung. 
    /// </summary>
    /// <!-- automatisch von IPelranixWrapper übernommen-->
    public interface IApplication : IProgressEventsT2Ex, IDisposable
    {

        /// <summary>
        /// Liefert den sprachspezifischen Namen des Elementtyps.
        /// </summary>
        /// <param name="itemType">Elementtyp.</param>
        /// <returns>Name des Standardordners.</returns>
        string GetStandardFolderNameOfItemType(OlItemType itemType);


        /// <summary>
        /// Liefert das Default-Profil des hinterlegten Mapi-Interfaces.
        /// </summary>
        /// <returns>Name des Default-Profils.</returns>
        string DefaultProfileName { get; }
        
        
        /// <summary>
        /// Liefert das aktuelle verwendetet Profil.
        /// </summary>
        /// <returns>Zurzeit verwendetes Profil.</returns>
        string CurrentProfileName { get; }

        /// <summary>
        /// Liefert die Serveradresse des Exchange-Servers.
        /// </summary>
        string ExchangeServerDN { get; }

        /// <summary>
        /// Liefert den Namen de Exchange Mailboxservers.
        /// </summary>
        string ExchangeMailboxServerName { get; }

        /// <summary>
        /// Zeigt die Ordnerauswahl an und liefert den gewählten Folder.
        /// </summary>
        /// <param name="owner">Anzuzeigender Owner des Dialogfensters.</param>
        /// <returns>Gefundener Folder des Mapi Wrappers.</returns>
        IMapiFolder PickFolder( IWin32Window owner );
        
        /// <summary>
        /// Liefert den Folder über die EntryID und den Store.
        /// </summary>
        /// <param name="entryID">EntryID.</param>
        /// <param name="storeID">StoreID.</param>
        /// <returns>MAPIInterface.IMapiFolder object.</returns>
        IMapiFolder GetFolderFromID( string entryID, string storeID );

        /// <summary>
        /// Liefert den Folder von dem Mapi-Wrapper Serialisierbare Informationen vorliegen.
        /// </summary>
        /// <param name="mapiFolderSerializable">Container des verwendeten Mapi Wrappers.</param>
        /// <returns>Mapi-Wrapper Folder.</returns>
        IMapiFolder GetFolder(MapiFolderSerializable mapiFolderSerializable); 


        /// <summary>
        /// Liefert die Stores des aktuellen Hauptprofils zurück.
        /// </summary>
        /// <returns>In der Standardsession gefundene Stores.</returns>
        IStoreCollection GetStoresOfStandardSession();

        /// <summary>
        /// Fügt einen Pst-Store über den temporäten MAPI-Login hinzu.
        /// </summary>
        /// <param name="filePath">Dateipfad der PST-Datei.</param>
        /// <param name="displayName">Name des Stores im Kontext des Wrappers.</param>
        /// <returns>Hinzugefügter Store.</returns>
        IStore AddPstStoreOfTemporarySession(string filePath, string displayName);

        /// <summary>
        /// Fügt einen Exchange-Store über den temporären MAPI-Login hinzu.
        /// </summary>
        /// <param name="userNameOrAddress">Benutzername oder Adresse des Postfachs.</param>
        /// <returns>Hinzugefügter Store.</returns>
        IStore AddExchangeUserStoreWithTemporarySession(string userNameOrAddress);

        
        /// <summary>
        /// Liefert die Stores der aktuellen temporären MAPI-Session.
        /// </summary>
        /// <returns>Gefundene Stores in der temporären Session.</returns>
        IStoreCollection GetStoresOfTemporarySession();


        /// <summary>
        /// Liefert das Adreßbuchobjekt.
        /// </summary>
        /// <returns>Adressbuch der aktuellen Sitzung.</returns>
        IAddressBook GetAddressBook();

        /// <summary>
        /// Liefert das aktuelle MApi-Profil.
        /// </summary>
        /// <returns>Profil.</returns>
        IProfile GetCurrentProfile();

        /// <summary>
        /// Liefert die globale Adressliste.
        /// </summary>
        /// <returns>Globale Adressliste.</returns>
        IAddressEntryCollection GetGlobalAddressListAsAddressEntryCollection();

        /// <summary>
        /// Liefert die globale Adressliste.
        /// </summary>
        IAddressEntryCollection GlobalAddressList { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Posteingangs.
        /// </summary>
        string StandardNameInbox { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Entwürfeordners.
        /// </summary>
        string StandardNameDraft { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Ordners gesendete Elemente.
        /// </summary>
        string StandardNameSent { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Ausgangs.
        /// </summary>
        string StandardNameOutbox { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Kontaktordners.
        /// </summary>
        string StandardNameContact { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Kalenders.
        /// </summary>
        string StandardNameCalendar { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Notizenordners.
        /// </summary>
        string StandardNameNote { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Aufgabenordners.
        /// </summary>
        string StandardNameTask { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Junk-Ordners.
        /// </summary>
        string StandardNameJunk { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Ordners gelöschte Elemente.
        /// </summary>
        string StandardNameDeleted { get; }

        /// <summary>
        /// Liefert den Namen des standardmäßigen Papierkorbs.
        /// </summary>
        string StandardNameTrash { get; }


        /// <summary>
        /// Prüfung der Verbindung.
        /// </summary>
        bool NoConnectionToMapi { get; }

        /// <summary>
        /// Aufgetretene Fehler bei der Verbindungsprüfung.
        /// </summary>
        MapiNoConnectionException VerifyMapiConnectionTest { get;}



    }
}
