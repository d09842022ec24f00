// Stand-in for the enumerations of the David groupware COM API (DvApi32). Each enum holds every
// name the callers use; names of one meaning share one value.
namespace DvApi32
{
	public enum DvItemTypes
	{
		DvUnknownItem = 0, Unknown = 0, NotSet = 0,
		DvAddressItem = 1, AddressItem = 1,
		DvEMailItem = 2, MailItem = 2, MailMessage = 2, ditEmailMessage = 2, dvitMail = 2, tmMail = 2,
		DvFaxItem = 3, FaxItem = 3, Fax = 3,
		DvSMSItem = 4, SmsItem = 4,
		DvVoiceItem = 5, VoiceMessageItem = 5, VoiceOfficeDocument = 5,
		DvTMailItem = 6, TMailItem = 6,
		DvCalendarItem = 7, CalendarItem = 7, Calendar = 7,
		DvLinkItem = 8, LinkItem = 8,
		DvVideoItem = 9, VideoFileItem = 9,
		DvAudioItem = 10, AudioFileItem = 10,
		DvTVProgramItem = 11, TvProgramItem = 11,
		DvTaskItem = 12, TaskItem = 12, Task = 12,
		// a plain e-mail as the 6.6 library reports it (kept apart from MailMessage)
		EMail = 13,
		// the program's own pseudo types for folders
		Folder = 1000, FolderUser = 1001, FolderUserRoot = 1002
	}

	public enum DvArchiveTypes
	{
		DvArchiveRoot = 0, dvatRoot = 0,
		DvArchiveUserRoot = 1, dvatUser = 1, tmDirArchive = 1,
		DvArchiveCommon = 2,
		DvArchiveFeeds = 21,
		DvArchivePersonal = 100,
		DvArchivePersonalIn = 101, dvatInbox = 101, dvaInbox = 101, tmPostArchive = 101,
		DvArchivePersonalOut = 102, dvatSentMail = 102, dvaSent = 102,
		DvArchivePersonalTextModules = 103,
		DvArchivePersonalContacts = 104,
		DvArchivePersonalDrafts = 105, dvatDrafts = 105, dvaDraft = 105,
		DvArchivePersonalAddress = 106, dvatAddresses = 106, dvaContact = 106,
		DvArchivePersonalCalendar = 107, dvatCalendar = 107, dvaCalendar = 107,
		DvArchivePersonalReminder = 108,
		DvArchivePersonalToDo = 109, dvaTask = 109,
		DvArchivePersonalLinks = 110,
		DvArchivePersonalTemplate = 111,
		DvArchivePersonalTrash = 112, dvatDeleted = 112, dvaDeleted = 112,
		DvArchivePersonalPortal = 113,
		DvArchivePersonalTV = 114,
		DvArchivePersonalAccessLog = 115,
		DvArchivePersonalSpam = 116,
		DvArchiveJobs = 1000
	}

	public enum DvArchiveDisplayTypes
	{
		DvDisplayAsDefault = 0, Unknown = 0, darNone = 0, darDefault = 0,
		DvDisplayAsInBox = 1,
		DvDisplayAsOutBox = 2,
		DvDisplayAsAddress = 3, darAddressBook = 3,
		DvDisplayAsCalendar = 4, Calender = 4,
		DvDisplayAsTask = 5,
		DvDisplayAsLink = 6,
		DvDisplayAsUserDefined = 7
	}

	public enum DvMessagePriority
	{
		None = 0, dmpKeine = 0, tmNone = 0,
		Low = 1, prLow = 1, LOWPRIORITY = 1,
		Normal = 2, DvMsgNormal = 2, dvsmpMedium = 2, NORMALPRIORITY = 2,
		High = 3, HIGHPRIORITY = 3
	}

	public enum DvTextTypes
	{
		tmUnknown = 0,
		Plain = 1, DvTextPlainText = 1, dvttPlain = 1, tePlainText = 1, dttASCII = 1, tmText = 1,
		Html = 2, DvTextHTML = 2, dvttHTML = 2,
		Rtf = 3, dvttRTF = 3
	}

	public enum DvRecurrenceType { None = 0, DvNotRecurring = 0, Daily = 1, Weekly = 2, Monthly = 3, Yearly = 4, Minutely = 5 }

	public enum DvRecurrenceSubType { Invalid = 0, Interval = 1, DayOfWeek = 2 }

	public enum DvRecurrenceEndFormat { DvEndNo = 0, DvEndAfterCount = 1, DvEndByDate = 2 }

	public enum DvPreferredMessageTypes { Email = 0, ptEmail = 0, Fax = 1, Sms = 2, Voice = 3 }

	public enum DvMessageSelectionTypes { tmSave = 0 }
}
