/*
 * Implements the MAPI application on Redemption sessions and the Outlook object model. The
 * constructor logs on the default session and records each check as a detail of one
 * MapiNoConnectionException. If any check failed, it disposes itself and throws that exception.
 * Standard folder names are read from the mailbox on every access. A second session for extra
 * stores is created on the first request and stays logged on until Dispose, which logs off both
 * sessions. PelranixOutlook holds one shared Outlook application, created on first use under a
 * lock.
 */
using System;
using System.Windows.Forms;
using Pelranix.Components.MapiInterface;
using Pelranix.GlobalInterfaces;
using Redemption;

namespace Pelranix.Components.Tools.MSOffice.Outlook11
{
	/// <summary>
	/// MAPI-Anwendung über Outlook und Redemption: Standardsitzung des Standardprofils, eine
	/// temporäre Sitzung für zusätzliche Stores (PST, Postfächer), Ordner über ihre IDs in allen
	/// bekannten Stores.
	/// </summary>
	public class ApplicationClass : IApplication
	{
		/// <summary>
		/// Logged on in the constructor and used by every folder, name, profile and address book
		/// lookup.
		/// </summary>
		readonly RDOSession m_Session = new RDOSessionClass();
		/// <summary>
		/// Stays null until GetStoresOfTemporarySession first runs.
		/// </summary>
		RDOSession m_TemporarySession;
		/// <summary>
		/// Collects every connection check; the constructor throws it, and VerifyMapiConnectionTest
		/// exposes it.
		/// </summary>
		readonly MapiNoConnectionException m_VerifyMapiConnectionTest = new MapiNoConnectionException("Keine Verbindung zum MAPI-Profil.");

		/// <summary>
		/// Raised only by GetStoresOfStandardSession.
		/// </summary>
		public event EventHandler<ProgressStartEventArgs> ProgressStart;
		public event EventHandler<ProgressOccuredEventArgs> ProgressOccured;
		public event EventHandler<ProgressFinishedEventArgs> ProgressFinished;

		/// <summary>
		/// Meldet sich am Standardprofil an; mit verifyConnection werden zusätzlich die
		/// Standardordner über Outlook und Redemption geöffnet. Schlägt eine Prüfung fehl, wird die
		/// MapiNoConnectionException mit allen Details geworfen.
		/// </summary>
		public ApplicationClass(bool verifyConnection)
		{
			// The detail starts with its success text; SetDetails in the catch overwrites it only
			// if Logon throws.
			MapiNoConnectionException.Details logon = m_VerifyMapiConnectionTest.AddDetailException("MAPI-Anmeldung", "Die Anmeldung am Standardprofil verlief erfolgreich.");
			try
			{
				m_Session.Logon();
			}
			catch (Exception ex)
			{
				logon.SetDetails("Die Anmeldung am Standardprofil verlief nicht erfolgreich.", "Keine Verbindung zum Postfach", ex.Message, "Prüfen Sie das Standardprofil und das Postfach.", ex);
			}
			// The folder check runs only when requested and after a successful logon, since it
			// needs the session.
			if (verifyConnection && !m_VerifyMapiConnectionTest.HasError())
			{
				MapiNoConnectionException.Details folders = m_VerifyMapiConnectionTest.AddDetailException("Standardordner", "Die Standardordner des Postfachs sind erreichbar.");
				try
				{
					// Opens the deleted-items folder through Outlook and the inbox through
					// Redemption and releases both at once; only whether opening throws matters.
					ComRelease.Release(PelranixOutlook.GetFolderPrivateDeletedItems);
					ComRelease.Release(m_Session.GetDefaultFolder(rdoDefaultFolders.olFolderInbox));
				}
				catch (Exception ex)
				{
					folders.SetDetails("Die Standardordner des Postfachs sind nicht erreichbar.", "Outlook-Zugriff gestört", ex.Message, "Prüfen Sie, ob Outlook mit dem Standardprofil startet.", ex);
				}
			}
			if (m_VerifyMapiConnectionTest.HasError())
			{
				// Disposing before the throw logs off any session that did log on, since the
				// caller never receives an object to dispose.
				Dispose();
				throw m_VerifyMapiConnectionTest;
			}
		}

