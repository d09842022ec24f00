/*
 * Exposes a Redemption RDOFolder through the program's folder interface, together with 0-based
 * collections of its subfolders and items that turn every index into the 1-based RDO Item(index +
 * 1). Both collections serve as their own enumerators: GetEnumerator returns a new instance whose
 * cursor starts at -1, and Current wraps the element at the cursor anew on each read. The item
 * collection wraps appointments in Outlook11AppointmentItem and every other item in Outlook11Item,
 * whose property setters save at once. Creating items and reaching the Outlook MAPIFolder go
 * through the Outlook object model, which finds the folder by its EntryId and StoreId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.MapiInterface.Items;
using Pelranix.GlobalInterfaces;
using Redemption;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Pelranix.Components.Tools.MSOffice.Outlook11
{
	/// <summary>
	/// Ein Ordner eines Stores.
	/// </summary>
	public class Outlook11Folder : IMapiFolder
	{
		RDOFolder m_Folder;
		readonly IApplication m_Application;

		internal Outlook11Folder(IApplication application, RDOFolder folder)
		{
			// A null folder fails here at construction rather than at the first property read.
			if (folder == null) throw new ArgumentNullException("folder", "darf nicht null sein bei new Outlook11Folder");
			m_Application = application; m_Folder = folder;
		}

		internal RDOFolder ComObject { get { return m_Folder; } }

		/// <summary>Der Standardordnertyp (OlDefaultFolders) für Ordner eines Elementtyps.</summary>
		internal static OlDefaultFolders FolderTypeOfItemType(OlItemType itemType)
		{
			// Maps an item type to the kind of folder that holds it. Distribution lists share the
			// contacts folder with contacts, and any type not listed, such as mail, falls back to
			// the inbox type.
			switch (itemType)
			{
				case OlItemType.olAppointmentItem: return OlDefaultFolders.olFolderCalendar;
				case OlItemType.olContactItem:
				case OlItemType.olDistributionListItem: return OlDefaultFolders.olFolderContacts;
				case OlItemType.olTaskItem: return OlDefaultFolders.olFolderTasks;
				case OlItemType.olJournalItem: return OlDefaultFolders.olFolderJournal;
				case OlItemType.olNoteItem: return OlDefaultFolders.olFolderNotes;
				default: return OlDefaultFolders.olFolderInbox;
			}
		}

		public IApplication Application { get { return m_Application; } }
		/// <summary>Pfad in der Form von Outlook: \\Store\Ordner\Unterordner.</summary>
		public string FullFolderPath { get { return ((RDOFolder2)m_Folder).FolderPath; } }
		public string Name { get { return m_Folder.Name; } }
		/// <summary>
		/// Both counts read the RDO collection anew on every call, so they include items or folders
		/// added since the last read.
		/// </summary>
		public int ItemCount { get { return m_Folder.Items.Count; } }
		public int SubFolderCount { get { return m_Folder.Folders.Count; } }
		public string EntryId { get { return m_Folder.EntryID; } }
		public string StoreId { get { return m_Folder.StoreID; } }
		public OlItemType DefaultItemType { get { return (OlItemType)m_Folder.DefaultItemType; } }
		public bool IsShortcut { get { return false; } }
		public IMapiFolderCollection SubFolders { get { return new Outlook11FolderCollection(this); } }

		public object GetOriginalPelranixMapiFolderUnlinkedAsObject() { return this; }

		public MapiFolderSerializable GetMapiFolderSerializable()
		{
			return new MapiFolderSerializable(EntryId, StoreId, Name, FullFolderPath, DefaultItemType);
		}

		/// <summary>Derselbe Ordner als Outlook-MAPIFolder.</summary>
		public object GetOriginalOutlookMapiFolderCom()
		{
			// Returns a COM object from the Outlook object model, separate from m_Folder, for the
			// same folder; it is found through the MAPI namespace by EntryId and StoreId.
			return PelranixOutlook.OA.GetNamespace("MAPI").GetFolderFromID(EntryId, StoreId);
		}

		/// <summary>Löscht alle Elemente des Ordners.</summary>
		public void DeleteItems()
		{
			RDOItems items = m_Folder.Items;
			// Deletes from the last item down to the first, because each deletion shifts the later
			// items. With 3 items it deletes Item(3), Item(2) and then Item(1); a forward loop
			// would skip items after the first deletion.
			for (int i = items.Count; i > 0; i--) items.Item(i).Delete(redDeleteFlags.dfSoftDelete);
			ComRelease.Release(items);
		}

		public IItemCollection GetItems() { return new Outlook11ItemCollection(this); }

		/// <summary>Legt den Unterordner an; gibt es ihn schon, wird der vorhandene geliefert.</summary>
		public IMapiFolder AddFolder(string folderName, OlDefaultFolders folderType)
		{
			RDOFolders folders = m_Folder.Folders;
			foreach (RDOFolder f in folders)
				if (string.Equals(f.Name, folderName, StringComparison.OrdinalIgnoreCase)) return new Outlook11Folder(m_Application, f);
			return new Outlook11Folder(m_Application, folders.Add(folderName, (rdoDefaultFolders)folderType));
		}

		public IMapiFolder AddFolder(string folderName, OlItemType itemType)
		{
			// For example, olContactItem leads to a contacts folder and olMailItem to an
			// inbox-type folder.
			return AddFolder(folderName, FolderTypeOfItemType(itemType));
		}

		/// <summary>Prüft, ob der Unterordner existiert; der Name darf über mehrere Ebenen gehen (Ordner\Unterordner).</summary>
		public bool SubFolderExist(string subFolderName)
		{
			RDOFolder current = m_Folder;
			// Empty segments are dropped, so leading, trailing or doubled backslashes are ignored.
			// An empty name, or one made only of backslashes, yields true for the folder itself.
			foreach (string name in subFolderName.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
			{
				RDOFolder next = null;
				foreach (RDOFolder f in current.Folders)
					if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) next = f;
				if (next == null) return false;
				current = next;
			}
			return true;
		}

		/// <summary>Gibt nur die eigene Referenz frei; andere Wrapper desselben Ordners bleiben gültig.</summary>
		public void Dispose() { ComRelease.Release(m_Folder); }
	}

	/// <summary>
	/// Die Unterordner eines Ordners (Index 0-basiert). Jeder foreach erhält einen eigenen Enumerator.
	/// </summary>
	public class Outlook11FolderCollection : IMapiFolderCollection
	{
		readonly Outlook11Folder m_Parent;
		/// <summary>
		/// A value of -1 means before the first element, so MoveNext must run before Current is
		/// read.
		/// </summary>
		int m_Current = -1;
		internal Outlook11FolderCollection(Outlook11Folder parent) { m_Parent = parent; }

		public IMapiFolder Parent { get { return m_Parent; } }
		public int Count { get { return m_Parent.SubFolderCount; } }
		/// <summary>
		/// Converts the 0-based index to the 1-based RDOFolders.Item, re-reading Folders and
		/// building a new Outlook11Folder on every read.
		/// </summary>
		public IMapiFolder this[int index] { get { return new Outlook11Folder(m_Parent.Application, m_Parent.ComObject.Folders.Item(index + 1)); } }
		public IMapiFolder Add(string displayName, OlDefaultFolders folderType) { return m_Parent.AddFolder(displayName, folderType); }

		/// <summary>
		/// Every read of Current builds a new wrapper for the element at the cursor, so two reads
		/// give two different objects.
		/// </summary>
		public IMapiFolder Current { get { return this[m_Current]; } }
		object IEnumerator.Current { get { return Current; } }
		public bool MoveNext() { return ++m_Current < Count; }
		public void Reset() { m_Current = -1; }
		/// <summary>
		/// Returns a new collection rather than this, so two foreach loops over the same collection
		/// keep separate cursors.
		/// </summary>
		public IEnumerator<IMapiFolder> GetEnumerator() { return new Outlook11FolderCollection(m_Parent); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public void Dispose() { }
	}

	/// <summary>
	/// Die Elemente eines Ordners (Index 0-basiert). Jeder foreach erhält einen eigenen Enumerator.
	/// </summary>
	public class Outlook11ItemCollection : IItemCollection
	{
		readonly Outlook11Folder m_Folder;
		int m_Current = -1;
		internal Outlook11ItemCollection(Outlook11Folder folder) { m_Folder = folder; }

		/// <summary>Neues Outlook-Element vom Standardtyp des Ordners direkt in diesem Ordner.</summary>
		public object CreateNewItem()
		{
			// Items.Add without a type argument creates an item of the folder's default type;
			// nothing here saves it.
			return ((Outlook.MAPIFolder)m_Folder.GetOriginalOutlookMapiFolderCom()).Items.Add();
		}

		public object OriginalComItems { get { return ((Outlook.MAPIFolder)m_Folder.GetOriginalOutlookMapiFolderCom()).Items; } }
		public int Count { get { return m_Folder.ItemCount; } }

		public IBaseItem this[int index]
		{
			get
			{
				RDOMail mail = m_Folder.ComObject.Items.Item(index + 1);
				// RDOAppointmentItem objects get the wrapper with location, start and end members;
				// every other item gets the plain Outlook11Item.
				return mail is RDOAppointmentItem ? new Outlook11AppointmentItem((RDOAppointmentItem)mail) : new Outlook11Item(mail);
			}
		}

		public object Current { get { return this[m_Current]; } }
		public bool MoveNext() { return ++m_Current < Count; }
		public void Reset() { m_Current = -1; }
		public IEnumerator<object> GetEnumerator() { return new Outlook11ItemCollection(m_Folder); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public void Dispose() { }
	}

	/// <summary>
	/// Ein Element eines Ordners.
	/// </summary>
	public class Outlook11Item : IBaseItem
	{
		protected RDOMail m_Mail;
		internal Outlook11Item(RDOMail mail) { m_Mail = mail; }

		public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;
		public object OriginalComItem { get { return m_Mail; } }
		public string EntryId { get { return m_Mail.EntryID; } }
		/// <summary>
		/// Each setter saves the item immediately, so setting both Subject and Body costs two
		/// saves.
		/// </summary>
		public string Subject { get { return m_Mail.Subject; } set { m_Mail.Subject = value; m_Mail.Save(); } }
		public string Body { get { return m_Mail.Body; } set { m_Mail.Body = value; m_Mail.Save(); } }
		public void Delete(DeleteFlags deleteFlags) { m_Mail.Delete((redDeleteFlags)deleteFlags); }
		public void Display(bool modal, IWin32Window owner) { m_Mail.Display(modal, owner == null ? 0 : (int)owner.Handle); }
		public void Dispose() { ComRelease.Release(m_Mail); }
	}

	/// <summary>
	/// Ein Termin.
	/// </summary>
	public class Outlook11AppointmentItem : Outlook11Item, IAppointmentItem
	{
		internal Outlook11AppointmentItem(RDOAppointmentItem mail) : base(mail) { }
		/// <summary>
		/// The constructor accepts only an RDOAppointmentItem, so this cast holds for m_Mail as the
		/// constructor set it.
		/// </summary>
		RDOAppointmentItem Appointment { get { return (RDOAppointmentItem)m_Mail; } }
		public string Location { get { return Appointment.Location; } set { Appointment.Location = value; Appointment.Save(); } }
		/// <summary>
		/// Start and End are saved separately, so between the two assignments the stored
		/// appointment has the new Start with the old End.
		/// </summary>
		public DateTime Start { get { return Appointment.Start; } set { Appointment.Start = value; Appointment.Save(); } }
		public DateTime End { get { return Appointment.End; } set { Appointment.End = value; Appointment.Save(); } }
		public bool IsRecurring { get { return Appointment.IsRecurring; } }
	}
}
