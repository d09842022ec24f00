// Stand-in for Redemption's RDO message objects (RDOMail and its item kinds, RDORecipients,
// RDOAttachments, RDORecurrencePattern) over the items of the mailbox store (stubs/MailboxStore).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using MailboxStore;

namespace Redemption
{
	/// <summary>The MAPI property bag of an item, indexed by property tag.</summary>
	public class Fields
	{
		readonly ItemData m_Item;
		internal Fields(ItemData item) { m_Item = item; }
		/// <summary>
		/// Convert.ToInt32 throws on a tag given as a property-name string, such as a DASL name,
		/// which Redemption's Fields also accepts. Only numeric tags work in this stub.
		/// </summary>
		public object this[object PropTag]
		{
			get { return m_Item[ItemData.TagKey(Convert.ToInt32(PropTag))]; }
			set { m_Item[ItemData.TagKey(Convert.ToInt32(PropTag))] = value; }
		}
	}

	public class RDOMail : IRDOMail
	{
		internal readonly ItemData Data;
		internal readonly RDOSessionClass Session;
		internal RDOMail(ItemData data, RDOSessionClass session) { Data = data; Session = session; }

		internal static RDOMail Wrap(ItemData data, RDOSessionClass session)
		{
			string c = (data.MessageClass ?? "").ToUpperInvariant();
			if (c.StartsWith("IPM.APPOINTMENT")) return new RDOAppointmentItem(data, session);
			if (c.StartsWith("IPM.SCHEDULE.MEETING")) return new RDOMeetingItem(data, session);
			if (c.StartsWith("IPM.CONTACT")) return new RDOContactItem(data, session);
			if (c.StartsWith("IPM.DISTLIST")) return new RDODistListItem(data, session);
			if (c.StartsWith("IPM.TASKREQUEST")) return new RDOTaskRequestItem(data, session);
			if (c.StartsWith("IPM.TASK")) return new RDOTaskItem(data, session);
			if (c.StartsWith("IPM.STICKYNOTE")) return new RDONoteItem(data, session);
			if (c.StartsWith("IPM.POST")) return new RDOPostItem(data, session);
			if (c.StartsWith("REPORT.")) return new RDOReportItem(data, session);
			return new RDOMail(data, session);
		}

		protected T G<T>([CallerMemberName] string name = null) { return Data.Get<T>(name); }
		protected void S(object value, [CallerMemberName] string name = null) { Data[name] = value; }

		public Fields Fields { get { return new Fields(Data); } }
		object IRDOMail.this[object PropTag] { get { return Fields[PropTag]; } set { Fields[PropTag] = value; } }

