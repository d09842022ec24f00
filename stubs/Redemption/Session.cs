// Stand-in for Redemption's RDO session objects (RDOSession, RDOStores, RDOStore, RDOPstStore,
// RDOFolder, RDOFolders, RDOItems, MAPITable) over the mailbox store of stubs/MailboxStore.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MailboxStore;

namespace Redemption
{
	public interface _MAPIProp { }

	public enum redDeleteFlags { dfSoftDelete = 0, dfMoveToDeletedItems = 1, dfHardDelete = 2 }

	public interface RDOSession : IRDOSession
	{
		bool MAPITimeoutShort { get; set; }
		void LogonHostedExchangeMailbox(string SMTPAddress, string UserName, string Password);
		string ProfileName { get; }
		RDOAddressEntry CurrentUser { get; }
		object GetRDOObjectFromOutlookObject(object OutlookObject);
	}

	/// <summary>A session: the default profile (Logon), a given mailbox (LogonExchangeMailbox) or a hosted one.</summary>
	public class RDOSessionClass : RDOSession
	{
		internal Server.User User;
		internal readonly List<StoreData> StoreList = new List<StoreData>();

		internal static bool Given(object o) { return o != null && !(o is Missing); }
		internal StoreData Mailbox
		{
			get
			{
				if (User == null) throw new MailboxException(Server.MAPI_E_LOGON_FAILED, "Die Sitzung ist nicht angemeldet.");
				return StoreList[0];
			}
		}

		void LogonAs(Server.User user)
		{
			User = user;
			StoreList.Clear();
			StoreList.Add(Server.OpenMailbox(user));
		}

		public bool LoggedOn { get { return User != null; } }
		public bool MAPITimeoutShort { get; set; }
		/// <summary>
		/// Every argument is ignored and the default user's mailbox is always opened, whereas
		/// Redemption's Logon opens the named profile and can show the profile dialog.
		/// </summary>
		public void Logon(object ProfileName = null, object Password = null, object ShowDialog = null, object NewSession = null, object ParentWindowHandle = null, object NoMail = null)
		{
			LogonAs(Server.DefaultUser);
		}
		/// <summary>
		/// ServerName is ignored; the mailbox is found by the user name alone.
		/// </summary>
		public void LogonExchangeMailbox(string User, string ServerName) { LogonAs(Server.FindUser(User)); }

		/// <summary>Succeeds only for the mailbox's own user with that user's password.</summary>
		public void LogonHostedExchangeMailbox(string SMTPAddress, string UserName, string Password)
		{
			Server.User user = Server.FindUser(SMTPAddress);
			Server.User login = Server.Users.FirstOrDefault(u => Server.Same(u.Alias, UserName) || Server.Same(u.Smtp, UserName));
			if (login == null || login.Alias != user.Alias || (Password ?? "") != user.Password)
				throw new MailboxException(Server.MAPI_E_LOGON_FAILED, "Anmeldung an das Postfach " + SMTPAddress + " fehlgeschlagen.");
			LogonAs(user);
		}

		public void Logoff() { User = null; StoreList.Clear(); }
		public string ProfileName { get { return LoggedOn ? "Outlook" : ""; } }
		public RDOAddressEntry CurrentUser { get { object m = Mailbox; return new RDOAddressEntry(User); } }
		/// <summary>The RDO object of an Outlook item (the same item of the store).</summary>
		public object GetRDOObjectFromOutlookObject(object OutlookObject)
		{
			// Only items are accepted here: a folder or another Outlook object makes ItemOf throw,
			// whereas Redemption also converts folders, stores and other objects.
			return RDOMail.Wrap(SafeItem.ItemOf(OutlookObject), this);
		}
		public RDOStores Stores { get { object m = Mailbox; return new RDOStores(this); } }
		public RDOAddressBook AddressBook { get { object m = Mailbox; return new RDOAddressBook(this); } }
		public string ExchangeMailboxServerName { get { return Server.ServerName; } }

