// Stand-in for Redemption's address book objects (RDOAddressBook, RDOAddressList(s),
// RDOAddressEntry/-Entries, RDOAddressBookSearchPath): the global address list holds the users of
// the mailbox server (stubs/MailboxStore users.txt), the contacts list the default mailbox's
// contacts with an e-mail address.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using MailboxStore;

namespace Redemption
{
	public interface AddressEntry { }

	public class RDOAddressEntry : IRDOAddressEntry, AddressEntry
	{
		readonly Dictionary<string, string> m_Props = new Dictionary<string, string>();
		string P([CallerMemberName] string name = null) { string v; return m_Props.TryGetValue(name, out v) ? v : ""; }
		void SetP(string value, [CallerMemberName] string name = null) { m_Props[name] = value; }

		internal RDOAddressEntry(string name, string address, string type)
		{
			Name = name; Address = address; Type = type ?? "SMTP";
			if (Type == "SMTP") m_Props["SMTPAddress"] = address;
			string[] parts = (name ?? "").Split(new[] { ' ' }, 2);
			FirstName = parts[0]; LastName = parts.Length > 1 ? parts[1] : "";
		}

		internal RDOAddressEntry(Server.User user) : this(user.Name, user.LegacyDN, "EX")
		{
			m_Props["SMTPAddress"] = user.Smtp; m_Props["Alias"] = user.Alias; m_Props["NTAccountName"] = user.Alias;
		}

		public string Address { get { return P(); } set { SetP(value); } }
		public string Name { get { return P(); } set { SetP(value); } }
		public string Type { get { return P(); } set { SetP(value); } }
		public string EntryID { get { return "EX:" + Address; } }
		public int DisplayType { get { return 0; } }
		public string SMTPAddress { get { return P(); } }
		public string Alias { get { return P(); } }
		public string NTAccountName { get { return P(); } }
		public string NTAccountSid { get { return P(); } }
		public string AssistantName { get { return P(); } set { SetP(value); } }
		public string BusinessTelephoneNumber { get { return P(); } set { SetP(value); } }
		public string City { get { return P(); } set { SetP(value); } }
		public string Comments { get { return P(); } set { SetP(value); } }
		public string CompanyName { get { return P(); } set { SetP(value); } }
		public string Department { get { return P(); } set { SetP(value); } }
		public string FirstName { get { return P(); } set { SetP(value); } }
		public string JobTitle { get { return P(); } set { SetP(value); } }
		public string LastName { get { return P(); } set { SetP(value); } }
		public string MobileTelephoneNumber { get { return P(); } set { SetP(value); } }
		public string OfficeLocation { get { return P(); } set { SetP(value); } }
		public string PostalCode { get { return P(); } set { SetP(value); } }
		public string StateOrProvince { get { return P(); } set { SetP(value); } }
		public string StreetAddress { get { return P(); } set { SetP(value); } }
		/// <summary>
		/// Manager is always null and the five entry lists below are always empty, whereas
		/// Redemption reads them from the directory entry.
		/// </summary>
		public RDOAddressEntry Manager { get { return null; } }
		public RDOAddressEntries Members { get { return new RDOAddressEntries(); } }
		public RDOAddressEntries IsMemberOfDL { get { return new RDOAddressEntries(); } }
		public RDOAddressEntries IsDelegateFor { get { return new RDOAddressEntries(); } }
		public RDOAddressEntries Delegates { get { return new RDOAddressEntries(); } }
		public RDOAddressEntries Reports { get { return new RDOAddressEntries(); } }
		/// <summary>Server entries cannot be changed from here; these leave the entry as it is.</summary>
		public void Delete() { }
		/// <summary>
		/// Details opens no dialog and does nothing; Redemption shows the entry's properties
		/// dialog.
		/// </summary>
		public void Details(object HWnd = null) { }
		public void UpdateFreeBusy() { }
		/// <summary>No calendar publishing here: every slot is free ('0').</summary>
		public string GetFreeBusy(DateTime Start, int MinPerChar, object CompleteFormat = null) { return new string('0', 30 * 24 * 60 / Math.Max(1, MinPerChar)); }
	}

	public class RDOAddressEntries : IEnumerable
	{
		internal readonly List<RDOAddressEntry> List;
		internal RDOAddressEntries(IEnumerable<RDOAddressEntry> entries = null) { List = (entries ?? new RDOAddressEntry[0]).ToList(); }
		public int Count { get { return List.Count; } }
		public RDOAddressEntry Item(object Index) { return List[Convert.ToInt32(Index) - 1]; }
		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
	}

	public class RDOAddressList
	{
		readonly RDOSessionClass m_Session;
		readonly bool m_Global;
		internal RDOAddressList(RDOSessionClass session, bool global) { m_Session = session; m_Global = global; }

		public string Name { get; set; }
		public bool Default { get; set; }
		public string EntryID { get { return m_Global ? "GAL" : "CONTACTS"; } }
		public bool IsReadOnly { get { return m_Global; } }
		public RDOAddressLists AddressLists { get { return new RDOAddressLists(); } }

