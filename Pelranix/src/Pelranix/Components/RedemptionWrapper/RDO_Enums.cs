/*
 * Integer-backed enumerations whose numeric values, not member names, carry the meaning; the
 * comments on several of them tie them to Redemption's type library values, so renumbering a
 * member changes what it stands for. Most count up from zero, but several pin explicit values with
 * gaps. The two file-under enums share one set of numbers under separate types, as do the two
 * item-type enums apart from one extra member, so moving a value between them needs a cast.
 */
namespace Pelranix.Components.RedemptionWrapper
{
	/// <summary>
	/// ctDefault through ctGregorianXlitFrench take 0 to 12 implicitly. ctLunarJapanese jumps to
	/// 14, leaving 13 without a member, then ctLunarChinese and ctSaka follow as 15 and 16, and
	/// ctLunarKorean is pinned to 20.
	/// </summary>
	public enum RdoCalendarType
	{
			ctDefault,
			ctGregorian,
			ctGregorianUS,
			ctJapan,
			ctTaiwan,
			ctKorea,
			ctHijri,
			ctThai,
			ctHebrew,
			ctGregorianMiddleEastFrench,
			ctGregorianArabic,
			ctGregorianXlitEnglish,
			ctGregorianXlitFrench,
			ctLunarJapanese = 14,
			ctLunarChinese,
			ctSaka,
			ctLunarKorean = 20
			
	}

	/// <summary>
	/// Same names and values 0 to 5 as RdoFileUnderId, but a separate type, so a value passes
	/// between the two only through an int cast.
	/// </summary>
	public enum RdoContactFileUnderIdEnum
	{
		fasAdHoc,
		fasLastFirstMiddle,
		fasFirstMiddleLastSuffix,
		fasCompany,
		fasLastFirstMiddleCompany,
		fasCompanyLastFirstMiddle
	}

	/// <summary>
	/// Each day is a distinct power of two, with olMonday getting 2 implicitly after olSunday = 1,
	/// so days combine with bitwise OR. For example, olMonday | olFriday is 2 | 32 = 34, which
	/// matches no single member and is tested with a bitwise AND.
	/// </summary>
	public enum RdoDaysOfWeek
	{
		olSunday = 1,
		olMonday,
		olTuesday = 4,
		olWednesday = 8,
		olThursday = 16,
		olFriday = 32,
		olSaturday = 64
	}

	/// <summary>
	/// Values are fixed and sparse, running from 3 to 30 plus 9029, so numbers in the gaps, such as
	/// 7 or 24, name no member.
	/// </summary>
	public enum RdoDefaultFoldersEnum
	{
		olFolderDeletedItems = 3,
		olFolderOutbox = 4,
		olFolderSentMail = 5,
		olFolderInbox = 6,
		olFolderCalendar = 9,
		olFolderContacts = 10,
		olFolderJournal = 11,
		olFolderNotes = 12,
		olFolderTasks = 13,
		olFolderDrafts = 16,
		olPublicFoldersAllPublicFolders = 18,
		olFolderConflicts = 19,
		olFolderSyncIssues = 20,
		olFolderLocalFailures = 21,
		olFolderServerFailures = 22,
		olFolderJunk = 23,
		olFolderRssSubscriptions = 25,
		olFolderToDo = 28,
		olFolderManagedEmail = 29,
		olFolderSuggestedContacts = 30,
		olPublicFoldersFavorites = 9029
	}

	public enum RdoFileUnderId
	{
		fasAdHoc,
		fasLastFirstMiddle,
		fasFirstMiddleLastSuffix,
		fasCompany,
		fasLastFirstMiddleCompany,
		fasCompanyLastFirstMiddle
	}

	public enum RdoGender
	{
		rdoUnspecified,
		rdoFemale,
		rdoMale
	}

	public enum RdoImportance
	{
		olImportanceLow,
		olImportanceNormal,
		olImportanceHigh
	}

	public enum RdoItemDeleteFlags
	{
		dfSoftDelete,
		dfMoveToDeletedItems,
		dfHardDelete
	}

	/// <summary>
	/// Same values 0 to 7 as RdoItemTypeEnum, plus unkown = -1 outside that range; casting to
	/// RdoItemTypeEnum carries -1 through as an unnamed value.
	/// </summary>
	public enum RdoItemType
	{
		unkown = -1,
		olMailItem = 0,
		olAppointmentItem,
		olContactItem,
		olTaskItem,
		olJournalItem,
		olNoteItem,
		olPostItem,
		olDistributionListItem
	}