		public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType)
		{
			FolderData f = Mailbox.GetDefaultFolder((int)FolderType);
			if (f == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Standardordner " + FolderType + " nicht vorhanden.");
			return RDOFolder.Wrap(f, this);
		}

		public RDOMail GetMessageFromID(string EntryIDMessage, object EntryIDStore = null, object Flags = null)
		{
			object m = Mailbox;
			return RDOMail.Wrap(Server.FindItem(EntryIDMessage, EntryIDStore as string), this);
		}

		public RDOFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null, object Flags = null)
		{
			object m = Mailbox;
			return RDOFolder.Wrap(Server.FindFolder(EntryIDFolder, EntryIDStore as string), this);
		}

		public RDOStore GetSharedMailbox(object NameOrAddressOrObject)
		{
			object m = Mailbox;
			return RDOStore.Wrap(Server.OpenMailbox(Server.FindUser(NameOrAddressOrObject as string)), this);
		}

		/// <summary>A folder by its path "\\Store\Folder\Sub".</summary>
		public RDOFolder GetFolderFromPath(string FolderPath)
		{
			FolderData f = StoreList.SelectMany(s => s.AllFolders).FirstOrDefault(x => Server.Same(x.Path, FolderPath));
			if (f == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Ordner " + FolderPath + " nicht gefunden.");
			return RDOFolder.Wrap(f, this);
		}

		/// <summary>There is no folder dialog here: it returns null, as when the user cancels.</summary>
		public RDOFolder PickFolder(object SelectedFolder = null, object Caption = null, object ParentWindow = null, object Flags = null, object AllowedFolderType = null) { return null; }
	}

	public class RDOStores : iRDOStores
	{
		readonly RDOSessionClass m_Session;
		internal RDOStores(RDOSessionClass session) { m_Session = session; }

		RDOStore Add(StoreData store)
		{
			lock (Server.Sync) if (!m_Session.StoreList.Contains(store)) m_Session.StoreList.Add(store);
			return RDOStore.Wrap(store, m_Session);
		}

		public int Count { get { return m_Session.StoreList.Count; } }
		public RDOStore DefaultStore
		{
			get { return RDOStore.Wrap(m_Session.Mailbox, m_Session); }
			set { m_Session.StoreList.Remove(value.Data); m_Session.StoreList.Insert(0, value.Data); }
		}