		public string EntryID { get { return Data.EntryID; } }
		public string MessageClass { get { return Data.MessageClass; } set { Data.MessageClass = value; } }
		public string Subject { get { return G<string>(); } set { S(value); } }
		public string Body { get { return G<string>(); } set { S(value); } }
		public string HTMLBody { get { return G<string>(); } set { S(value); } }
		public int BodyFormat { get { return G<int>(); } set { S(value); } }
		public string Categories { get { return G<string>(); } set { S(value); } }
		public int Importance { get { return (int)(Data["Importance"] ?? 1); } set { S(value); } }
		public int Sensitivity { get { return G<int>(); } set { S(value); } }
		public string To { get { return Data.RecipientNames(1); } set { Data.SetRecipients(1, value); } }
		public string CC { get { return Data.RecipientNames(2); } set { Data.SetRecipients(2, value); } }
		public string BCC { get { return Data.RecipientNames(3); } set { Data.SetRecipients(3, value); } }
		public DateTime CreationTime { get { return G<DateTime>(); } }
		public DateTime ReceivedTime { get { return G<DateTime>(); } set { S(value); } }
		public DateTime SentOn { get { return G<DateTime>(); } set { S(value); } }
		public bool ReminderSet { get { return G<bool>(); } set { S(value); } }
		public DateTime ReminderTime { get { return G<DateTime>(); } set { S(value); } }
		public string SenderEmailAddress { get { return G<string>(); } set { S(value); } }
		public string SenderEmailType { get { return G<string>(); } set { S(value); } }
		public string SenderName { get { return G<string>(); } set { S(value); } }
		public string SenderEntryID { get { return G<string>(); } set { S(value); } }
		public string SentOnBehalfOfName { get { return G<string>(); } set { S(value); } }
		public string SentOnBehalfOfEmailAddress { get { return G<string>(); } set { S(value); } }
		public string SentOnBehalfOfEmailType { get { return G<string>(); } set { S(value); } }
		public string SentOnBehalfOfEntryID { get { return G<string>(); } set { S(value); } }
		public bool UnRead { get { return G<bool>(); } set { S(value); } }
		public bool Sent { get { return Data.Sent; } set { Data.Sent = value; } }
		public bool Submitted { get { return G<bool>(); } }
		/// <summary>
		/// This stub returns a fixed value, while Redemption reads the Outlook version stored on
		/// the message.
		/// </summary>
		public string OutlookVersion { get { return "11.0"; } }
		/// <summary>
		/// This is a count of the characters in Body and HTMLBody plus the attachment bytes,
		/// whereas Redemption returns the message size the store reports.
		/// </summary>
		public int Size { get { return (Body ?? "").Length + (HTMLBody ?? "").Length + Data.Attachments.Sum(a => a.Data.Length); } }
		public RDOAttachments Attachments { get { return new RDOAttachments(Data, Session); } }
		public RDORecipients Recipients { get { return new RDORecipients(Data, Session); } set { Data.Recipients = value.Owner.Recipients.Select(r => r.Clone()).ToList(); } }
		/// <summary>
		/// The getter gives the same list as Recipients and the setter drops its value, unlike
		/// Redemption, where the reply recipients are a separate list.
		/// </summary>
		public RDORecipients ReplyRecipients { get { return Recipients; } set { } }
		public RDOFolder Parent { get { return Data.Folder == null ? null : RDOFolder.Wrap(Data.Folder, Session); } }
		object IRDOMail.Parent { get { return Parent; } }

		public void Save() { Data.Save(); }
		/// <summary>Flags 0 (soft) and 2 (hard) remove the item, 1 moves it to Deleted Items.</summary>
		public void Delete(object DeleteFlags = null) { Data.Delete(RDOSessionClass.Given(DeleteFlags) ? Convert.ToInt32(DeleteFlags) : 0); }
		public RDOMail Move(RDOFolder DestFolder) { Data.MoveTo(DestFolder.Data); return this; }

		/// <summary>Copies onto another item (RDO or Outlook) or, as a new item, into a folder.</summary>
		public void CopyTo(object DestObj)
		{
			if (DestObj is RDOFolder) Data.CopyInto(((RDOFolder)DestObj).Data);
			else Data.CopyTo(SafeMailItem.ItemOf(DestObj));
		}

		/// <summary>Submits the mail: it lands in Sent Items, marked sent.</summary>
		public void Send()
		{
			Data.Sent = true; S(true, "Submitted"); S(DateTime.Now, "SentOn");
			FolderData sent = Data.Store.GetDefaultFolder(5);
			if (sent != null) Data.MoveTo(sent); else Data.Save();
		}
		/// <summary>
		/// SuppressReceipt is ignored and only UnRead is cleared, whereas in Redemption passing
		/// false can send a requested read receipt.
		/// </summary>
		public void MarkRead(bool SuppressReceipt) { UnRead = false; }
		/// <summary>No inspector or printer here: both keep the item unchanged.</summary>
		public void Display(object Modal = null, object ParentWnd = null) { }
		public void PrintOut(object ParentWnd = null) { }
	}

	public class RDOPostItem : RDOMail { internal RDOPostItem(ItemData d, RDOSessionClass s) : base(d, s) { } }
	public class RDOTaskItem : RDOMail { internal RDOTaskItem(ItemData d, RDOSessionClass s) : base(d, s) { } }
	public class RDODistListItem : RDOMail { internal RDODistListItem(ItemData d, RDOSessionClass s) : base(d, s) { } }

	public class RDOTaskRequestItem : RDOMail
	{
		internal RDOTaskRequestItem(ItemData d, RDOSessionClass s) : base(d, s) { }
		public int RequestType { get { return G<int>(); } }
	}