		public RDOAddressEntries AddressEntries
		{
			get
			{
				if (m_Global) return new RDOAddressEntries(Server.Users.Select(u => new RDOAddressEntry(u)));
				lock (Server.Sync)
					return new RDOAddressEntries(m_Session.Mailbox.GetDefaultFolder(10).Items.Where(i => !string.IsNullOrEmpty(i.Get<string>("Email1Address")))
						.Select(i => new RDOAddressEntry(i.Get<string>("Email1DisplayName") ?? i.Get<string>("FileAs"), i.Get<string>("Email1Address"), "SMTP")).ToList());
			}
		}

		public RDOFolder GetContactsFolder() { return m_Global ? null : m_Session.GetDefaultFolder(rdoDefaultFolders.olFolderContacts); }
		public RDOAddressEntries ResolveNameEx(string Name)
		{
			return new RDOAddressEntries(AddressEntries.List.Where(e => new[] { e.Name, e.Alias, e.SMTPAddress, e.Address }.Any(k => (k ?? "").IndexOf(Name ?? "", StringComparison.OrdinalIgnoreCase) >= 0)));
		}
		public RDOAddressEntry ResolveName(string Name)
		{
			RDOAddressEntry e = ResolveNameEx(Name).List.FirstOrDefault();
			if (e == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Der Name \"" + Name + "\" konnte nicht aufgelöst werden.");
			return e;
		}
	}

	public class RDOAddressLists : IEnumerable
	{
		internal readonly List<RDOAddressList> List;
		internal RDOAddressLists(IEnumerable<RDOAddressList> lists = null) { List = (lists ?? new RDOAddressList[0]).ToList(); }
		public int Count { get { return List.Count; } }
		public RDOAddressList Item(object Index) { return Index is string ? List.First(l => Server.Same(l.Name, (string)Index)) : List[Convert.ToInt32(Index) - 1]; }
		public MAPITable MAPITable { get { return new MAPITable(List.Cast<object>().ToList()); } }
		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
	}

	/// <summary>The address lists in the order names are resolved in.</summary>
	public class RDOAddressBookSearchPath : IEnumerable
	{
		readonly List<RDOAddressList> m_Lists;
		internal RDOAddressBookSearchPath(List<RDOAddressList> lists) { m_Lists = lists; }
		public int Count { get { return m_Lists.Count; } }
		public RDOAddressList this[object Index] { get { return m_Lists[Convert.ToInt32(Index) - 1]; } }
		public void Add(object AddressList) { m_Lists.Add((RDOAddressList)AddressList); }
		public void Remove(object AddressList) { m_Lists.Remove(AddressList as RDOAddressList ?? this[AddressList]); }
		public int IndexOf(object AddressList) { return m_Lists.IndexOf((RDOAddressList)AddressList) + 1; }
		public void SetIndex(object AddressList, int Index) { m_Lists.Remove((RDOAddressList)AddressList); m_Lists.Insert(Index - 1, (RDOAddressList)AddressList); }
		public IEnumerator GetEnumerator() { return m_Lists.GetEnumerator(); }
	}

	public class RDOAddressBook : IRDOAddressBook
	{
		readonly RDOSessionClass m_Session;
		readonly List<RDOAddressList> m_Lists;
		internal RDOAddressBook(RDOSessionClass session)
		{
			m_Session = session;
			m_Lists = new List<RDOAddressList> { new RDOAddressList(session, true) { Name = "Globale Adressliste", Default = true }, new RDOAddressList(session, false) { Name = "Kontakte" } };
		}

		/// <summary>
		/// GAL is simply the first list, and SearchPath hands out this same list object, so
		/// SetIndex or Remove there changes what GAL returns. In Redemption, GAL stays the global
		/// address list.
		/// </summary>
		public RDOAddressList GAL { get { return m_Lists[0]; } }
		public RDOAddressLists AddressLists(object Root = null) { return new RDOAddressLists(m_Lists); }
		public RDOAddressBookSearchPath SearchPath { get { return new RDOAddressBookSearchPath(m_Lists); } }
		public RDOAddressEntries ResolveNameEx(string Name) { return new RDOAddressEntries(m_Lists.SelectMany(l => l.ResolveNameEx(Name).List)); }
		public RDOAddressEntry ResolveName(string Name, object ShowDialog = null, object ParentWnd = null)
		{
			RDOAddressEntry e = ResolveNameEx(Name).List.FirstOrDefault();
			if (e == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Der Name \"" + Name + "\" konnte nicht aufgelöst werden.");
			return e;
		}
		/// <summary>
		/// The one-off ID here is a readable joined string, while Redemption returns a hex-encoded
		/// binary entry ID.
		/// </summary>
		public string CreateOneOffEntryID(string Name, string AddressType, string Address, bool SendRichInfo, bool UseUnicode) { return "ONEOFF:" + AddressType + ":" + Address + ":" + Name; }
		/// <summary>No dialog here: like a cancelled dialog it returns null.</summary>
		public RDORecipients ShowAddressBook(object Recipients = null, object Title = null, object OneAddress = null, object ForceResolution = null, object RecipLists = null, object ToLabel = null, object CcLabel = null, object BccLabel = null, object ParentWindow = null) { return null; }
	}
}
