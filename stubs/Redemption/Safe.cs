// Stand-in for Redemption's Safe* objects (SafeMailItem, SafeAppointmentItem, SafeTaskItem,
// SafeContactItem, SafeRecipients) and MAPIUtils: they reach the Outlook stand-in's items through
// the mailbox store they share (stubs/MailboxStore).
using System;
using System.Linq;
using MailboxStore;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
	public interface ISafeRecipient
	{
		string Name { get; }
		string Address { get; }
		int Type { get; set; }
		bool Resolved { get; }
	}

	public class SafeRecipient : ISafeRecipient
	{
		readonly RDORecipient m_Recipient;
		internal SafeRecipient(RDORecipient recipient) { m_Recipient = recipient; }
		public string Name { get { return m_Recipient.Name; } }
		public string Address { get { return m_Recipient.Address; } }
		public int Type { get { return m_Recipient.Type; } set { m_Recipient.Type = value; } }
		public bool Resolved { get { return m_Recipient.Resolved; } }
	}

	public class SafeRecipients
	{
		readonly RDORecipients m_Recipients;
		internal SafeRecipients(ItemData item) { m_Recipients = new RDORecipients(item, null); }
		public int Count { get { return m_Recipients.Count; } }
		public ISafeRecipient Item(object Index) { return new SafeRecipient(m_Recipients.Item(Index)); }
		public ISafeRecipient Add(string Name) { return new SafeRecipient(m_Recipients.Add(Name)); }
		public ISafeRecipient AddEx(string Name, object Address = null, object AddressType = null, object Type = null) { return new SafeRecipient(m_Recipients.AddEx(Name, Address, AddressType, Type)); }
		public bool ResolveAll() { return m_Recipients.ResolveAll(); }
	}

	/// <summary>The Safe* base: bound through Item to an Outlook item, it reads and writes MAPI properties.</summary>
	public class SafeItem
	{
		ItemData m_Data;
		internal ItemData Data
		{
			get { if (m_Data == null) throw new InvalidOperationException("Item ist nicht gesetzt."); return m_Data; }
		}

		internal static ItemData ItemOf(object item)
		{
			if (item is OutlookItem) return (ItemData)((OutlookItem)item).MAPIOBJECT;
			if (item is RDOMail) return ((RDOMail)item).Data;
			if (item is SafeItem) return ((SafeItem)item).Data;
			throw new ArgumentException("Kein Outlook-Element: " + item);
		}

		object m_Item;
		public object Item { get { return m_Item; } set { m_Data = ItemOf(value); m_Item = value; } }
		public Fields Fields { get { return new Fields(Data); } }
		public void set_Fields(int PropTag, object Value) { Fields[PropTag] = Value; }
		public object get_Fields(int PropTag) { return Fields[PropTag]; }
		public string Body { get { return Data.Get<string>("Body"); } set { Data["Body"] = value; } }
		public string HTMLBody { get { return Data.Get<string>("HTMLBody"); } set { Data["HTMLBody"] = value; } }
		public string EntryID { get { return Data.EntryID; } }

		/// <summary>Copies everything (properties, recipients, attachments, message class) onto the target item.</summary>
		public void CopyTo(object Item) { Data.CopyTo(ItemOf(Item)); }
	}

	public class SafeMailItem : SafeItem
	{
		public SafeRecipients Recipients { get { return new SafeRecipients(Data); } }
		public void Send() { new RDOMail(Data, null).Send(); }
	}
	public class SafeMailItemClass : SafeMailItem { }
	public class SafeAppointmentItem : SafeItem { public SafeRecipients Recipients { get { return new SafeRecipients(Data); } } }
	public class SafeAppointmentItemClass : SafeAppointmentItem { }
	public class SafeContactItem : SafeItem { }
	public class SafeContactItemClass : SafeContactItem { }
	public class SafeTaskItem : SafeItem { public object Recipients { get { return new SafeRecipients(Data); } } }
	public class SafeTaskItemClass : SafeTaskItem { }

	/// <summary>MAPI property access on an Outlook item or attachment (its MAPIOBJECT).</summary>
	public class MAPIUtils
	{
		public void HrSetOneProp(object MAPIProp, int PropTag, object Value, bool bSave)
		{
			var a = MAPIProp as AttachmentData;
			// For an attachment the value is stored under the property ID alone, so tags that
			// differ only in their type share one entry, and bSave is ignored; in Redemption the
			// full tag counts and bSave saves the object.
			if (a != null) { lock (Server.Sync) a.Props["0x" + ((PropTag >> 16) & 0xFFFF).ToString("X4")] = Value; return; }
			ItemData item = MAPIProp as ItemData ?? SafeItem.ItemOf(MAPIProp);
			new Fields(item)[PropTag] = Value;
			if (bSave) item.Save();
		}

		public object HrGetOneProp(object MAPIProp, int PropTag)
		{
			var a = MAPIProp as AttachmentData;
			object v = null;
			if (a != null) { lock (Server.Sync) a.Props.TryGetValue("0x" + ((PropTag >> 16) & 0xFFFF).ToString("X4"), out v); return v; }
			return new Fields(MAPIProp as ItemData ?? SafeItem.ItemOf(MAPIProp))[PropTag];
		}
	}
	public class MAPIUtilsClass : MAPIUtils { }
}
