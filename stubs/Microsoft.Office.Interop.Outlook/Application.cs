// Stand-in for Microsoft Outlook's Application, NameSpace, MAPIFolder, Folders and Items
// (Microsoft.Office.Interop.Outlook) over the mailbox store of stubs/MailboxStore: the session is
// the default profile's Exchange mailbox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using MailboxStore;

[assembly: InternalsVisibleTo("Redemption")]

namespace Microsoft.Office.Interop.Outlook
{
	public class Application
	{
		NameSpace m_Session;
		public NameSpace Session { get { return m_Session ?? (m_Session = new NameSpace()); } }
		/// <summary>
		/// The type argument is ignored in this stub and the session is always returned, whereas
		/// Outlook supports only the "MAPI" namespace type.
		/// </summary>
		public NameSpace GetNamespace(string type) { return Session; }

		/// <summary>A new unsaved item; Save stores it in the default folder of its type.</summary>
		public object CreateItem(OlItemType itemType)
		{
			return OutlookItem.Wrap(new ItemData(Session.Mailbox, (int)itemType));
		}
	}

	public class ApplicationClass : Application { }

	public class NameSpace
	{
		internal StoreData Mailbox { get { return Server.OpenMailbox(Server.DefaultUser); } }
		/// <summary>
		/// Always gives the fixed name "Outlook" in this stub, whereas Outlook gives the name of
		/// the profile actually in use.
		/// </summary>
		public string CurrentProfileName { get { return "Outlook"; } }

		public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
		{
			FolderData f = Mailbox.GetDefaultFolder((int)folderType);
			if (f == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Standardordner " + folderType + " nicht vorhanden.");
			return new MAPIFolder(f);
		}

		public MAPIFolder GetFolderFromID(string entryIDFolder, object entryIDStore = null)
		{
			object m = Mailbox;
			return new MAPIFolder(Server.FindFolder(entryIDFolder, entryIDStore as string));
		}

		public object GetItemFromID(string entryIDItem, object entryIDStore = null)
		{
			object m = Mailbox;
			return OutlookItem.Wrap(Server.FindItem(entryIDItem, entryIDStore as string));
		}
	}

	public class MAPIFolder
	{
		internal readonly FolderData Data;
		internal MAPIFolder(FolderData data) { Data = data; }

		public string Name { get { return Data.Name; } }
		public string EntryID { get { return Data.EntryID; } }
		public string StoreID { get { return Data.Store.EntryID; } }
		public string FullFolderPath { get { return Data.Path; } }
		public OlItemType DefaultItemType { get { return (OlItemType)Data.ItemType; } }
		/// <summary>
		/// A top-level folder has no parent here and gives null, whereas in Outlook its Parent is
		/// the NameSpace.
		/// </summary>
		public object Parent { get { return Data.Parent == null ? null : new MAPIFolder(Data.Parent); } }
		public Items Items { get { return new Items(Data); } }
		public Folders Folders { get { return new Folders(Data); } }
		public void Delete() { Data.Delete(); }
	}

	public class Folders : IEnumerable
	{
		readonly FolderData m_Parent;
		internal Folders(FolderData parent) { m_Parent = parent; }

		public int Count { get { lock (Server.Sync) return m_Parent.Folders.Count; } }

		/// <summary>A sub-folder by its 1-based index or its name.</summary>
		public MAPIFolder this[object index]
		{
			get
			{
				lock (Server.Sync)
				{
					FolderData f = index is string ? m_Parent.Folders.FirstOrDefault(x => Server.Same(x.Name, (string)index)) : m_Parent.Folders.ElementAtOrDefault(Convert.ToInt32(index) - 1);
					if (f == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Ordner " + index + " nicht gefunden.");
					return new MAPIFolder(f);
				}
			}
		}

		/// <summary>Adds a folder; the type is an OlDefaultFolders value (default: mail).</summary>
		public MAPIFolder Add(string name, object type = null)
		{
			// With no type given, this stub always makes a mail folder, whereas Outlook gives the
			// new folder the parent folder's type.
			int folderType = type == null || type is System.Reflection.Missing ? 6 : Convert.ToInt32(type);
			return new MAPIFolder(m_Parent.Add(name, Server.ItemTypeOfFolderType(folderType)));
		}

		public IEnumerator GetEnumerator()
		{
			lock (Server.Sync) return m_Parent.Folders.Select(f => new MAPIFolder(f)).ToList().GetEnumerator();
		}
	}

	public class Items : IEnumerable
	{
		readonly FolderData m_Folder;
		internal Items(FolderData folder) { m_Folder = folder; }

		public int Count { get { lock (Server.Sync) return m_Folder.Items.Count; } }

		/// <summary>An item by its 1-based index or by its subject.</summary>
		public object this[object index]
		{
			get
			{
				lock (Server.Sync)
				{
					ItemData i = index is string ? m_Folder.Items.FirstOrDefault(x => x.Get<string>("Subject") == (string)index) : m_Folder.Items.ElementAtOrDefault(Convert.ToInt32(index) - 1);
					if (i == null) throw new MailboxException(Server.MAPI_E_NOT_FOUND, "Element " + index + " nicht gefunden.");
					return OutlookItem.Wrap(i);
				}
			}
		}

		/// <summary>A new item directly in this folder, of the folder's default type unless given.</summary>
		public object Add(object type = null)
		{
			int itemType = type == null || type is System.Reflection.Missing ? m_Folder.ItemType : Convert.ToInt32(type);
			return OutlookItem.Wrap(m_Folder.NewItem(itemType));
		}

		public IEnumerator GetEnumerator()
		{
			lock (Server.Sync) return m_Folder.Items.Select(OutlookItem.Wrap).ToList().GetEnumerator();
		}
	}
}
