// Stand-in for the Exchange server and the MAPI profile behind Outlook and Redemption (not
// available here): mailboxes and PST stores as XML files. The mailboxes live in the folder named
// by MAILBOX_STORE_DIR (default: <LocalApplicationData>/MailboxStore); its users.txt lists the
// server's mailboxes, one "alias;display name;smtp address;password" a line, the first one being
// the default profile's mailbox. A PST store is kept in the file at its own path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace MailboxStore
{
	public static class Server
	{
		/// <summary>One lock for all stores: Outlook and several Redemption sessions share them across threads.</summary>
		public static readonly object Sync = new object();
		public const string ServerName = "localhost";
		public const string Organisation = "/o=Organisation/ou=Exchange Administrative Group";
		public const int MAPI_E_NOT_FOUND = unchecked((int)0x8004010F), MAPI_E_COLLISION = unchecked((int)0x80040604),
			MAPI_E_LOGON_FAILED = unchecked((int)0x80040111);
		static readonly Dictionary<string, StoreData> open = new Dictionary<string, StoreData>(StringComparer.OrdinalIgnoreCase);
		static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(StoreData));

		/// <summary>A mailbox user of the server.</summary>
		public class User
		{
			public string Alias, Name, Smtp, Password;
			public string LegacyDN { get { return Organisation + "/cn=Recipients/cn=" + Alias; } }
		}

		public static string Folder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("MAILBOX_STORE_DIR");
				if (string.IsNullOrEmpty(dir))
					dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MailboxStore");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}

		public static List<User> Users
		{
			get
			{
				string file = Path.Combine(Folder, "users.txt");
				if (!File.Exists(file)) File.WriteAllText(file, "Administrator;Administrator;administrator@localhost;\n");
				return File.ReadAllLines(file).Select(l => l.Split(';')).Where(p => p.Length >= 3 && p[0].Trim() != "")
					.Select(p => new User { Alias = p[0].Trim(), Name = p[1].Trim(), Smtp = p[2].Trim(), Password = p.Length > 3 ? p[3] : "" }).ToList();
			}
		}

		/// <summary>The default profile's mailbox user (the first of users.txt); throws if there is none.</summary>
		public static User DefaultUser
		{
			get
			{
				User user = Users.FirstOrDefault();
				if (user == null) throw new MailboxException(MAPI_E_LOGON_FAILED, "Das Standardprofil enthält kein Postfach (" + Path.Combine(Folder, "users.txt") + ").");
				return user;
			}
		}

		/// <summary>The mailbox user by alias, display name, SMTP address or legacy DN; throws if there is none.</summary>
		public static User FindUser(string nameOrAddress)
		{
			string key = (nameOrAddress ?? "").Trim();
			if (key.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase)) key = key.Substring(5);
			User user = Users.FirstOrDefault(u => new[] { u.Alias, u.Name, u.Smtp, u.LegacyDN }.Any(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase)));
			if (user == null) throw new MailboxException(MAPI_E_NOT_FOUND, "Das Postfach \"" + nameOrAddress + "\" wurde nicht gefunden.");
			return user;
		}

		public static StoreData OpenMailbox(User user)
		{
			return Open(Path.Combine(Folder, user.Alias + ".mailbox.xml"), () =>
			{
				var root = new FolderData { EntryID = NewId(), Name = "Postfach - " + user.Name };
				var s = new StoreData { EntryID = NewId(), Name = root.Name, Owner = user.Alias, Root = root };
				root.Link(s, null);
				int[] roles = { 3, 4, 5, 6, 9, 10, 11, 12, 13, 16, 23 };
				int[] types = { 0, 0, 0, 0, 1, 2, 4, 5, 3, 0, 0 };
				string[] names = { "Gelöschte Elemente", "Postausgang", "Gesendete Elemente", "Posteingang", "Kalender", "Kontakte", "Journal", "Notizen", "Aufgaben", "Entwürfe", "Junk-E-Mail" };
				for (int i = 0; i < roles.Length; i++) root.Add(names[i], types[i], roles[i]);
				return s;
			});
		}

		/// <summary>Opens the PST store at the path, creating the file if it is missing.</summary>
		public static StoreData OpenPst(string path, string displayName)
		{
			return Open(Path.GetFullPath(path), () =>
			{
				string name = string.IsNullOrEmpty(displayName) ? "Persönliche Ordner" : displayName;
				var s = new StoreData { EntryID = NewId(), Name = name, IsPst = true, Root = new FolderData { EntryID = NewId(), Name = name } };
				s.Root.Link(s, null);
				s.Root.Add("Gelöschte Elemente", 0, 3);
				return s;
			});
		}

		static StoreData Open(string file, Func<StoreData> create)
		{
			lock (Sync)
			{
				StoreData store;
				if (open.TryGetValue(file, out store)) return store;
				if (File.Exists(file))
					using (var stream = File.OpenRead(file)) store = (StoreData)serializer.ReadObject(stream);
				else
					store = create();
				store.File = file;
				store.Root.Link(store, null);
				Save(store);
				open[file] = store;
				return store;
			}
		}

		public static void Save(StoreData store)
		{
			lock (Sync)
			{
				if (store.File == null) return;
				using (var writer = System.Xml.XmlWriter.Create(store.File, new System.Xml.XmlWriterSettings { Indent = true, IndentChars = "\t" }))
					serializer.WriteObject(writer, store);
			}
		}

		/// <summary>The stores opened in this process.</summary>
		public static List<StoreData> OpenStores { get { lock (Sync) return open.Values.ToList(); } }

		/// <summary>A folder by its EntryID in the given store (any open store if the store ID is empty); throws if unknown.</summary>
		public static FolderData FindFolder(string entryId, string storeId)
		{
			lock (Sync)
			{
				FolderData f = Stores(storeId).SelectMany(s => s.AllFolders).FirstOrDefault(x => Same(x.EntryID, entryId));
				if (f == null) throw new MailboxException(MAPI_E_NOT_FOUND, "Der Ordner " + entryId + " wurde nicht gefunden.");
				return f;
			}
		}

		/// <summary>An item by its EntryID, like FindFolder.</summary>
		public static ItemData FindItem(string entryId, string storeId)
		{
			lock (Sync)
			{
				ItemData i = Stores(storeId).SelectMany(s => s.AllFolders).SelectMany(f => f.Items).FirstOrDefault(x => Same(x.EntryID, entryId));
				if (i == null) throw new MailboxException(MAPI_E_NOT_FOUND, "Das Element " + entryId + " wurde nicht gefunden.");
				return i;
			}
		}

		static IEnumerable<StoreData> Stores(string storeId)
		{
			return open.Values.Where(s => string.IsNullOrEmpty(storeId) || Same(s.EntryID, storeId)).ToList();
		}

		/// <summary>The OlItemType of a folder created as the given olDefaultFolders type.</summary>
		public static int ItemTypeOfFolderType(int folderType)
		{
			switch (folderType) { case 9: return 1; case 10: return 2; case 11: return 4; case 12: return 5; case 13: return 3; default: return 0; }
		}

		public static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

		public static string NewId() { return "00000000" + Guid.NewGuid().ToString("N").ToUpperInvariant(); }
	}
}
