/*
 * Wraps the Redemption stores of one RDOSession in the program's store interfaces. The collection
 * builds a new Outlook11Store for each index read and passes every store the online mode it was
 * given; the store combines that mode with its StoreKind to report its Exchange store type. The
 * three ways of adding a store (a PST file, a delegate mailbox, or a hosted mailbox with
 * credentials) all go through Add. Add turns any exception into a trace entry and a null result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelranix.Components.MapiInterface;
using Pelranix.GlobalInterfaces;
using Redemption;

namespace Pelranix.Components.Tools.MSOffice.Outlook11
{
	/// <summary>
	/// Ein Store (Postfach oder PST) einer Sitzung.
	/// </summary>
	public class Outlook11Store : IStore
	{
		RDOStore m_Store;
		readonly IApplication m_Application;
		/// <summary>
		/// Given by the collection and the same for every store it creates; among the Exchange
		/// kinds, it decides only whether a primary mailbox counts as standard or additional.
		/// </summary>
		readonly ExchangeStoreOnlineMode m_OnlineMode;

		internal Outlook11Store(IApplication application, RDOStore store, ExchangeStoreOnlineMode onlineMode)
		{
			m_Application = application; m_Store = store; m_OnlineMode = onlineMode;
		}

		bool IsPst { get { return m_Store.StoreKind == TxStoreKind.skPstAnsi || m_Store.StoreKind == TxStoreKind.skPstUnicode; } }

		public IApplication Application { get { return m_Application; } }

		/// <summary>Standardpostfach: olPrimaryExchangeMailbox; weitere oder temporäre Postfächer: t2exExchangeAdditionalMailbox; PST: t2exPersonalFolder.</summary>
		public OlExchangeStoreType ExchangeStoreType
		{
			get
			{
				if (IsPst) return OlExchangeStoreType.t2exPersonalFolder;
				// A primary Exchange mailbox counts as the standard mailbox only in the standard
				// online session. In any other mode it falls through to the next line and is
				// reported as additional, like delegate mailboxes; every other store kind gives
				// unkown.
				if (m_Store.StoreKind == TxStoreKind.skPrimaryExchangeMailbox && m_OnlineMode == ExchangeStoreOnlineMode.OnlineInStandardSession) return OlExchangeStoreType.olPrimaryExchangeMailbox;
				if (m_Store.StoreKind == TxStoreKind.skPrimaryExchangeMailbox || m_Store.StoreKind == TxStoreKind.skDelegateExchangeMailbox) return OlExchangeStoreType.t2exExchangeAdditionalMailbox;
				return OlExchangeStoreType.unkown;
			}
		}

		public string DisplayName { get { return m_Store.Name; } }
		/// <summary>
		/// Stores that are not PST give an empty string here, not null.
		/// </summary>
		public string FilePath { get { return IsPst ? ((RDOPstStore)m_Store).PstPath : ""; } }
		public string StoreId { get { return m_Store.EntryID; } }
		public string LegacyExchangeServerDN { get { return m_Store.ServerDN; } }
		public string LegacyExchangeOwnerAddress { get { return IsPst ? "" : m_Store.Owner.Address; } }
		/// <summary>
		/// Taken from the application rather than from the store, so every Exchange store reports
		/// the same server name.
		/// </summary>
		public string ExchangeServerName { get { return IsPst ? "" : m_Application.ExchangeMailboxServerName; } }
		public string SmtpAddress { get { return IsPst ? "" : m_Store.Owner.SMTPAddress; } }
		/// <summary>
		/// IsCachedExchange and HasFullAccess are fixed values and are not read from the store.
		/// </summary>
		public bool IsCachedExchange { get { return false; } }
		public bool IsOpen { get { return m_Store != null; } }
		public bool HasFullAccess { get { return true; } }
		public ExchangeStoreOnlineMode OnlineMode { get { return m_OnlineMode; } }

		/// <summary>
		/// Starts at IPMRootFolder, the root of the visible folder tree, not at the store's
		/// top-level root.
		/// </summary>
		public IMapiFolder GetRootFolder() { return new Outlook11Folder(m_Application, m_Store.IPMRootFolder); }

		public void Dispose()
		{
			ComRelease.Release(m_Store);
		}
	}

	/// <summary>
	/// Die Stores einer Sitzung. Dispose meldet die Sitzung nicht ab: hinzugefügte Stores bleiben erreichbar.
	/// </summary>
	public class Outlook11StoreCollection : IStoreCollection
	{
		readonly IApplication m_Application;
		readonly RDOSession m_Session;
		readonly ExchangeStoreOnlineMode m_OnlineMode;

		internal Outlook11StoreCollection(IApplication application, RDOSession session, ExchangeStoreOnlineMode onlineMode)
		{
			m_Application = application; m_Session = session; m_OnlineMode = onlineMode;
		}

		/// <summary>
		/// Reads m_Session.Stores on every call, so stores added to the session are counted at
		/// once.
		/// </summary>
		public int Count { get { return m_Session.Stores.Count; } }

		/// <summary>Store über den 0-basierten Index.</summary>
		public IStore this[int index] { get { return new Outlook11Store(m_Application, m_Session.Stores.Item(index + 1), m_OnlineMode); } }

		/// <summary>Hängt die PST-Datei an (sie wird angelegt, wenn es sie nicht gibt); null bei einem Fehler.</summary>
		public IStore AddPstStore(string filePath, string displayName)
		{
			// Type.Missing leaves the password argument out.
			return Add(() => m_Session.Stores.AddPstStoreWithPassword(filePath, Type.Missing, displayName), filePath);
		}

		/// <summary>Öffnet das Postfach eines anderen Benutzers; null, wenn es nicht gefunden wird.</summary>
		public IStore AddDelegateExchangeMailboxStore(string userNameOrAddress)
		{
			return Add(() => m_Session.Stores.AddDelegateExchangeMailBoxStore(userNameOrAddress), userNameOrAddress);
		}

		/// <summary>
		/// Mit Benutzer und Kennwort (Exchange 2013/Office 365) über eine eigene gehostete Anmeldung,
		/// sonst wie AddDelegateExchangeMailboxStore(userNameOrAddress).
		/// </summary>
		public IStore AddDelegateExchangeMailboxStore(string userNameOrAddress, string ex2013Username, string ex2013Password)
		{
			// A null or empty ex2013Username falls back to the delegate mailbox of the current
			// session.
			if (string.IsNullOrEmpty(ex2013Username)) return AddDelegateExchangeMailboxStore(userNameOrAddress);
			return Add(() =>
			{
				// Logs on a new RDOSession of its own and returns that session's default store.
				// That store does not belong to m_Session, so Count and the indexer do not include
				// it.
				RDOSession hosted = new RDOSessionClass();
				hosted.LogonHostedExchangeMailbox(userNameOrAddress, ex2013Username, ex2013Password);
				return hosted.Stores.DefaultStore;
			}, userNameOrAddress);
		}

		/// <summary>
		/// Runs add inside the try, so any exception raised while adding the store is written to
		/// the trace together with what and answered with null.
		/// </summary>
		IStore Add(Func<RDOStore> add, string what)
		{
			try
			{
				return new Outlook11Store(m_Application, add(), m_OnlineMode);
			}
			catch (Exception ex)
			{
				Pelranix.Diagnostics.TraceX.WriteLine(Pelranix.Diagnostics.Level.Fehler, "MAPI", "Outlook11StoreCollection: Store konnte nicht hinzugefügt werden: " + what, ex.Message);
				return null;
			}
		}

		public IEnumerator<IStore> GetEnumerator()
		{
			for (int i = 0; i < Count; i++) yield return this[i];
		}
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		public void Dispose() { }
	}
}