	public enum RdoItemTypeEnum
	{
		olMailItem,
		olAppointmentItem,
		olContactItem,
		olTaskItem,
		olJournalItem,
		olNoteItem,
		olPostItem,
		olDistributionListItem

	}

	public enum RdoMailRecipientTypeEnum
	{
		olOriginator,
		olTo,
		olCC,
		olBCC
	}

	public enum RdoMailingAddress
	{
		rdoNone,
		rdoHome,
		rdoBusiness,
		rdoOther
	}

	public enum RdoMeetingRequestType
	{
		mrRequest,
		mrAccept,
		mrDecline,
		mrTentative
	}

	public enum RdoNoteColor
	{
		olBlue,
		olGreen,
		olPink,
		olYellow,
		olWhite
	}

	public enum RdoPstEncryption
	{
		psteNoEncryption,
		psteCompressableEncryption,
		psteBestEncryption
	}

	public enum RdoRecurrenceState
	{
		olApptNotRecurring,
		olApptMaster,
		olApptOccurrence,
		olApptException
	}

	/// <summary>
	/// olRecursYearly is pinned to 5, skipping 4, and olRecursYearNth follows as 6.
	/// </summary>
	public enum RdoRecurrenceType
	{
		olRecursDaily,
		olRecursWeekly,
		olRecursMonthly,
		olRecursMonthNth,
		olRecursYearly = 5,
		olRecursYearNth
	}

	public enum RdoSensitivity
	{
		olNormal,
		olPersonal,
		olPrivate,
		olConfidential
	}

	/// <summary>
	/// Starts at 1, so default(RdoStoreType), the value of an unassigned field, is 0 and matches no
	/// member.
	/// </summary>
	public enum RdoStoreType
	{
		olStoreDefault = 1,
		olStoreUnicode,
		olStoreANSI
	}

	public enum RdoTaskDelegationState
	{
		olTaskNotDelegated,
		olTaskDelegationUnknown,
		olTaskDelegationAccepted,
		olTaskDelegationDeclined
	}

	public enum RdoTaskOwnership
	{
		olNewTask,
		olDelegatedTask,
		olOwnTask
	}

	public enum RdoTaskRequestType
	{
		trRequest,
		trAccept,
		trDecline,
		trUpdate
	}

	public enum RdoTaskResponse
	{
		olTaskSimple,
		olTaskAssign,
		olTaskAccept,
		olTaskDecline
	}

	public enum RdoTaskStatus
	{
		olTaskNotStarted,
		olTaskInProgress,
		olTaskComplete,
		olTaskWaiting,
		olTaskDeferred
	}

	/// <summary>Textformat einer Nachricht (Werte der Redemption-Typbibliothek).</summary>
	public enum RdoBodyFormatEnum { olFormatUnspecified = 0, olFormatPlain = 1, olFormatHTML = 2, olFormatRichText = 3 }

	/// <summary>Art eines Anhangs.</summary>
	public enum RdoAttachmentType { olByValue = 1, olByReference = 4, olEmbeddedItem = 5, olOLE = 6 }

	/// <summary>Frei/Gebucht-Status eines Termins.</summary>
	public enum RdoBusyStatus { olFree = 0, olTentative = 1, olBusy = 2, olOutOfOffice = 3 }

	/// <summary>Art eines Stores, gleiche Werte wie Redemption.TxStoreKind.</summary>
	public enum MapiTxStoreKind { skUnknown, skPstAnsi, skPstUnicode, skPrimaryExchangeMailbox, skDelegateExchangeMailbox, skPublicFolders, skBCM, skIMAP4, skHotmail, skEAS }

	/// <summary>Werte von PR_ICON_INDEX.</summary>
	public enum MapiIconIndexEnum
	{
		/// <summary>
		/// NewMail is -1. The mail states run in order from 0x100 to 0x10A (256 to 266), Contact is
		/// 0x200 and DistributionList 0x202, so 0x201 has no member.
		/// </summary>
		NewMail = -1, Post = 0x1, Other = 0x3, ReadMail = 0x100, UnreadMail = 0x101, SubmittedMail = 0x102, UnsentMail = 0x103,
		ReceiptMail = 0x104, RepliedMail = 0x105, ForwardedMail = 0x106, RemoteMail = 0x107, DeliveryReceipt = 0x108,
		ReadReceipt = 0x109, NondeliveryReport = 0x10A, Contact = 0x200, DistributionList = 0x202
	}

	/// <summary>Spaltennamen für MapiTable.SetColumns.</summary>
	public enum MapiTablePropertyNames { EntryID, Subject, MessageClass, Name, DisplayName, CreationTime, LastModificationTime }
}
