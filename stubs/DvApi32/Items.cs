// Stand-in for the item objects of the David groupware COM API (DvApi32). An item is a file
// "<name>.dvi" of "Key=Value" lines ("\n" in a value is a line break); its attachments lie in the
// folder "<name>.files" beside it, a fax or voice document in "<name>.001". Type names the
// DvItemTypes member (MailItem, FaxItem, VoiceMessageItem, CalendarItem, TaskItem, LinkItem,
// AddressItem). Addresses are written "Name <mail>; ...", attachments "file|description|display; ...",
// dates "yyyy-MM-dd HH:mm" (local time).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DvApi32
{
	internal static class ItemFile
	{
		internal static Dictionary<string, string> Read(string file)
		{
			var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string line in File.ReadAllLines(file))
			{
				int eq = line.IndexOf('=');
				if (eq > 0 && !line.StartsWith("#")) d[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
			}
			return d;
		}

		internal static void Write(string file, Dictionary<string, string> d)
		{
			File.WriteAllLines(file, d.Select(kv => kv.Key + "=" + kv.Value.Replace("\r\n", "\n").Replace("\n", "\\n")));
		}

		internal static string Get(Dictionary<string, string> d, string key, string def)
		{
			string v;
			return d.TryGetValue(key, out v) ? v : def;
		}

		internal static T GetEnum<T>(Dictionary<string, string> d, string key, T def) where T : struct
		{
			string v = Get(d, key, null);
			return v == null ? def : (T)Enum.Parse(typeof(T), v, true);
		}

		internal static int GetInt(Dictionary<string, string> d, string key, int def) { return int.Parse(Get(d, key, def.ToString()), CultureInfo.InvariantCulture); }
		internal static bool GetBool(Dictionary<string, string> d, string key) { string v = Get(d, key, "0"); return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase); }

		/// <summary>
		/// A missing date is 1970-01-01, the groupware's "no value".
		/// </summary>
		internal static object GetDate(Dictionary<string, string> d, string key)
		{
			string v = Get(d, key, null);
			return v == null ? new DateTime(1970, 1, 1) : DateTime.ParseExact(v, new[] { "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
		}
	}

	public class MessageItem
	{
		internal readonly Dictionary<string, string> Fields;
		internal readonly Archive Owner;
		internal string File;

		internal MessageItem(string file, Archive owner, Dictionary<string, string> fields) { File = file; Owner = owner; Fields = fields; }

		internal static MessageItem Load(string file, Archive owner)
		{
			var f = ItemFile.Read(file);
			switch (ItemFile.GetEnum(f, "Type", DvItemTypes.Unknown))
			{
				case DvItemTypes.MailItem: return new MailItem(file, owner, f);
				case DvItemTypes.FaxItem: return new FaxItem(file, owner, f);
				case DvItemTypes.VoiceMessageItem: return new VoiceItem(file, owner, f);
				case DvItemTypes.CalendarItem: return new CalendarItem(file, owner, f);
				case DvItemTypes.TaskItem: return new TaskItem(file, owner, f);
				case DvItemTypes.LinkItem: return new LinkItem(file, owner, f);
				case DvItemTypes.AddressItem: return new AddressItem(file, owner, f);
				default: return new MessageItem(file, owner, f);
			}
		}

		internal string S(string key) { return ItemFile.Get(Fields, key, ""); }
		/// <summary>
		/// The item file's path without its extension.
		/// </summary>
		internal string BasePath { get { return File == null ? "" : Path.Combine(Path.GetDirectoryName(File), Path.GetFileNameWithoutExtension(File)); } }

		public DvItemTypes Type { get { return ItemFile.GetEnum(Fields, "Type", DvItemTypes.Unknown); } }
		public object ID { get { return Owner.ID + "\\" + Path.GetFileNameWithoutExtension(File).ToUpper(); } }
		public object _ID { get { return ID; } }
		public string Subject { get { return S("Subject"); } set { Fields["Subject"] = value; } }
		public MessageOptions Options { get { return new MessageOptions(this); } }
		public FormattedText BodyText { get { return m_Body ?? (m_Body = new FormattedText(this)); } }
		FormattedText m_Body;
		public Attachments Attachments { get { return m_Attachments ?? (m_Attachments = new Attachments(this)); } }
		Attachments m_Attachments;
	}

	public class MailItem : MessageItem
	{
		internal MailItem(string file, Archive owner, Dictionary<string, string> f) : base(file, owner, f) { }

		public bool Received { get { return ItemFile.GetBool(Fields, "Received"); } }
		public bool Viewed { get { return ItemFile.GetBool(Fields, "Viewed"); } }
		public object StatusTime { get { return ItemFile.GetDate(Fields, "StatusTime"); } }
		public object SendTime { get { return ItemFile.GetDate(Fields, "SendTime"); } }
		public Address From { get { return Address.Parse(S("From")); } }
		public string Destination { get { return S("Destination"); } }
		public Addresses Recipients { get { return m_To ?? (m_To = new Addresses(S("To"))); } }
		Addresses m_To;
		public Addresses CC { get { return new Addresses(S("Cc")); } }
		public Addresses BCC { get { return new Addresses(S("Bcc")); } }
		public Addresses ReplyTo { get { return new Addresses(S("ReplyTo")); } }

		/// <summary>
		/// Writes the item into its archive folder: a new item gets a new file, its attachments
		/// are copied beside it.
		/// </summary>
		public void Save(object a = null, object b = null)
		{
			if (File == null)
			{
				int n = 1;
				while (System.IO.File.Exists(File = Path.Combine(Owner.Folder, string.Format("{0:yyyyMMddHHmmss}-{1}.dvi", DateTime.Now, n)))) n++;
				Fields["SendTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
			}
			Fields["To"] = Recipients.ToString();
			Fields["BodyPlain"] = BodyText.PlainText;
			Fields["BodyHtml"] = BodyText.HTMLText;
			Attachments.SaveTo(BasePath + ".files");
			Fields["Attachments"] = Attachments.ToString();
			ItemFile.Write(File, Fields);
		}
	}

	public class FaxItem : MessageItem
	{
		internal FaxItem(string file, Archive owner, Dictionary<string, string> f) : base(file, owner, f) { }
		public string From { get { return S("From"); } }
		public string To { get { return S("To"); } }
		public int Pages { get { return ItemFile.GetInt(Fields, "Pages", 0); } }
		public object StatusTime { get { return ItemFile.GetDate(Fields, "StatusTime"); } }
		public int StatusCode { get { return ItemFile.GetInt(Fields, "Status", 0); } }
		/// <summary>
		/// The document's path without the ".001" extension.
		/// </summary>
		public string FileName { get { return BasePath; } }
	}

	public class VoiceItem : FaxItem
	{
		internal VoiceItem(string file, Archive owner, Dictionary<string, string> f) : base(file, owner, f) { }
	}

	public class CalendarItem : MessageItem
	{
		internal CalendarItem(string file, Archive owner, Dictionary<string, string> f) : base(file, owner, f) { }
		public object StartTime { get { return ItemFile.GetDate(Fields, "Start"); } }
		public object StopTime { get { return ItemFile.GetDate(Fields, "Stop"); } }
		public bool Private { get { return ItemFile.GetBool(Fields, "Private"); } }
		public bool AllDayEvent { get { return ItemFile.GetBool(Fields, "AllDay"); } }
		public bool IsRecurring { get { return RecurrencePattern.RecurrenceType != DvRecurrenceType.None; } }
		public string Location { get { return S("Location"); } }
		/// <summary>
		/// Minutes before the start; -1 for none.
		/// </summary>
		public int Reminder { get { return ItemFile.GetInt(Fields, "Reminder", -1); } }
		public RecurrencePattern RecurrencePattern { get { return new RecurrencePattern(Fields); } }
	}

	/// <summary>
	/// Recurrence keys: Recurrence (type), SubType, EndFormat, EndDate (none: no end), Interval,
	/// Instance (0-based), DayOfWeekMask (Sun=1 ... Sat=64), DayOfWeek (0=Sun), DayOfMonth,
	/// MonthOfYear (0-based).
	/// </summary>
	public class RecurrencePattern
	{
		readonly Dictionary<string, string> f;
		internal RecurrencePattern(Dictionary<string, string> fields) { f = fields; }
		public DvRecurrenceType RecurrenceType { get { return ItemFile.GetEnum(f, "Recurrence", DvRecurrenceType.None); } }
		public DvRecurrenceSubType RecurrenceSubType { get { return ItemFile.GetEnum(f, "SubType", DvRecurrenceSubType.Interval); } }
		public DvRecurrenceEndFormat EndFormat { get { return ItemFile.GetEnum(f, "EndFormat", DvRecurrenceEndFormat.DvEndNo); } }
		public bool NoEndDate { get { return !f.ContainsKey("EndDate"); } }
		public object EndDate { get { return ItemFile.GetDate(f, "EndDate"); } }
		public int Interval { get { return ItemFile.GetInt(f, "Interval", 1); } }
		public int Instance { get { return ItemFile.GetInt(f, "Instance", 0); } }
		public int DayOfWeekMask { get { return ItemFile.GetInt(f, "DayOfWeekMask", 0); } }
		public int DayOfWeek { get { return ItemFile.GetInt(f, "DayOfWeek", 0); } }
		public int DayOfMonth { get { return ItemFile.GetInt(f, "DayOfMonth", 0); } }
		public int MonthOfYear { get { return ItemFile.GetInt(f, "MonthOfYear", 0); } }
	}

	public class TaskItem : MessageItem
	{
		internal TaskItem(string file, Archive owner, Dictionary<string, string> f) : base(file, owner, f) { }
		public string Destination { get { return S("Destination"); } }
		public object StartTime { get { return ItemFile.GetDate(Fields, "Start"); } }
		public object DueTime { get { return ItemFile.GetDate(Fields, "Due"); } }
		public object DateCompleted { get { return ItemFile.GetDate(Fields, "Completed"); } }
		public int Percentage { get { return ItemFile.GetInt(Fields, "Percentage", 0); } }
		public int TaskStatus { get { return ItemFile.GetInt(Fields, "Status", 0); } }
		/// <summary>
		/// Seconds since 1970-01-01; -1 for none.
		/// </summary>
		public int Reminder { get { return ItemFile.GetInt(Fields, "Reminder", -1); } }
	}

	public class LinkItem : MessageItem
	{
		internal LinkItem(string file, Archive owner, Dictionary<string, string> f) : base(file, owner, f) { }
		public string Target { get { return S("Target"); } }
	}

	public class AddressItem : MessageItem
	{
		internal AddressItem(string file, Archive owner, Dictionary<string, string> f) : base(file, owner, f) { }
		public string Company { get { return S("Company"); } }
		public string FirstName { get { return S("FirstName"); } }
		public string LastName { get { return S("LastName"); } }
		public string MiddleInitial { get { return S("MiddleInitial"); } }
		public string Salutation { get { return S("Salutation"); } }
		public string Title { get { return S("Title"); } }
		public string WebSite { get { return S("WebSite"); } }
		public string Street { get { return S("Street"); } }
		public string City { get { return S("City"); } }
		public string Country { get { return S("Country"); } }
		public string ZipCode { get { return S("ZipCode"); } }
		public string State { get { return S("State"); } }
		public string FaxNumber { get { return S("FaxNumber"); } }
		public string PhoneMobile { get { return S("PhoneMobile"); } }
		public string PhoneOffice { get { return S("PhoneOffice"); } }
		public string PhonePrivate { get { return S("PhonePrivate"); } }
		public string SMSNumber { get { return S("SMSNumber"); } }
		public string VoiceBox { get { return S("VoiceBox"); } }
		public string AltEMail { get { return S("AltEMail"); } }
		public string EMail { get { return S("EMail"); } }
		public string DisplayName { get { return S("DisplayName"); } }
		public string Notes { get { return S("Notes"); } }
		public string PDACategory { get { return S("PDACategory"); } }
		/// <summary>
		/// Full path of the photo file beside the item, or "" for none.
		/// </summary>
		public object Picture { get { return S("Picture") == "" ? "" : Path.Combine(Path.GetDirectoryName(File), S("Picture")); } }
		public object Birthday { get { return ItemFile.GetDate(Fields, "Birthday"); } }
		public DvPreferredMessageTypes PreferredType { get { return ItemFile.GetEnum(Fields, "PreferredType", DvPreferredMessageTypes.Email); } }
	}

	public class Address
	{
		internal Address(string displayName, string email, AddressItem item) { DisplayName = displayName; EMail = email; AddressItem = item; }

		/// <summary>
		/// "Name &lt;mail&gt;" or a bare address.
		/// </summary>
		internal static Address Parse(string text)
		{
			text = text.Trim();
			int lt = text.IndexOf('<');
			return lt < 0 ? new Address(text, text, null) : new Address(text.Substring(0, lt).Trim(), text.Substring(lt + 1).TrimEnd('>').Trim(), null);
		}

		public string DisplayName { get; private set; }
		public string EMail { get; private set; }
		public AddressItem AddressItem { get; private set; }
		public override string ToString() { return DisplayName == EMail ? EMail : DisplayName + " <" + EMail + ">"; }
	}

	public class Addresses : DvList<Address>
	{
		internal Addresses(string list) : base(list.Split(';').Where(s => s.Trim() != "").Select(Address.Parse).ToList()) { }

		public void Add(object address, string type, string options)
		{
			m_List.Add(address as Address ?? Address.Parse(address.ToString()));
		}

		public override string ToString() { return string.Join("; ", m_List.Select(a => a.ToString())); }
	}

	public class FormattedText
	{
		internal FormattedText(MessageItem item) { PlainText = item.S("BodyPlain"); HTMLText = item.S("BodyHtml"); }
		public string PlainText { get; set; }
		public string HTMLText { get; set; }
	}

	public class MessageOptions
	{
		readonly MessageItem m_Item;
		internal MessageOptions(MessageItem item) { m_Item = item; }
		public bool UserHold { set { m_Item.Fields["UserHold"] = value ? "1" : "0"; } }
		public DvMessagePriority Priority { get { return ItemFile.GetEnum(m_Item.Fields, "Priority", DvMessagePriority.Normal); } }
	}

	public class Attachments : DvList<Attachment>
	{
		internal Attachments(MessageItem item)
			: base(item.S("Attachments").Split(';').Where(s => s.Trim() != "").Select(s => s.Split('|'))
				.Select(p => new Attachment(p[0].Trim(), Path.Combine(item.BasePath + ".files", p[0].Trim()), p.Length > 1 ? p[1] : "", p.Length > 2 ? p[2] : p[0].Trim())).ToList()) { }

		public void Add(string fullFileName, string fileName)
		{
			m_List.Add(new Attachment(fileName, fullFileName, "", fileName));
		}

		/// <summary>
		/// Copies every file into the folder and records the list in the item.
		/// </summary>
		internal void SaveTo(string folder)
		{
			if (m_List.Count == 0) return;
			Directory.CreateDirectory(folder);
			foreach (Attachment a in m_List) a.CopyOut(folder, a.FileName);
			m_List.ForEach(a => a._Path = Path.Combine(folder, a.FileName));
		}

		public override string ToString() { return string.Join("; ", m_List.Select(a => a.FileName + "|" + a.Description + "|" + a.DisplayName)); }
	}

	public class Attachment
	{
		internal Attachment(string fileName, string path, string description, string displayName) { FileName = fileName; _Path = path; Description = description; DisplayName = displayName; }
		public string FileName { get; private set; }
		public string _Path { get; internal set; }
		public string Description { get; private set; }
		public string DisplayName { get; private set; }

		public void CopyOut(string path, string fileName)
		{
			string dest = Path.Combine(path, fileName);
			if (Path.GetFullPath(dest) != Path.GetFullPath(_Path)) System.IO.File.Copy(_Path, dest, true);
		}
	}
}