		/// <summary>A store by its 1-based index or its name.</summary>
		public RDOStore Item(object Index, object OpenFlags = null)
		{
			StoreData s = Index is string ? m_Session.StoreList.FirstOrDefault(x => Server.Same(x.Name, (string)Index)) : m_Session.StoreList.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
			if (s == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Store " + Index + " nicht gefunden.");
			return RDOStore.Wrap(s, m_Session);
		}

		public RDOStore AddDelegateExchangeMailBoxStore(string UserNameOrAddress) { return Add(Server.OpenMailbox(Server.FindUser(UserNameOrAddress))); }
		/// <summary>
		/// Format, Password, RememberPassword and Encryption are ignored; only the path and the
		/// display name reach the store.
		/// </summary>
		public RDOPstStore AddPstStoreWithPassword(string Path, object Format = null, object DisplayName = null, object Password = null, object RememberPassword = null, object Encryption = null)
		{
			return (RDOPstStore)Add(Server.OpenPst(Path, DisplayName as string));
		}

		/// <summary>
		/// This stub always throws, whereas Redemption returns the public folders store when the
		/// profile has one.
		/// </summary>
		public RDOStore FindExchangePublicFoldersStore() { throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Es gibt keine öffentlichen Ordner."); }
		public RDOFolder GetDefaultFolder(int rdoDefaultFolder) { return m_Session.GetDefaultFolder((rdoDefaultFolders)rdoDefaultFolder); }
		public RDOStore GetSharedMailbox(object NameOrAddressOrObject) { return m_Session.GetSharedMailbox(NameOrAddressOrObject); }

		public RDOStore GetStoreFromID(string EntryIDStore, object Flags = null)
		{
			StoreData s = Server.OpenStores.FirstOrDefault(x => Server.Same(x.EntryID, EntryIDStore));
			if (s == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Store " + EntryIDStore + " nicht gefunden.");
			return RDOStore.Wrap(s, m_Session);
		}

		public MAPITable MAPITable { get { return new MAPITable(m_Session.StoreList.Select(s => (object)s).ToList()); } }
		public IEnumerator GetEnumerator() { return m_Session.StoreList.Select(s => RDOStore.Wrap(s, m_Session)).ToList().GetEnumerator(); }
	}

	public class RDOStore : IRDOStore
	{
		internal readonly StoreData Data;
		internal readonly RDOSessionClass Session;
		internal RDOStore(StoreData data, RDOSessionClass session) { Data = data; Session = session; }
		internal static RDOStore Wrap(StoreData data, RDOSessionClass session) { return data.IsPst ? new RDOPstStore(data, session) : new RDOStore(data, session); }

		public TxStoreKind StoreKind
		{
			get { return Data.IsPst ? TxStoreKind.skPstUnicode : Server.Same(Data.Owner, Session.User.Alias) ? TxStoreKind.skPrimaryExchangeMailbox : TxStoreKind.skDelegateExchangeMailbox; }
		}
		public bool Default { get { return Session.StoreList.FirstOrDefault() == Data; } set { if (value) Session.Stores.DefaultStore = this; } }
		public RDOFolder RootFolder { get { return RDOFolder.Wrap(Data.Root, Session); } }
		/// <summary>
		/// Both IPMRootFolder and SearchRootFolder give the store's root here; in Redemption they
		/// are separate folders below that root.
		/// </summary>
		public RDOFolder IPMRootFolder { get { return RootFolder; } }
		public RDOFolder SearchRootFolder { get { return RootFolder; } }
		public string EntryID { get { return Data.EntryID; } }
		/// <summary>The mailbox owner (null for a PST store).</summary>
		public RDOAddressEntry Owner { get { return Data.IsPst ? null : new RDOAddressEntry(Server.FindUser(Data.Owner)); } }
		/// <summary>The legacy DN of the Exchange server ("" for a PST store).</summary>
		public string ServerDN { get { return Data.IsPst ? "" : Server.Organisation + "/cn=Configuration/cn=Servers/cn=" + Server.ServerName; } }
		public string Name { get { return Data.Name; } set { Data.Name = Data.Root.Name = value; Server.Save(Data); } }

		public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType)
		{
			FolderData f = Data.GetDefaultFolder((int)FolderType);
			if (f == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Standardordner " + FolderType + " nicht vorhanden.");
			return RDOFolder.Wrap(f, Session);
		}

		/// <summary>
		/// Empty body: nothing is aborted, unlike Redemption, which cancels the pending submission
		/// of that message.
		/// </summary>
		public void AbortSubmit(string MessageEntryID) { }
		public bool CompareEntryIDs(string EntryID1, string EntryID2) { return Server.Same(EntryID1, EntryID2); }
		public RDOMail GetMessageFromID(string EntryID, object Flags = null) { return RDOMail.Wrap(Server.FindItem(EntryID, Data.EntryID), Session); }
		public RDOFolder GetFolderFromID(string EntryID, object Flags = null) { return RDOFolder.Wrap(Server.FindFolder(EntryID, Data.EntryID), Session); }
	}

	public class RDOPstStore : RDOStore
	{
		internal RDOPstStore(StoreData data, RDOSessionClass session) : base(data, session) { }
		public string PstPath { get { return Data.File; } }
		/// <summary>Makes sure the store has its Deleted Items folder.</summary>
		public void ValidateIPMTree() { if (Data.GetDefaultFolder(3) == null) Data.Root.Add("Gelöschte Elemente", 0, 3); }
	}

	public class RDOFolder
	{
		internal readonly FolderData Data;
		internal readonly RDOSessionClass Session;
		internal RDOFolder(FolderData data, RDOSessionClass session) { Data = data; Session = session; }
		internal static RDOFolder Wrap(FolderData data, RDOSessionClass session) { return new RDOFolder2(data, session); }

		public string Name { get { return Data.Name; } set { lock (Server.Sync) { Data.Name = value; Server.Save(Data.Store); } } }
		public string Description { get { return Data.Description; } set { lock (Server.Sync) { Data.Description = value; Server.Save(Data.Store); } } }
		public string EntryID { get { return Data.EntryID; } }
		public string StoreID { get { return Data.Store.EntryID; } }
		public int DefaultItemType { get { return Data.ItemType; } }
		public RDOFolder Parent { get { return Data.Parent == null ? null : Wrap(Data.Parent, Session); } }
		public RDOStore Store { get { return RDOStore.Wrap(Data.Store, Session); } }
		public RDOItems Items { get { return new RDOItems(Data, Session); } }
		public RDOFolders Folders { get { return new RDOFolders(Data, Session); } }
		public void Delete() { Data.Delete(); }

		/// <summary>Copies the folder with its items and sub-folders into the destination folder.</summary>
		public RDOFolder CopyTo(object DestinationFolder)
		{
			lock (Server.Sync) return Wrap(Copy(Data, ((RDOFolder)DestinationFolder).Data), Session);
		}

		static FolderData Copy(FolderData source, FolderData target)
		{
			FolderData copy = target.Add(source.Name, source.ItemType);
			foreach (ItemData i in source.Items.ToList()) i.CopyInto(copy);
			foreach (FolderData f in source.Folders.ToList()) Copy(f, copy);
			return copy;
		}
	}

	public class RDOFolder2 : RDOFolder
	{
		internal RDOFolder2(FolderData data, RDOSessionClass session) : base(data, session) { }
		public string FolderPath { get { return Data.Path; } }
		public RDOFolders GetAllChildFolders() { return new RDOFolders(Data, Session, true); }
	}

	public class RDOFolders : IRDOFolders
	{
		readonly FolderData m_Parent;
		readonly RDOSessionClass m_Session;
		readonly bool m_All;
		internal RDOFolders(FolderData parent, RDOSessionClass session, bool all = false) { m_Parent = parent; m_Session = session; m_All = all; }

		List<FolderData> List { get { lock (Server.Sync) return m_All ? m_Parent.All().Skip(1).ToList() : m_Parent.Folders.ToList(); } }
		public int Count { get { return List.Count; } }
		/// <summary>Adds a folder; Type is an rdoDefaultFolders value (default: mail).</summary>
		public RDOFolder Add(string Name, object Type = null)
		{
			return RDOFolder.Wrap(m_Parent.Add(Name, Server.ItemTypeOfFolderType(RDOSessionClass.Given(Type) ? Convert.ToInt32(Type) : 6)), m_Session);
		}
		public RDOFolder Item(object Index)
		{
			FolderData f = Index is string ? List.FirstOrDefault(x => Server.Same(x.Name, (string)Index)) : List.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
			if (f == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Ordner " + Index + " nicht gefunden.");
			return RDOFolder.Wrap(f, m_Session);
		}
		public void Remove(int Index) { List[Index - 1].Delete(); }
		public MAPITable MAPITable { get { return new MAPITable(List.Cast<object>().ToList()); } }
		public IEnumerator GetEnumerator() { return List.Select(f => RDOFolder.Wrap(f, m_Session)).ToList().GetEnumerator(); }
	}

	/// <summary>The items of a folder, in folder order or restricted/sorted by a property.</summary>
	public class RDOItems : IRDOItems
	{
		readonly FolderData m_Folder;
		readonly RDOSessionClass m_Session;
		Func<ItemData, bool> m_Filter = i => true;
		string m_SortBy;
		bool m_Descending;
		internal RDOItems(FolderData folder, RDOSessionClass session) { m_Folder = folder; m_Session = session; }

		List<ItemData> List
		{
			get
			{
				lock (Server.Sync)
				{
					IEnumerable<ItemData> items = m_Folder.Items.Where(m_Filter);
					if (m_SortBy != null)
						items = m_Descending ? items.OrderByDescending(i => i[m_SortBy]) : items.OrderBy(i => i[m_SortBy]);
					return items.ToList();
				}
			}
		}

		public int Count { get { return List.Count; } }
		/// <summary>A new item in the folder; Type is an OlItemType value or a message class.</summary>
		public RDOMail Add(object Type = null)
		{
			ItemData item = m_Folder.NewItem(Type is string || !RDOSessionClass.Given(Type) ? m_Folder.ItemType : Convert.ToInt32(Type));
			if (Type is string) item.MessageClass = (string)Type;
			return RDOMail.Wrap(item, m_Session);
		}
		public RDOMail GetFirst() { ItemData i = List.FirstOrDefault(); return i == null ? null : RDOMail.Wrap(i, m_Session); }
		/// <summary>An item by its 1-based index or its subject.</summary>
		public RDOMail Item(object Index)
		{
			ItemData i = Index is string ? List.FirstOrDefault(x => x.Get<string>("Subject") == (string)Index) : List.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
			if (i == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Element " + Index + " nicht gefunden.");
			return RDOMail.Wrap(i, m_Session);
		}
		public void Remove(int Index, object DeleteFlags = null) { Item(Index).Delete(DeleteFlags); }
		public MAPITable MAPITable { get { return new MAPITable(List.Cast<object>().ToList()); } }

		/// <summary>Restriction of the form "[Property] = 'value'" (or "&lt;&gt;").</summary>
		public RDOItems Restrict(string Filter)
		{
			// Only a single condition of this form is understood and anything else throws, whereas
			// Redemption accepts compound Outlook and SQL filters; the value is compared as an
			// exact string.
			var m = System.Text.RegularExpressions.Regex.Match(Filter ?? "", @"^\s*\[(\w+)\]\s*(=|<>)\s*'(.*)'\s*$");
			if (!m.Success) throw new ArgumentException("Filter wird nicht unterstützt: " + Filter);
			string name = m.Groups[1].Value, value = m.Groups[3].Value;
			bool equal = m.Groups[2].Value == "=";
			Func<ItemData, bool> outer = m_Filter;
			return new RDOItems(m_Folder, m_Session) { m_Filter = i => outer(i) && (Convert.ToString(i[name]) == value) == equal, m_SortBy = m_SortBy, m_Descending = m_Descending };
		}

		public void Sort(object Property, object Descending = null)
		{
			m_SortBy = ((string)Property).Trim('[', ']');
			m_Descending = RDOSessionClass.Given(Descending) && Convert.ToBoolean(Descending);
		}

		public IEnumerator GetEnumerator() { return List.Select(i => RDOMail.Wrap(i, m_Session)).ToList().GetEnumerator(); }
	}

	/// <summary>A table over the rows of a collection: the columns set, and a cursor.</summary>
	public class MAPITable
	{
		readonly List<object> m_Rows;
		internal MAPITable(List<object> rows) { m_Rows = rows; }
		/// <summary>
		/// Columns is only stored and changes nothing in the table; Position moves only through
		/// GoToFirst.
		/// </summary>
		public object Columns { get; set; }
		public int RowCount { get { return m_Rows.Count; } }
		public int Position { get; private set; }
		public void GoToFirst() { Position = 0; }
	}
}

namespace Redemption
{
	/// <summary>
	/// Shadows System.Runtime.InteropServices.TypeIdentifierAttribute for the interop declarations
	/// compiled here: in this assembly they are the library's own types, not embedded copies of
	/// another assembly's, so other projects must see them as ordinary types.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class TypeIdentifierAttribute : Attribute
	{
		public TypeIdentifierAttribute() { }
		public TypeIdentifierAttribute(string scope, string identifier) { }
	}
}