	public class RDOReportItem : RDOMail
	{
		internal RDOReportItem(ItemData d, RDOSessionClass s) : base(d, s) { }
		public string ReportText { get { return Body; } }
		/// <summary>The original message, by the EntryID the report keeps in OriginalEntryID.</summary>
		public RDOMail FindOriginalItem() { return Session.GetMessageFromID(G<string>("OriginalEntryID")); }
	}

	public class RDOAppointmentItem : RDOMail
	{
		internal RDOAppointmentItem(ItemData d, RDOSessionClass s) : base(d, s) { }
		public bool AllDayEvent { get { return G<bool>(); } set { S(value); } }
		public DateTime Start { get { return G<DateTime>(); } set { S(value); } }
		public DateTime End { get { return G<DateTime>(); } set { S(value); } }
		public string Location { get { return G<string>(); } set { S(value); } }
		public int ReminderMinutesBeforeStart { get { return G<int>(); } set { S(value); } }
		public bool IsRecurring { get { return G<bool>(); } }
		public RDORecurrencePattern GetRecurrencePattern() { S(true, "IsRecurring"); return new RDORecurrencePattern(Data); }
	}

	public class RDOMeetingItem : RDOMail
	{
		internal RDOMeetingItem(ItemData d, RDOSessionClass s) : base(d, s) { }
		public bool AllDayEvent { get { return G<bool>(); } }
		public int BusyStatus { get { return G<int>(); } }
		public int Duration { get { return (int)(End - Start).TotalMinutes; } }
		public DateTime Start { get { return G<DateTime>(); } }
		public DateTime End { get { return G<DateTime>(); } }
		public bool IsRecurring { get { return G<bool>(); } }
		public string Location { get { return G<string>(); } }
		public int RequestType { get { return G<int>(); } }
	}

	public class RDONoteItem : RDOMail
	{
		internal RDONoteItem(ItemData d, RDOSessionClass s) : base(d, s) { }
		public rdoNoteColor Color { get { return (rdoNoteColor)G<int>(); } set { S(value); } }
		public int Height { get { return G<int>(); } set { S(value); } }
		public int Left { get { return G<int>(); } set { S(value); } }
		public int Top { get { return G<int>(); } set { S(value); } }
		public int Width { get { return G<int>(); } set { S(value); } }
	}

	/// <summary>Recurrence fields, kept as Recurrence.* properties of the appointment (as the Outlook stand-in does).</summary>
	public class RDORecurrencePattern
	{
		readonly ItemData m_Data;
		internal RDORecurrencePattern(ItemData data) { m_Data = data; }
		T G<T>([CallerMemberName] string name = null) { return m_Data.Get<T>("Recurrence." + name); }
		void S(object value, [CallerMemberName] string name = null) { m_Data["Recurrence." + name] = value; }

		public rdoCalendarType CalendarType { get { return (rdoCalendarType)G<int>(); } set { S(value); } }
		public rdoRecurrenceType RecurrenceType { get { return (rdoRecurrenceType)G<int>(); } set { S(value); } }
		public int DayOfMonth { get { return G<int>(); } set { S(value); } }
		public int DayOfWeekMask { get { return G<int>(); } set { S(value); } }
		public int Duration { get { return G<int>(); } set { S(value); } }
		public int Instance { get { return G<int>(); } set { S(value); } }
		public int Interval { get { return G<int>(); } set { S(value); } }
		public int MonthOfYear { get { return G<int>(); } set { S(value); } }
		public int Occurrences { get { return G<int>(); } set { S(value); } }
		public string Description { get { return G<string>(); } set { S(value); } }
		public DateTime StartTime { get { return G<DateTime>(); } set { S(value); } }
		public DateTime EndTime { get { return G<DateTime>(); } set { S(value); } }
		public DateTime PatternStartDate { get { return G<DateTime>(); } set { S(value); } }
		public DateTime PatternEndDate { get { return G<DateTime>(); } set { S(value); } }
		public bool NoEndDate { get { return G<bool>(); } set { S(value); } }
		public bool REgenerate { get { return G<bool>(); } set { S(value); } }
	}

