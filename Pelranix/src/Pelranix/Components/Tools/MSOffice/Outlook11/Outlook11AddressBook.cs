/*
 * Wraps Redemption's RDO address book objects in the program's address book interfaces. The book
 * hands out either the global address list or the first list backed by a contacts folder. Each
 * list hands out an entry collection, and the collection builds a new entry wrapper on every index
 * read. The book and list wrappers release their COM object on Dispose, while the collection, the
 * entries and the profile release nothing. The profile also checks whether a given PST file is
 * attached to the session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Pelranix.Components.MapiInterface;
using Pelranix.GlobalInterfaces;
using Redemption;

namespace Pelranix.Components.Tools.MSOffice.Outlook11
{
	/// <summary>
	/// Adressbuch der Sitzung: globale Adressliste und persönliche Adressliste (Kontakte).
	/// </summary>
	public class Outlook11AddressBook : IAddressBook
	{
		readonly RDOAddressBook m_AddressBook;
		internal Outlook11AddressBook(RDOAddressBook addressBook) { m_AddressBook = addressBook; }

		public IAddressList GetGlobalAddressList() { return new Outlook11AddressList(m_AddressBook.GAL); }

		/// <summary>Die Adressliste, die auf einen Kontaktordner verweist; null, wenn es keine gibt.</summary>
		public IAddressList GetPersonalAddressList()
		{
			// Goes through AddressLists() in their order and returns the first one that has a
			// contacts folder; if several lists have one, the later ones are never reached.
			foreach (RDOAddressList list in m_AddressBook.AddressLists())
				if (list.GetContactsFolder() != null) return new Outlook11AddressList(list);
			return null;
		}

		public void Dispose() { ComRelease.Release(m_AddressBook); }
	}

	public class Outlook11AddressList : IAddressList
	{
		readonly RDOAddressList m_List;
		internal Outlook11AddressList(RDOAddressList list) { m_List = list; }
		public IAddressEntryCollection GetAddressEntries() { return new Outlook11AddressEntryCollection(m_List.AddressEntries); }
		public void Dispose() { ComRelease.Release(m_List); }
	}

	/// <summary>Adresseinträge (Index 0-basiert).</summary>
	public class Outlook11AddressEntryCollection : IAddressEntryCollection
	{
		readonly RDOAddressEntries m_Entries;
		internal Outlook11AddressEntryCollection(RDOAddressEntries entries) { m_Entries = entries; }
		public int Count { get { return m_Entries.Count; } }
		/// <summary>
		/// RDOAddressEntries.Item counts from 1, so index 0 reads Item(1) and index Count - 1 reads
		/// Item(Count). Every read makes a new Outlook11AddressEntry, which has no Dispose.
		/// </summary>
		public IAddressEntry this[int index] { get { return new Outlook11AddressEntry(m_Entries.Item(index + 1)); } }
		public IEnumerator<IAddressEntry> GetEnumerator()
		{
			for (int i = 0; i < Count; i++) yield return this[i];
		}
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class Outlook11AddressEntry : IAddressEntry
	{
		readonly RDOAddressEntry m_Entry;
		internal Outlook11AddressEntry(RDOAddressEntry entry) { m_Entry = entry; }
		public string Address { get { return m_Entry.Address; } }
		public string Alias { get { return m_Entry.Alias; } }
		public string EntryId { get { return m_Entry.EntryID; } }
		public string FirstName { get { return m_Entry.FirstName; } }
		public string LastName { get { return m_Entry.LastName; } }
		public string NtAccountName { get { return m_Entry.NTAccountName; } }
		public string NtAccountSid { get { return m_Entry.NTAccountSid; } }
		public string SmtpAddress { get { return m_Entry.SMTPAddress; } }
		public string FullName { get { return m_Entry.Name; } }
		/// <summary>
		/// Concatenation turns a null part into an empty string, so an entry without an SMTP
		/// address shows as its name followed by " &lt;&gt;".
		/// </summary>
		public override string ToString() { return FullName + " <" + SmtpAddress + ">"; }
	}

	/// <summary>
	/// Das MAPI-Profil der Standardsitzung.
	/// </summary>
	public class Outlook11Profile : IProfile
	{
		readonly RDOSession m_Session;
		internal Outlook11Profile(RDOSession session) { m_Session = session; }
		public string ProfileName { get { return m_Session.ProfileName; } }

		/// <summary>Prüft, ob die PST-Datei als Store im Profil hängt.</summary>
		public bool GetPstExists(string pstFileName)
		{
			foreach (RDOStore store in m_Session.Stores)
				if (store is RDOPstStore && string.Equals(Path.GetFullPath(((RDOPstStore)store).PstPath), Path.GetFullPath(pstFileName), StringComparison.OrdinalIgnoreCase)) return true;
			return false;
		}

		/// <summary>
		/// Leaves m_Session untouched: disposing the profile neither releases nor logs off the
		/// session.
		/// </summary>
		public void Dispose() { }
	}
}