		public MapiNoConnectionException VerifyMapiConnectionTest { get { return m_VerifyMapiConnectionTest; } }
		public bool NoConnectionToMapi { get { return false; } }
		public string DefaultProfileName { get { return m_Session.ProfileName; } }
		public string CurrentProfileName { get { return m_Session.ProfileName; } }
		public string ExchangeServerDN { get { return m_Session.Stores.DefaultStore.ServerDN; } }
		public string ExchangeMailboxServerName { get { return m_Session.ExchangeMailboxServerName; } }

		/// <summary>Name eines Standardordners, wie ihn das Postfach führt (deutsch: "Posteingang" ...).</summary>
		string DefaultFolderName(rdoDefaultFolders folder)
		{
			// The folder is released in finally, even when reading Name throws; the name comes in
			// the mailbox's language.
			RDOFolder f = m_Session.GetDefaultFolder(folder);
			try { return f.Name; }
			finally { ComRelease.Release(f); }
		}

		public string GetStandardFolderNameOfItemType(OlItemType itemType)
		{
			// Takes the folder-type number from Outlook11Folder.FolderTypeOfItemType as the same
			// number in rdoDefaultFolders.
			return DefaultFolderName((rdoDefaultFolders)Outlook11Folder.FolderTypeOfItemType(itemType));
		}

		public string StandardNameInbox { get { return DefaultFolderName(rdoDefaultFolders.olFolderInbox); } }
		public string StandardNameDraft { get { return DefaultFolderName(rdoDefaultFolders.olFolderDrafts); } }
		public string StandardNameSent { get { return DefaultFolderName(rdoDefaultFolders.olFolderSentMail); } }
		public string StandardNameOutbox { get { return DefaultFolderName(rdoDefaultFolders.olFolderOutbox); } }
		public string StandardNameContact { get { return DefaultFolderName(rdoDefaultFolders.olFolderContacts); } }
		public string StandardNameCalendar { get { return DefaultFolderName(rdoDefaultFolders.olFolderCalendar); } }
		public string StandardNameNote { get { return DefaultFolderName(rdoDefaultFolders.olFolderNotes); } }
		public string StandardNameTask { get { return DefaultFolderName(rdoDefaultFolders.olFolderTasks); } }
		public string StandardNameJunk { get { return DefaultFolderName(rdoDefaultFolders.olFolderJunk); } }
		public string StandardNameDeleted { get { return DefaultFolderName(rdoDefaultFolders.olFolderDeletedItems); } }
		/// <summary>
		/// Trash and Deleted name the same mailbox folder.
		/// </summary>
		public string StandardNameTrash { get { return StandardNameDeleted; } }

		/// <summary>Die Stores des Standardprofils; meldet den Fortschritt über die Progress-Ereignisse.</summary>
		public IStoreCollection GetStoresOfStandardSession()
		{
			// Each progress event is raised only when a handler is attached.
			if (ProgressStart != null) ProgressStart(this, new ProgressStartEventArgs("Stores des Standardprofils lesen"));
			var stores = new Outlook11StoreCollection(this, m_Session, ExchangeStoreOnlineMode.OnlineInStandardSession);
			// Each store is disposed after its name is reported; the collection itself goes to the
			// caller, who disposes it.
			foreach (IStore store in stores)
			{
				if (ProgressOccured != null) ProgressOccured(this, new ProgressOccuredEventArgs("MapiStore: " + store.DisplayName));
				store.Dispose();
			}
			if (ProgressFinished != null) ProgressFinished(this, new ProgressFinishedEventArgs(stores.Count + " Stores gelesen"));
			return stores;
		}

		/// <summary>
		/// Die Stores der temporären Sitzung (für das Postfach des Profilbenutzers angelegt). Die
		/// Sitzung bleibt bis zum Dispose der Anwendung angemeldet, damit hinzugefügte Stores über
		/// GetFolderFromID erreichbar bleiben.
		/// </summary>
		public IStoreCollection GetStoresOfTemporarySession()
		{
			// The first call logs a new session on to the current user's Exchange mailbox on the
			// default session's server; later calls reuse it.
			if (m_TemporarySession == null)
			{
				RDOSession session = new RDOSessionClass();
				session.LogonExchangeMailbox(m_Session.CurrentUser.Address, m_Session.ExchangeMailboxServerName);
				// Assigned only after LogonExchangeMailbox succeeds, so a failed logon leaves the
				// field null and the next call tries again.
				m_TemporarySession = session;
			}
			return new Outlook11StoreCollection(this, m_TemporarySession, ExchangeStoreOnlineMode.OnlineInTemporarySession);
		}