	public class RDORecipient : IRDORecipient
	{
		internal readonly RecipientData Data;
		readonly ItemData m_Item;
		internal RDORecipient(RecipientData data, ItemData item) { Data = data; m_Item = item; }

		public string Name { get { return Data.Name; } set { Data.Name = value; } }
		public string Address { get { return Data.Address; } set { Data.Address = value; } }
		public int Type { get { return Data.Type; } set { Data.Type = value; } }
		public int Index { get { lock (Server.Sync) return m_Item.Recipients.IndexOf(Data) + 1; } }
		/// <summary>
		/// This stub always gives 0, rather than the display type Redemption reads from the
		/// recipient.
		/// </summary>
		public int DisplayType { get { return 0; } }
		public bool Resolved { get { return Data.Resolved; } }
		public RDOAddressEntry AddressEntry { get { return new RDOAddressEntry(Data.Name, Data.Address, Data.AddressType); } }

		/// <summary>Resolves against the server's users, else an SMTP address is taken as it is.</summary>
		public bool Resolve(object ShowDialog = null, object ParentWndHandle = null)
		{
			Server.User u = Server.Users.FirstOrDefault(x => Server.Same(x.Alias, Data.Name) || Server.Same(x.Name, Data.Name) || Server.Same(x.Smtp, Data.Address ?? Data.Name));
			if (u != null) { Data.Address = u.Smtp; Data.AddressType = "SMTP"; }
			else if (string.IsNullOrEmpty(Data.Address) && (Data.Name ?? "").Contains("@")) Data.Address = Data.Name;
			return Data.Resolved = !string.IsNullOrEmpty(Data.Address);
		}
	}

	public class RDORecipients : IRDORecipients
	{
		readonly ItemData m_Item;
		internal ItemData Owner { get { return m_Item; } }
		readonly RDOSessionClass m_Session;
		internal RDORecipients(ItemData item, RDOSessionClass session) { m_Item = item; m_Session = session; }

		public int Count { get { lock (Server.Sync) return m_Item.Recipients.Count; } }
		public RDORecipient Item(object Index) { lock (Server.Sync) return new RDORecipient(m_Item.Recipients[Convert.ToInt32(Index) - 1], m_Item); }

		/// <summary>Adds a To recipient from a name, a recipient or an address entry.</summary>
		public RDORecipient Add(object Source)
		{
			if (Source is RDORecipient) return AddData(((RDORecipient)Source).Data.Clone());
			if (Source is RDOAddressEntry) { var e = (RDOAddressEntry)Source; return AddData(new RecipientData { Name = e.Name, Address = e.Address, AddressType = e.Type }); }
			string name = Convert.ToString(Source);
			return AddData(new RecipientData { Name = name, Address = name.Contains("@") ? name : "", AddressType = "SMTP" });
		}

		public RDORecipient AddEx(string Name, object Address = null, object AddressType = null, object Type = null)
		{
			return AddData(new RecipientData
			{
				Name = Name, Address = Address as string ?? "", AddressType = AddressType as string ?? "SMTP",
				Type = RDOSessionClass.Given(Type) ? Convert.ToInt32(Type) : 1
			});
		}

		internal RDORecipient AddData(RecipientData r)
		{
			lock (Server.Sync) m_Item.Recipients.Add(r);
			return new RDORecipient(r, m_Item);
		}

		public bool ResolveAll(object ShowDialog = null, object ParentWndHandle = null)
		{
			lock (Server.Sync) return m_Item.Recipients.Select(r => new RDORecipient(r, m_Item).Resolve()).ToList().All(x => x);
		}

		public void Remove(int Index) { lock (Server.Sync) m_Item.Recipients.RemoveAt(Index - 1); }
		public void Clear() { lock (Server.Sync) m_Item.Recipients.Clear(); }
		public MAPITable MAPITable { get { lock (Server.Sync) return new MAPITable(m_Item.Recipients.Cast<object>().ToList()); } }
		public IEnumerator GetEnumerator() { lock (Server.Sync) return m_Item.Recipients.Select(r => new RDORecipient(r, m_Item)).ToList().GetEnumerator(); }
	}

