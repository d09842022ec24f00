// Stand-in for the David groupware COM API (DvApi32): the API object, the account and the
// archives. The server is a folder named by the environment variable DVAPI32_DATA: server.ini
// holds the site data and the logged-on user; every sub folder is an archive (folder.ini gives
// its name, archive type and display type); every *.dvi file is an item (see Items.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace DvApi32
{
	public interface DavidAPI
	{
		int MajorVersion { get; }
		int MinorVersion { get; }
		string Description { get; }
		Account Logon(string server, string user, string password, string a, string b, string options);
	}

	public class DavidAPIClass : DavidAPI
	{
		public const string DataFolderVariable = "DVAPI32_DATA";
		readonly string m_Folder;
		readonly Dictionary<string, string> m_Server;

		/// <summary>
		/// Fails like an unregistered COM class when no data folder is set up.
		/// </summary>
		public DavidAPIClass()
		{
			m_Folder = Environment.GetEnvironmentVariable(DataFolderVariable);
			if (string.IsNullOrEmpty(m_Folder) || !File.Exists(Path.Combine(m_Folder, "server.ini")))
				throw new COMException("Klasse nicht registriert (" + DataFolderVariable + " nennt keinen Datenordner)", unchecked((int)0x80040154));
			m_Server = ItemFile.Read(Path.Combine(m_Folder, "server.ini"));
		}

		string Version { get { return ItemFile.Get(m_Server, "Version", "8.0"); } }
		public int MajorVersion { get { return int.Parse(Version.Split('.')[0]); } }
		public int MinorVersion { get { return int.Parse(Version.Split('.')[1]); } }
		public string Description { get { return ItemFile.Get(m_Server, "Description", ""); } }

		public Account Logon(string server, string user, string password, string a, string b, string options)
		{
			return new Account(m_Folder, m_Server);
		}
	}

	public class SiteInformation
	{
		public string SiteID { get; internal set; }
		public string Company { get; internal set; }
	}

	public class Account
	{
		readonly Archive m_Root;
		readonly Dictionary<string, string> m_Server;

		internal Account(string folder, Dictionary<string, string> server)
		{
			m_Server = server;
			m_Root = new Archive(folder, null);
		}

		public SiteInformation SiteInformation
		{
			get { return new SiteInformation { SiteID = ItemFile.Get(m_Server, "SiteID", ""), Company = ItemFile.Get(m_Server, "Company", "") }; }
		}
		public string Description { get { return ItemFile.Get(m_Server, "ServerName", ""); } }
		public Archive ArchiveRoot { get { return m_Root; } }
		public void Logoff() { }

		public Archive GetArchive(string name) { return m_Root.Find(a => a.DisplayName == name); }

		public Archive ArchiveFromID(string id) { return m_Root.Find(a => a.ID.ToString() == id); }

		/// <summary>
		/// The archive of that type, in the logged-on user's archive first; null if none.
		/// </summary>
		public Archive GetSpecialArchive(DvArchiveTypes type)
		{
			if (type == DvArchiveTypes.DvArchiveRoot) return m_Root;
			Archive user = m_Root.Find(a => a.ArchiveType == DvArchiveTypes.DvArchivePersonal && a.Name.Equals(ItemFile.Get(m_Server, "User", ""), StringComparison.OrdinalIgnoreCase));
			return (user == null ? null : user.Find(a => a.ArchiveType == type)) ?? m_Root.Find(a => a.ArchiveType == type);
		}
	}

	public class Archive
	{
		readonly Archive m_Parent;
		readonly Dictionary<string, string> m_Ini;
		internal readonly string Folder;
		internal string Name { get { return Path.GetFileName(Folder); } }

		internal Archive(string folder, Archive parent)
		{
			Folder = folder;
			m_Parent = parent;
			string ini = Path.Combine(folder, "folder.ini");
			m_Ini = File.Exists(ini) ? ItemFile.Read(ini) : new Dictionary<string, string>();
		}

		internal DvArchiveTypes ArchiveType { get { return ItemFile.GetEnum(m_Ini, "Type", DvArchiveTypes.DvArchiveCommon); } }

		internal Archive Find(Func<Archive, bool> match)
		{
			if (match(this)) return this;
			foreach (Archive a in SubArchives()) { Archive f = a.Find(match); if (f != null) return f; }
			return null;
		}

		List<Archive> SubArchives()
		{
			return Directory.GetDirectories(Folder).Where(d => !d.EndsWith(".files")).OrderBy(d => d, StringComparer.Ordinal).Select(d => new Archive(d, this)).ToList();
		}

		internal IEnumerable<string> ItemFiles() { return Directory.GetFiles(Folder, "*.dvi").OrderBy(f => f, StringComparer.Ordinal); }

		/// <summary>
		/// "DAVID" for the root, then the folder names, upper case, joined by backslashes.
		/// </summary>
		public object ID { get { return m_Parent == null ? "DAVID" : m_Parent.ID + "\\" + Name.ToUpper(); } }
		public string DisplayName { get { return ItemFile.Get(m_Ini, "Name", m_Parent == null ? "Archiv" : Name); } }
		public string FullPath { get { return m_Parent == null ? DisplayName : m_Parent.FullPath + "\\" + DisplayName; } }
		public DvArchiveDisplayTypes DisplayType { get { return ItemFile.GetEnum(m_Ini, "DisplayType", DvArchiveDisplayTypes.darNone); } }
		public bool IsShortcut { get { return false; } }
		public bool IsRootArchive() { return m_Parent == null; }
		public object Parent { get { return m_Parent; } }
		public Archives Archives { get { return new Archives(SubArchives()); } }
		public MessageItems AllItems { get { return new MessageItems(ItemFiles().Select(f => MessageItem.Load(f, this)).Where(i => !(i is AddressItem)).ToList()); } }
		public AddressBook AddressBook { get { return new AddressBook(ItemFiles().Select(f => MessageItem.Load(f, this)).OfType<AddressItem>().Select(i => new Address(i.DisplayName, i.EMail, i)).ToList()); } }

		/// <summary>
		/// A new, not yet saved item of this archive; Save writes it as a file.
		/// </summary>
		public object NewItem(DvItemTypes type)
		{
			if (type != DvItemTypes.MailItem) throw new COMException("Elementtyp wird nicht unterstützt: " + type);
			return new MailItem(null, this, new Dictionary<string, string> { { "Type", "MailItem" } });
		}
	}

	/// <summary>
	/// A 0-based list of API objects.
	/// </summary>
	public class DvList<T>
	{
		protected readonly List<T> m_List;
		internal DvList(List<T> list) { m_List = list; }
		public int Count { get { return m_List.Count; } }
		public T Item(int index) { return m_List[index]; }
	}

	public class Archives : DvList<Archive> { internal Archives(List<Archive> l) : base(l) { } }
	public class MessageItems : DvList<MessageItem> { internal MessageItems(List<MessageItem> l) : base(l) { } }
	public class AddressBook : DvList<Address> { internal AddressBook(List<Address> l) : base(l) { } }
}
