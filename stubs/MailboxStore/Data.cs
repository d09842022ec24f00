// Stand-in data behind Microsoft Outlook's object model and Redemption (neither is available
// here): the stores, folders and items of one mailbox server, each store one XML file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace MailboxStore
{
	/// <summary>A message store: an Exchange mailbox or a PST file.</summary>
	[DataContract(Namespace = "")]
	public class StoreData
	{
		[DataMember] public string EntryID, Name, Owner;
		[DataMember] public bool IsPst;
		[DataMember] public FolderData Root;
		public string File;

		public IEnumerable<FolderData> AllFolders { get { return Root.All(); } }

		/// <summary>The default folder of an olDefaultFolders/rdoDefaultFolders value, or null.</summary>
		public FolderData GetDefaultFolder(int role)
		{
			lock (Server.Sync) return AllFolders.FirstOrDefault(f => f.Role == role && role != 0);
		}
	}

	/// <summary>A folder with its default item type (OlItemType) and, for default folders, its role.</summary>
	[DataContract(Namespace = "")]
	public class FolderData
	{
		[DataMember] public string EntryID, Name, Description;
		[DataMember] public int ItemType, Role;
		[DataMember] public List<FolderData> Folders = new List<FolderData>();
		[DataMember] public List<ItemData> Items = new List<ItemData>();
		public StoreData Store;
		public FolderData Parent;

		/// <summary>Outlook's FullFolderPath: \\Store\Parent\Name.</summary>
		public string Path { get { return Parent == null ? "\\\\" + Name : Parent.Path + "\\" + Name; } }

		public IEnumerable<FolderData> All()
		{
			yield return this;
			foreach (FolderData f in Folders.ToArray())
				foreach (FolderData g in f.All()) yield return g;
		}

		internal void Link(StoreData store, FolderData parent)
		{
			Store = store; Parent = parent;
			foreach (ItemData i in Items) { i.Folder = this; i.Store = store; }
			foreach (FolderData f in Folders) f.Link(store, this);
		}

		/// <summary>Adds a sub-folder; a name that exists already is an error, as in MAPI.</summary>
		public FolderData Add(string name, int itemType, int role = 0)
		{
			lock (Server.Sync)
			{
				if (Folders.Any(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)))
					throw new MailboxException(Server.MAPI_E_COLLISION, "Ein Ordner mit dem Namen \"" + name + "\" existiert bereits.");
				var folder = new FolderData { EntryID = Server.NewId(), Name = name, ItemType = itemType, Role = role };
				Folders.Add(folder);
				folder.Link(Store, this);
				if (Store.File != null) Server.Save(Store);
				return folder;
			}
		}

		/// <summary>Removes this folder with its contents from its parent.</summary>
		public void Delete()
		{
			lock (Server.Sync) { Parent.Folders.Remove(this); Server.Save(Store); }
		}

		/// <summary>Creates an item of this folder's default type directly in it (Outlook Items.Add).</summary>
		public ItemData NewItem(int itemType)
		{
			return new ItemData(Store, itemType) { Folder = this };
		}
	}

	/// <summary>A recipient row: name, address, address type, type (1 To, 2 Cc, 3 Bcc), resolved.</summary>
	[DataContract(Namespace = "")]
	public class RecipientData
	{
		[DataMember] public string Name, Address, AddressType;
		[DataMember] public int Type = 1;
		[DataMember] public bool Resolved;
		public RecipientData Clone() { return (RecipientData)MemberwiseClone(); }
	}

	/// <summary>An attachment with its bytes and its own property bag.</summary>
	[DataContract(Namespace = "")]
	public class AttachmentData
	{
		[DataMember] public string FileName, DisplayName, PathName;
		[DataMember] public int Position, Type = 1;
		[DataMember] public byte[] Data = new byte[0];
		[DataMember] public Dictionary<string, object> Props = new Dictionary<string, object>();
		public AttachmentData Clone()
		{
			var a = (AttachmentData)MemberwiseClone();
			a.Props = new Dictionary<string, object>(Props);
			return a;
		}
	}

	/// <summary>
	/// An item: message class, sent flag, a property bag (Outlook property names and MAPI tags),
	/// recipients and attachments. Unsaved items belong to a store but to no folder yet.
	/// </summary>
	[DataContract(Namespace = "")]
	public class ItemData
	{
		[DataMember] public string EntryID, MessageClass;
		[DataMember] public bool Sent;
		[DataMember] public Dictionary<string, object> Props = new Dictionary<string, object>();
		[DataMember] public List<RecipientData> Recipients = new List<RecipientData>();
		[DataMember] public List<AttachmentData> Attachments = new List<AttachmentData>();
		public StoreData Store;
		public FolderData Folder;

		static readonly string[] Classes = { "IPM.Note", "IPM.Appointment", "IPM.Contact", "IPM.Task", "IPM.Activity", "IPM.StickyNote", "IPM.Post", "IPM.DistList" };
		static readonly int[] DefaultFolderOfType = { 16, 9, 10, 13, 11, 12, 6, 10 };
		// MAPI property ids that Outlook and Redemption also expose under a property name.
		static readonly Dictionary<int, string> Named = new Dictionary<int, string> {
			{ 0x001A, "MessageClass" }, { 0x0037, "Subject" }, { 0x1000, "Body" }, { 0x1013, "HTMLBody" },
			{ 0x0039, "SentOn" }, { 0x0E06, "ReceivedTime" }, { 0x0042, "SentOnBehalfOfName" },
			{ 0x0C1A, "SenderName" }, { 0x0C1F, "SenderEmailAddress" }, { 0x0C1E, "SenderEmailType" } };

		public ItemData(StoreData store, int itemType)
		{
			Store = store;
			EntryID = Server.NewId();
			MessageClass = itemType >= 0 && itemType < Classes.Length ? Classes[itemType] : Classes[0];
			Sent = itemType != 0;
			Props["CreationTime"] = DateTime.Now;
		}

		/// <summary>OlItemType of the message class (IPM.Note and unknown classes count as mail).</summary>
		public int ItemType
		{
			get
			{
				for (int i = Classes.Length - 1; i > 0; i--)
					if ((MessageClass ?? "").StartsWith(Classes[i], StringComparison.OrdinalIgnoreCase)) return i;
				return 0;
			}
		}

		public object this[string name]
		{
			get { lock (Server.Sync) { object v; return name == "MessageClass" ? MessageClass : Props.TryGetValue(name, out v) ? v : null; } }
			set
			{
				lock (Server.Sync)
				{
					if (name == "MessageClass") MessageClass = (string)value;
					else if (value == null) Props.Remove(name);
					else Props[name] = value is Enum ? Convert.ToInt32(value) : value;
				}
			}
		}

		public T Get<T>(string name)
		{
			object v = this[name];
			return v is T ? (T)v : default(T);
		}

		/// <summary>The bag key of a MAPI property tag: its property name where one exists, else its id.</summary>
		public static string TagKey(int tag)
		{
			string name;
			int id = (tag >> 16) & 0xFFFF;
			return Named.TryGetValue(id, out name) ? name : "0x" + id.ToString("X4");
		}

		/// <summary>The names of the recipients of a type (1 To, 2 Cc, 3 Bcc), ';'-separated, as Outlook's To/CC/BCC.</summary>
		public string RecipientNames(int type)
		{
			lock (Server.Sync) return string.Join("; ", Recipients.Where(r => r.Type == type).Select(r => r.Name));
		}

		/// <summary>Replaces the recipients of the type by the ';'-separated names (an '@' name is its address too).</summary>
		public void SetRecipients(int type, string names)
		{
			lock (Server.Sync)
			{
				Recipients.RemoveAll(r => r.Type == type);
				foreach (string n in (names ?? "").Split(';').Select(x => x.Trim()).Where(x => x != ""))
					Recipients.Add(new RecipientData { Name = n, Address = n.Contains("@") ? n : "", AddressType = "SMTP", Type = type });
			}
		}

		/// <summary>Stores the item: into its folder, or into its store's default folder of its type.</summary>
		public void Save()
		{
			lock (Server.Sync)
			{
				if (Folder == null)
					Folder = Store.GetDefaultFolder(DefaultFolderOfType[ItemType]) ?? Store.Root;
				if (!Folder.Items.Contains(this)) Folder.Items.Add(this);
				Props["LastModificationTime"] = DateTime.Now;
				Server.Save(Folder.Store);
			}
		}

		/// <summary>Moves the (saved or unsaved) item into the folder; it stays the same item.</summary>
		public void MoveTo(FolderData target)
		{
			lock (Server.Sync)
			{
				StoreData old = Folder != null && Folder.Items.Remove(this) ? Folder.Store : null;
				Folder = target; Store = target.Store;
				target.Items.Add(this);
				Server.Save(target.Store);
				if (old != null && old != target.Store) Server.Save(old);
			}
		}

		/// <summary>Deletes: 1 moves to Deleted Items (from there it is removed), 0 and 2 remove it.</summary>
		public void Delete(int flags)
		{
			lock (Server.Sync)
			{
				FolderData deleted = Store.GetDefaultFolder(3);
				if (flags == 1 && deleted != null && Folder != deleted) { MoveTo(deleted); return; }
				if (Folder != null && Folder.Items.Remove(this)) Server.Save(Folder.Store);
				Folder = null;
			}
		}

		/// <summary>Copies every property, the recipients and the attachments onto the target item.</summary>
		public void CopyTo(ItemData target)
		{
			lock (Server.Sync)
			{
				foreach (var p in Props)
					if (p.Key != "CreationTime") target.Props[p.Key] = p.Value;
				target.MessageClass = MessageClass;
				target.Recipients = Recipients.Select(r => r.Clone()).ToList();
				target.Attachments = Attachments.Select(a => a.Clone()).ToList();
			}
		}

		/// <summary>A new unsaved copy of this item in the folder.</summary>
		public ItemData CopyInto(FolderData folder)
		{
			var copy = new ItemData(folder.Store, ItemType) { Folder = folder, Sent = Sent };
			CopyTo(copy);
			copy.Save();
			return copy;
		}
	}

	/// <summary>A MAPI error with its HRESULT, as the COM libraries throw it.</summary>
	public class MailboxException : System.Runtime.InteropServices.COMException
	{
		public MailboxException(int hresult, string message) : base(message, hresult) { }
	}
}