	public class RDOAttachment
	{
		internal readonly AttachmentData Data;
		readonly ItemData m_Item;
		readonly RDOSessionClass m_Session;
		internal RDOAttachment(AttachmentData data, ItemData item, RDOSessionClass session) { Data = data; m_Item = item; m_Session = session; }
		string P([CallerMemberName] string name = null) { object v; return Data.Props.TryGetValue(name, out v) ? v as string : null; }
		void SetP(string value, [CallerMemberName] string name = null) { Data.Props[name] = value; }

		public string DisplayName { get { return Data.DisplayName; } set { Data.DisplayName = value; } }
		public string FileName { get { return Data.FileName; } set { Data.FileName = value; } }
		public string PathName { get { return Data.PathName; } set { Data.PathName = value; } }
		public string AsText { get { return System.Text.Encoding.UTF8.GetString(Data.Data); } set { Data.Data = System.Text.Encoding.UTF8.GetBytes(value ?? ""); } }
		public string ContentID { get { return Data.Props.ContainsKey("0x3712") ? Data.Props["0x3712"] as string : null; } set { Data.Props["0x3712"] = value; } }
		public string ContentLocation { get { return P(); } set { SetP(value); } }
		public string MimeTag { get { return P(); } set { SetP(value); } }
		/// <summary>
		/// MimeSequence and Hidden live only in this wrapper object. Item, GetFirst, GetLast and
		/// the enumerator build a new wrapper on each call, so a value set here is lost, whereas
		/// Redemption keeps both as attachment properties.
		/// </summary>
		public int MimeSequence { get; set; }
		public int Position { get { return Data.Position; } set { Data.Position = value; } }
		public bool Hidden { get; set; }
		public int FileSize { get { return Data.Data.Length; } }
		public int Size { get { return Data.Data.Length; } }
		public int Type { get { return Data.Type; } }
		/// <summary>
		/// Both times are fixed at DateTime.MinValue in this stub, where Redemption returns the
		/// times stored on the attachment.
		/// </summary>
		public DateTime CreationTime { get { return DateTime.MinValue; } }
		public DateTime LastModificationTime { get { return DateTime.MinValue; } }
		/// <summary>
		/// This stub always gives null, even for an attached item, where Redemption returns the
		/// embedded message.
		/// </summary>
		public RDOMail EmbeddedMsg { get { return null; } }
		public RDOMail Parent { get { return RDOMail.Wrap(m_Item, m_Session); } }
		public void SaveAsFile(string Path) { File.WriteAllBytes(Path, Data.Data); }
	}

	public class RDOAttachments : IRDOAttachments
	{
		readonly ItemData m_Item;
		readonly RDOSessionClass m_Session;
		internal RDOAttachments(ItemData item, RDOSessionClass session) { m_Item = item; m_Session = session; }

		RDOAttachment At(int i) { lock (Server.Sync) return new RDOAttachment(m_Item.Attachments[i], m_Item, m_Session); }
		public int Count { get { lock (Server.Sync) return m_Item.Attachments.Count; } }
		public RDOAttachment Item(object Index) { return At(Convert.ToInt32(Index) - 1); }
		public RDOAttachment GetFirst() { return Count == 0 ? null : At(0); }
		public RDOAttachment GetLast() { return Count == 0 ? null : At(Count - 1); }

		/// <summary>Attaches a file by its path; its bytes are read now.</summary>
		public RDOAttachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
		{
			// Source must be a path string, because the cast throws for a message object, which
			// Redemption also accepts. Type is ignored here.
			string path = (string)Source, name = path.Split('\\', '/').Last();
			var a = new AttachmentData { FileName = name, PathName = path, Data = File.ReadAllBytes(path), DisplayName = DisplayName as string ?? name, Position = Position is int ? (int)Position : 0 };
			lock (Server.Sync) m_Item.Attachments.Add(a);
			return new RDOAttachment(a, m_Item, m_Session);
		}

		public MAPITable MAPITable { get { lock (Server.Sync) return new MAPITable(m_Item.Attachments.Cast<object>().ToList()); } }
		public IEnumerator GetEnumerator() { lock (Server.Sync) return m_Item.Attachments.Select(a => new RDOAttachment(a, m_Item, m_Session)).ToList().GetEnumerator(); }
	}
}