		public IStore AddPstStoreOfTemporarySession(string filePath, string displayName)
		{
			// The collection wrapper is disposed after adding, while the store stays reachable
			// through the temporary session, which remains logged on.
			using (IStoreCollection stores = GetStoresOfTemporarySession()) return stores.AddPstStore(filePath, displayName);
		}

		public IStore AddExchangeUserStoreWithTemporarySession(string userNameOrAddress)
		{
			using (IStoreCollection stores = GetStoresOfTemporarySession()) return stores.AddDelegateExchangeMailboxStore(userNameOrAddress);
		}

		/// <summary>Der Ordner über EntryID und StoreID in einem bekannten Store; null, wenn es ihn nicht gibt.</summary>
		public IMapiFolder GetFolderFromID(string entryID, string storeID)
		{
			// Any exception, such as unknown IDs, is written to the trace at level Fehler and
			// returned as null.
			try
			{
				return new Outlook11Folder(this, m_Session.GetFolderFromID(entryID, storeID));
			}
			catch (Exception ex)
			{
				Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "ApplicationClass.GetFolderFromID: Ordner nicht gefunden " + entryID + "/" + storeID, ex.Message);
				return null;
			}
		}

		public IMapiFolder GetFolder(MapiFolderSerializable mapiFolderSerializable)
		{
			return GetFolderFromID(mapiFolderSerializable.EntryID, mapiFolderSerializable.StoreID);
		}

		public IMapiFolder PickFolder(IWin32Window owner)
		{
			// The owner's handle parents the picker, or 0 without an owner; a null result from
			// PickFolder gives null.
			RDOFolder folder = m_Session.PickFolder(Type.Missing, "Ordner auswählen", owner == null ? 0 : (int)owner.Handle);
			return folder == null ? null : new Outlook11Folder(this, folder);
		}

		public IAddressBook GetAddressBook() { return new Outlook11AddressBook(m_Session.AddressBook); }
		public IAddressEntryCollection GetGlobalAddressListAsAddressEntryCollection()
		{
			// The address book and list wrappers are disposed on return; the returned entry
			// collection belongs to the caller.
			using (IAddressBook book = GetAddressBook())
			using (IAddressList list = book.GetGlobalAddressList())
				return list.GetAddressEntries();
		}
		public IAddressEntryCollection GlobalAddressList { get { return GetGlobalAddressListAsAddressEntryCollection(); } }
		public IProfile GetCurrentProfile() { return new Outlook11Profile(m_Session); }

		/// <summary>Meldet beide Sitzungen ab.</summary>
		public void Dispose()
		{
			// Checking LoggedOn lets Dispose run after a failed logon, as the constructor does,
			// and run more than once.
			if (m_TemporarySession != null && m_TemporarySession.LoggedOn) m_TemporarySession.Logoff();
			if (m_Session.LoggedOn) m_Session.Logoff();
		}
	}

	/// <summary>
	/// Die gemeinsame Outlook-Instanz und ihre Standardordner.
	/// </summary>
	public static class PelranixOutlook
	{
		static Microsoft.Office.Interop.Outlook.Application s_OA;
		static readonly object s_Lock = new object();

		public static Microsoft.Office.Interop.Outlook.Application OA
		{
			// The lock ensures concurrent first calls create one Outlook application; later calls
			// return the same instance.
			get { lock (s_Lock) return s_OA ?? (s_OA = new Microsoft.Office.Interop.Outlook.ApplicationClass()); }
		}

		/// <summary>Der Ordner "Gelöschte Elemente" des Standardpostfachs.</summary>
		public static Microsoft.Office.Interop.Outlook.MAPIFolder GetFolderPrivateDeletedItems
		{
			// Each read fetches the namespace and folder anew; the caller releases the folder, as
			// the constructor does.
			get { return OA.GetNamespace("MAPI").GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderDeletedItems); }
		}

		public static Microsoft.Office.Interop.Outlook.MailItem CreateMailItem()
		{
			// The cast holds because olMailItem is the requested item type.
			return (Microsoft.Office.Interop.Outlook.MailItem)OA.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
		}
	}
}
