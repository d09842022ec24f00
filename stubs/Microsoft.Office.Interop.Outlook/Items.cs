// Stand-in for the item types of the Microsoft Outlook object model (MailItem, PostItem,
// AppointmentItem, RecurrencePattern, TaskItem, ContactItem, Recipients, Attachments), each a view
// of one item of the mailbox store (stubs/MailboxStore).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using MailboxStore;

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>The members the Outlook item types share.</summary>
	public abstract class OutlookItem
	{
		internal readonly ItemData Data;
		internal OutlookItem(ItemData data) { Data = data; }

		internal static object Wrap(ItemData data)
		{
			switch (data.ItemType)
			{
				case 1: return new AppointmentItem(data);
				case 2: return new ContactItem(data);
				case 3: return new TaskItem(data);
				case 6: return new PostItem(data);
				default: return new MailItemClass(data);
			}
		}

		protected T G<T>([CallerMemberName] string name = null) { return Data.Get<T>(name); }
		protected void S(object value, [CallerMemberName] string name = null) { Data[name] = value; }

		public string EntryID { get { return Data.EntryID; } }
		public string MessageClass { get { return Data.MessageClass; } set { Data.MessageClass = value; } }
		public string Subject { get { return G<string>(); } set { S(value); } }
		public string Body { get { return G<string>(); } set { S(value); } }
		/// <summary>
		/// Body and HTMLBody are kept apart here, and neither of them changes BodyFormat. In
		/// Outlook, setting HTMLBody rewrites Body and sets BodyFormat to HTML.
		/// </summary>
		public string HTMLBody { get { return G<string>(); } set { S(value); } }
		public OlBodyFormat BodyFormat { get { return (OlBodyFormat)G<int>(); } set { S(value); } }
		public bool UnRead { get { return G<bool>(); } set { S(value); } }
		public string Categories { get { return G<string>(); } set { S(value); } }
		public OlImportance Importance { get { return (OlImportance)(Data["Importance"] ?? 1); } set { S(value); } }
		public OlSensitivity Sensitivity { get { return (OlSensitivity)G<int>(); } set { S(value); } }
		public string SentOnBehalfOfName { get { return G<string>(); } set { S(value); } }
		public DateTime CreationTime { get { return G<DateTime>(); } }
		public DateTime SentOn { get { return G<DateTime>(); } }
		public DateTime ReceivedTime { get { return G<DateTime>(); } }
		public bool Sent { get { return Data.Sent; } }
		public string To { get { return Data.RecipientNames(1); } set { Data.SetRecipients(1, value); } }
		public string CC { get { return Data.RecipientNames(2); } set { Data.SetRecipients(2, value); } }
		public string BCC { get { return Data.RecipientNames(3); } set { Data.SetRecipients(3, value); } }
		public Recipients Recipients { get { return new Recipients(Data); } }
		public Attachments Attachments { get { return new Attachments(Data); } }
		public object Parent { get { return Data.Folder == null ? null : new MAPIFolder(Data.Folder); } }
		/// <summary>
		/// MAPIOBJECT gives the store's own ItemData here, not the MAPI IMessage object that
		/// Outlook hands out, so only code written for this mailbox store can use it.
		/// </summary>
		public object MAPIOBJECT { get { return Data; } }

		public void Save() { Data.Save(); }
		/// <summary>Moves the item to Deleted Items; an item there is removed for good.</summary>
		public void Delete() { Data.Delete(1); }
		/// <summary>Moves the item; this object stays usable and refers to it in the new folder.</summary>
		public object Move(MAPIFolder destFldr) { Data.MoveTo(destFldr.Data); return this; }
		/// <summary>There is no inspector window here: the item is kept in its folder (drafts for a new mail).</summary>
		public void Display(object modal = null) { Data.Save(); }
	}

	public class MailItem : OutlookItem { internal MailItem(ItemData data) : base(data) { } }
	public class MailItemClass : MailItem { internal MailItemClass(ItemData data) : base(data) { } }
	public class PostItem : OutlookItem { internal PostItem(ItemData data) : base(data) { } }

	public class AppointmentItem : OutlookItem
	{
		internal AppointmentItem(ItemData data) : base(data) { }
		/// <summary>
		/// Start and End are stored independently, so setting Start leaves End where it was.
		/// Outlook moves End along with Start to keep the duration.
		/// </summary>
		public DateTime Start { get { return G<DateTime>(); } set { S(value); } }
		public DateTime End { get { return G<DateTime>(); } set { S(value); } }
		public bool AllDayEvent { get { return G<bool>(); } set { S(value); } }
		public string Location { get { return G<string>(); } set { S(value); } }
		public bool ReminderSet { get { return G<bool>(); } set { S(value); } }
		public int ReminderMinutesBeforeStart { get { return G<int>(); } set { S(value); } }
		public bool IsRecurring { get { return G<bool>(); } }

		/// <summary>The item's recurrence pattern; asking for it makes the item recurring.</summary>
		public RecurrencePattern GetRecurrencePattern()
		{
			Data["IsRecurring"] = true;
			return new RecurrencePattern(Data);
		}
	}

	/// <summary>The recurrence fields, kept as Recurrence.* properties of the appointment.</summary>
	public class RecurrencePattern
	{
		readonly ItemData m_Data;
		internal RecurrencePattern(ItemData data) { m_Data = data; }
		T G<T>([CallerMemberName] string name = null) { return m_Data.Get<T>("Recurrence." + name); }
		void S(object value, [CallerMemberName] string name = null) { m_Data["Recurrence." + name] = value; }

		public OlRecurrenceType RecurrenceType { get { return (OlRecurrenceType)G<int>(); } set { S(value); } }
		public int Interval { get { return G<int>(); } set { S(value); } }
		public int DayOfMonth { get { return G<int>(); } set { S(value); } }
		public int Instance { get { return G<int>(); } set { S(value); } }
		public int MonthOfYear { get { return G<int>(); } set { S(value); } }
		public DateTime PatternStartDate { get { return G<DateTime>(); } set { S(value); } }
		public DateTime PatternEndDate { get { return G<DateTime>(); } set { S(value); } }
		public bool NoEndDate { get { return G<bool>(); } set { S(value); } }

		/// <summary>Outlook refuses an empty mask, bits beyond Saturday and any mask on a daily pattern.</summary>
		public OlDaysOfWeek DayOfWeekMask
		{
			get { return (OlDaysOfWeek)G<int>(); }
			set
			{
				if ((int)value <= 0 || (int)value > 127 || RecurrenceType == OlRecurrenceType.olRecursDaily)
					throw new System.Runtime.InteropServices.COMException("Der Wert für DayOfWeekMask ist für dieses Muster ungültig.");
				S(value);
			}
		}
	}

	public class TaskItem : OutlookItem
	{
		internal TaskItem(ItemData data) : base(data) { }
		public DateTime StartDate { get { return G<DateTime>(); } set { S(value); } }
		public DateTime DueDate { get { return G<DateTime>(); } set { S(value); } }
		public DateTime DateCompleted { get { return G<DateTime>(); } set { S(value); } }
		public int PercentComplete { get { return G<int>(); } set { S(value); } }
		public OlTaskStatus Status { get { return (OlTaskStatus)G<int>(); } set { S(value); } }
		public bool ReminderSet { get { return G<bool>(); } set { S(value); } }
		public DateTime ReminderTime { get { return G<DateTime>(); } set { S(value); } }
	}

	public class ContactItem : OutlookItem
	{
		internal ContactItem(ItemData data) : base(data) { }
		public string CompanyName { get { return G<string>(); } set { S(value); } }
		public string FirstName { get { return G<string>(); } set { S(value); } }
		public string LastName { get { return G<string>(); } set { S(value); } }
		public string MiddleName { get { return G<string>(); } set { S(value); } }
		public string Title { get { return G<string>(); } set { S(value); } }
		public string WebPage { get { return G<string>(); } set { S(value); } }
		public string FileAs { get { return G<string>(); } set { S(value); } }
		public DateTime Birthday { get { return G<DateTime>(); } set { S(value); } }
		public string BusinessAddressStreet { get { return G<string>(); } set { S(value); } }
		public string BusinessAddressCity { get { return G<string>(); } set { S(value); } }
		public string BusinessAddressCountry { get { return G<string>(); } set { S(value); } }
		public string BusinessAddressPostalCode { get { return G<string>(); } set { S(value); } }
		public string BusinessAddressState { get { return G<string>(); } set { S(value); } }
		public string BusinessFaxNumber { get { return G<string>(); } set { S(value); } }
		public string MobileTelephoneNumber { get { return G<string>(); } set { S(value); } }
		public string BusinessTelephoneNumber { get { return G<string>(); } set { S(value); } }
		public string HomeTelephoneNumber { get { return G<string>(); } set { S(value); } }
		public string PagerNumber { get { return G<string>(); } set { S(value); } }
		public string OtherTelephoneNumber { get { return G<string>(); } set { S(value); } }
		public string Email1Address { get { return G<string>(); } set { S(value); } }
		public string Email1AddressType { get { return G<string>(); } set { S(value); } }
		public string Email1DisplayName { get { return G<string>(); } set { S(value); } }
		public string Email2Address { get { return G<string>(); } set { S(value); } }
		public string Email2AddressType { get { return G<string>(); } set { S(value); } }
		public string Email2DisplayName { get { return G<string>(); } set { S(value); } }
		public bool HasPicture { get { return Data["Picture"] != null; } }
		/// <summary>Reads the picture file into the contact.</summary>
		public void AddPicture(string path) { Data["Picture"] = File.ReadAllBytes(path); }
	}

	public class Recipient
	{
		internal readonly RecipientData Data;
		internal Recipient(RecipientData data) { Data = data; }
		public string Name { get { return Data.Name; } }
		public string Address { get { return Data.Address; } }
		public int Type { get { return Data.Type; } set { Data.Type = value; } }
		public bool Resolved { get { return Data.Resolved; } }
	}

	public class Recipients : IEnumerable
	{
		readonly ItemData m_Item;
		internal Recipients(ItemData item) { m_Item = item; }

		public int Count { get { lock (Server.Sync) return m_Item.Recipients.Count; } }
		public Recipient this[int index] { get { lock (Server.Sync) return new Recipient(m_Item.Recipients[index - 1]); } }

		/// <summary>Adds a To recipient; a name holding an '@' is its address too.</summary>
		public Recipient Add(string name)
		{
			var r = new RecipientData { Name = name, Address = name != null && name.Contains("@") ? name : "", AddressType = "SMTP" };
			lock (Server.Sync) m_Item.Recipients.Add(r);
			return new Recipient(r);
		}

		public IEnumerator GetEnumerator() { lock (Server.Sync) return m_Item.Recipients.Select(r => new Recipient(r)).ToList().GetEnumerator(); }
	}

	public class Attachment
	{
		internal readonly AttachmentData Data;
		internal Attachment(AttachmentData data) { Data = data; }
		public string DisplayName { get { return Data.DisplayName; } set { Data.DisplayName = value; } }
		public string FileName { get { return Data.FileName; } }
		public int Position { get { return Data.Position; } }
		public int Size { get { return Data.Data.Length; } }
		public OlAttachmentType Type { get { return (OlAttachmentType)Data.Type; } }
		/// <summary>The attachment's own property bag, for MAPI property writes.</summary>
		public object MAPIOBJECT { get { return Data; } }
	}

	public class Attachments : IEnumerable
	{
		readonly ItemData m_Item;
		internal Attachments(ItemData item) { m_Item = item; }

		public int Count { get { lock (Server.Sync) return m_Item.Attachments.Count; } }
		public Attachment this[int index] { get { lock (Server.Sync) return new Attachment(m_Item.Attachments[index - 1]); } }

		/// <summary>Attaches the file; its contents are read now, so the file may go away afterwards.</summary>
		public Attachment Add(object source, object type = null, object position = null, object displayName = null)
		{
			// Only a file path works as the source here. An Outlook item, which Outlook would
			// embed, fails this cast with an InvalidCastException.
			string path = (string)source;
			string fileName = path.Split('\\', '/').Last();
			var a = new AttachmentData
			{
				FileName = fileName, PathName = path, Data = File.ReadAllBytes(path),
				DisplayName = displayName as string ?? fileName,
				Type = type is int || type is Enum ? Convert.ToInt32(type) : 1,
				Position = position is int ? (int)position : 0
			};
			lock (Server.Sync) m_Item.Attachments.Add(a);
			return new Attachment(a);
		}

		public IEnumerator GetEnumerator() { lock (Server.Sync) return m_Item.Attachments.Select(a => new Attachment(a)).ToList().GetEnumerator(); }
	}
}
