/*
 * Stands in for a real IApplication when no MAPI connection could be made, so callers can keep
 * working against the same interface. It holds the MapiNoConnectionException that describes the
 * failed attempt and returns it through VerifyMapiConnectionTest, while NoConnectionToMapi reports
 * true. Folder, profile and address-book lookups return null, name properties return the fixed
 * NoApplicationString, and Exchange server names return empty strings. The temporary-session
 * methods instead return an empty NoConnectionStoreCollection or a NoConnectionStore, whose root
 * is a NoConnectionFolder, so code that walks stores and folders gets placeholder objects rather
 * than null there. Progress events fire only when a caller invokes the On methods.
 */
using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Klasse zum Ersetzen eines IApplications, falls keine Verbindung zum Mapi aufbaubar war.
    /// </summary>
    /// <!-- Automatische Übernahme von PelranixWrapper-->
    public class NoConnectionApplication : IApplication
    {

        /// <summary>
        /// The exception is stored as given without a check, so passing null makes
        /// VerifyMapiConnectionTest return null.
        /// </summary>
        public NoConnectionApplication(MapiNoConnectionException exception)
        {
            m_Exception = exception;
        }


        /// <summary>
        /// Name der Anwendung.
        /// </summary>
        public const string NoApplicationString = "Es konnte keine Mapi-Instanz initiiert werden.";


        /// <summary>
        /// Handed back unchanged by VerifyMapiConnectionTest so callers can show why the connection
        /// failed.
        /// </summary>
        private MapiNoConnectionException m_Exception;


        #region IApplication Member


        /// <summary>
        /// Returns null without showing any dialog, so callers must handle a missing folder.
        /// </summary>
        public IMapiFolder PickFolder(System.Windows.Forms.IWin32Window owner)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any pair of ids.
        /// </summary>
        public IMapiFolder GetFolderFromID(string entryID, string storeID)
        {
            return null;
        }

        /// <summary>
        /// Returns null, unlike GetStoresOfTemporarySession, which returns an empty collection;
        /// code iterating the standard session must check for null first.
        /// </summary>
        public IStoreCollection GetStoresOfStandardSession()
        {
            return null;
        }

        /// <summary>
        /// Each standard folder name returns the same message text, so the text appears wherever a
        /// folder name would be displayed.
        /// </summary>
        public string StandardNameInbox
        {
            get { return NoApplicationString; }
        }

        public string StandardNameDraft
        {
            get { return NoApplicationString; }
        }

        public string StandardNameSent
        {
            get { return NoApplicationString; }
        }

        public string StandardNameOutbox
        {
            get { return NoApplicationString; }
        }

        public string StandardNameContact
        {
            get { return NoApplicationString; }
        }

        public string StandardNameCalendar
        {
            get { return NoApplicationString; }
        }

        public string StandardNameNote
        {
            get { return NoApplicationString; }
        }

        public string StandardNameTask
        {
            get { return NoApplicationString; }
        }

        public string StandardNameJunk
        {
            get { return NoApplicationString; }
        }

        public string StandardNameDeleted
        {
            get { return NoApplicationString; }
        }

        public string StandardNameTrash
        {
            get { return NoApplicationString; }
        }

        #endregion

        #region IApplication Members


        public bool NoConnectionToMapi
        {
            get { return true; }
        }

        public MapiNoConnectionException VerifyMapiConnectionTest
        {
            get { return m_Exception; }
        }

        #endregion

        #region IApplication Members

        /// <summary>
        /// Liefert den Namen eines Standardordners-
        /// </summary>
        /// <param name="itemType">Gewünschter Elementtyp.</param>
        /// <returns>Name des Standardordners.</returns>
        public string GetStandardFolderNameOfItemType(OlItemType itemType)
        {
            // Without a connection there is no language-specific name, so the enum member name is
            // returned: OlItemType.olMailItem gives "olMailItem", and unkown gives "unkown".
            return itemType.ToString();
        }

        #endregion

        #region IApplication Members


        /// <summary>
        /// Both profile names return the message text rather than an empty string.
        /// </summary>
        public string DefaultProfileName
        {
            get { return NoApplicationString; }
        }

        public string CurrentProfileName
        {
            get { return NoApplicationString; }
        }

        /// <summary>
        /// Returns null, so a caller checking a PST through the profile must test for null before
        /// calling GetPstExists.
        /// </summary>
        public IProfile GetCurrentProfile()
        {
            return null;
        }

        #endregion

        #region IApplication Members

        /// <summary>
        /// The address book and both global address list members return null.
        /// </summary>
        public IAddressBook GetAddressBook()
        {
            return null;
        }

        public IAddressEntryCollection GetGlobalAddressListAsAddressEntryCollection()
        {
            return null;
        }

        public IAddressEntryCollection GlobalAddressList
        {
            get { return null; }
        }

        #endregion

        #region IProgressEventsT2Ex Members


        /// <summary>
        /// Occurs on the start of an observable operation.
        /// </summary>
        public event EventHandler<Pelranix.GlobalInterfaces.ProgressStartEventArgs> ProgressStart;

        /// <summary>
        /// Occurs on progress during an observable operation.
        /// </summary>
        public event EventHandler<Pelranix.GlobalInterfaces.ProgressOccuredEventArgs> ProgressOccured;

        /// <summary>
        /// Occurs at the end of an observable operation.
        /// </summary>
        public event EventHandler<Pelranix.GlobalInterfaces.ProgressFinishedEventArgs> ProgressFinished;


        /// <summary>
        /// Meldet den Start eines Arbeitsvorganges.
        /// </summary>
        /// <param name="progressStartEventArgs">EventArgs zum Ereignis.</param>
        public void OnProgressStart(Pelranix.GlobalInterfaces.ProgressStartEventArgs progressStartEventArgs)
        {
            // Raising is skipped when no handler is subscribed, because invoking a null delegate
            // would throw a NullReferenceException.
            if( this.ProgressStart != null )
            {
                ProgressStart(this, progressStartEventArgs);
            }
        }

        /// <summary>
        /// Meldet den Start eines Arbeitsvorganges.
        /// </summary>
        /// <param name="message">Arbeitsvorgang.</param>
        public void OnProgressStart(string message)
        {
            if (this.ProgressStart != null)
            {
                // The string overloads wrap the message in new event args before raising, so
                // handlers always receive an args object.
                ProgressStart(this, new Pelranix.GlobalInterfaces.ProgressStartEventArgs(message));
            }
        }

        /// <summary>
        /// Meldet den Fortschritt eines Arbeitsvorganges.
        /// </summary>
        /// <param name="progressOccuredEventArgs">EventArgs zum Ereignis.</param>
        public void OnProgressOccured(Pelranix.GlobalInterfaces.ProgressOccuredEventArgs progressOccuredEventArgs)
        {
            if (this.ProgressOccured != null)
            {
                ProgressOccured(this, progressOccuredEventArgs);
            }
        }

        /// <summary>
        /// Meldet den Fortschritt eines Arbeitsvorganges.
        /// </summary>
        /// <param name="message">Arbeitsvorgang.</param>
        public void OnProgressOccured(string message)
        {
            if (this.ProgressOccured != null)
            {
                ProgressOccured(this, new Pelranix.GlobalInterfaces.ProgressOccuredEventArgs(message));
            }
        }

        /// <summary>
        /// Meldet das Beenden eines Arbeitsvorganges.
        /// </summary>
        /// <param name="progressFinishedEventArgs">EventArgs zum Ereignis.</param>
        public void OnProgressFinished(Pelranix.GlobalInterfaces.ProgressFinishedEventArgs progressFinishedEventArgs)
        {
            if (this.ProgressFinished != null)
            {
                ProgressFinished(this, progressFinishedEventArgs);
            }
        }

        /// <summary>
        /// Meldet das Beenden eines Arbeitsvorganges.
        /// </summary>
        /// <param name="message">Arbeitsvorgang.</param>
        public void OnProgressFinished(string message)
        {
            if (this.ProgressFinished != null)
            {
                ProgressFinished(this, new Pelranix.GlobalInterfaces.ProgressFinishedEventArgs(message));
            }
        }
        #endregion

        #region IDisposable Members


        /// <summary>
        /// Holds no native resources, so disposing does nothing and may be repeated.
        /// </summary>
        public void Dispose()
        {
            // Nothing to do here
            return;
        }

        #endregion


        #region IApplication Members

        public IStoreCollection GetStoresOfTemporarySession()
        {
            // Writes a timestamped trace line so calls made while disconnected can be spotted in
            // the trace output.
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + " - " + "MapiInterface.NoConnectionApplication.GetStoresOfTemporarySession() called");
            // A new empty collection is returned on each call; iterating it yields nothing and its
            // Count is 0.
            return new NoConnectionStoreCollection();
        }

        public IStore AddPstStoreOfTemporarySession(string filePath, string displayName)
        {
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + " - " + "MapiInterface.NoConnectionApplication.AddPstStoreOfTemporarySession() called");
            // filePath is not used; the store is named after displayName, so "Archiv" gives a
            // store whose DisplayName is "Archiv - Zugriff auf den Store nicht möglich.".
            return new NoConnectionStore(displayName, null, this);
        }

        public IStore AddExchangeUserStoreWithTemporarySession(string userNameOrAddress)
        {
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + " - " + "MapiInterface.NoConnectionApplication.AddExchangeUserStoreWithTemporarySession() called");
            // The mailbox name or address becomes the store name of the placeholder.
            return new NoConnectionStore(userNameOrAddress, null, this);
        }

        public string ExchangeServerDN
        {
            get
            {
                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + " - " + "MapiInterface.NoConnectionApplication.ExchangeServerDN() called");
                // Returns an empty string rather than the message text, unlike the profile names.
                return String.Empty;
            }
        }

        public string ExchangeMailboxServerName
        {
            get
            {
                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + " - " + "MapiInterface.NoConnectionApplication.ExchangeMailboxServerName() called");
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns null; no lookup is attempted from the serialized data.
        /// </summary>
        public IMapiFolder GetFolder(MapiFolderSerializable mapiFolderSerializable)
        {
            return null;
        }
        #endregion
    }
}
