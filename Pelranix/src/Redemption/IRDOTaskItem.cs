/*
 * Declares the COM interface through which .NET code reads and sets a task item's fields and calls
 * its task actions, plus the enums that these and related interfaces pass as plain integers. Each
 * property's get and set share one DispId, so late-bound IDispatch calls reach a single property.
 * Attributes on each member fix how values cross into COM: strings as BSTR, optional arguments as
 * VARIANT, and returned objects as interface pointers. The enums carry TypeIdentifier scopes so
 * that copies embedded in different assemblies count as one type, and only their numeric values
 * cross the boundary.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Redemption
{
	/// <summary>
	/// ComImport with this Guid ties the interface to an existing COM interface ID. No
	/// InterfaceType is given, so it is treated as dual: member order defines the vtable slots, and
	/// reordering or removing members would send early-bound calls to a different native method.
	/// </summary>
	[ComImport]
	[DefaultMember("Subject")]
	[Guid("19C7D2A9-DCF8-4459-A142-11AC87397917")]
	[TypeIdentifier]
	public interface IRDOTaskItem : IRDOMail, _MAPIProp
	{
		int ActualWork
		{
			[DispId(1610874880)]
			get;
			[param: In]
			[DispId(1610874880)]
			set;
		}

		string CardData
		{
			[DispId(1610874882)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610874882)]
			set;
		}

		bool Complete
		{
			[DispId(1610874884)]
			get;
			[param: In]
			[DispId(1610874884)]
			set;
		}

		/// <summary>
		/// ContactNames and Delegator declare only getters, so code that assigns them will not
		/// compile.
		/// </summary>
		string ContactNames
		{
			[DispId(1610874886)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Without a MarshalAs, the array comes back as an untyped System.Array, so callers must
		/// check or cast its elements themselves.
		/// </summary>
		Array Contacts
		{
			[DispId(1610874888)]
			get;
		}

		/// <summary>
		/// DateTime values cross the boundary as the COM DATE type in both directions.
		/// </summary>
		DateTime DateCompleted
		{
			[DispId(1610874890)]
			get;
			[param: In]
			[DispId(1610874890)]
			set;
		}
		
		rdoTaskDelegationState DelegationState
		{
			[DispId(1610874892)]
			get;
			[param: In]
			[DispId(1610874892)]
			set;
		}

		string Delegator
		{
			[DispId(1610874894)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		DateTime DueDate
		{
			[DispId(1610874897)]
			get;
			[param: In]
			[DispId(1610874897)]
			set;
		}

		bool IsRecurring
		{
			[DispId(1610874899)]
			get;
		}

		int Ordinal
		{
			[DispId(1610874900)]
			get;
			[param: In]
			[DispId(1610874900)]
			set;
		}

		/// <summary>
		/// Bound by its DispId; the member name has no effect on the binding.
		/// </summary>
		rdoTaskOwnership Ownership
		{
			[DispId(1610874904)]
			get;
		}

		int PercentComplete
		{
			[DispId(1610874905)]
			get;
			[param: In]
			[DispId(1610874905)]
			set;
		}

		string Role
		{
			[DispId(1610874908)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610874908)]
			set;
		}

		string SchedulePlusPriority
		{
			[DispId(1610874910)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610874910)]
			set;
		}

		DateTime StartDate
		{
			[DispId(1610874912)]
			get;
			[param: In]
			[DispId(1610874912)]
			set;
		}

		rdoTaskStatus Status
		{
			[DispId(1610874914)]
			get;
			[param: In]
			[DispId(1610874914)]
			set;
		}

		string StatusOnCompletionRecipients
		{
			[DispId(1610874916)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610874916)]
			set;
		}

		string StatusUpdateRecipients
		{
			[DispId(1610874918)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610874918)]
			set;
		}

		bool TeamTask
		{
			[DispId(1610874920)]
			get;
			[param: In]
			[DispId(1610874920)]
			set;
		}

		int TotalWork
		{
			[DispId(1610874922)]
			get;
			[param: In]
			[DispId(1610874922)]
			set;
		}

		[DispId(1610874925)]
		void cancelResponseState();

		[DispId(1610874926)]
		void ClearRecurrencePattern();
	
		[DispId(1610874928)]
		void MarkComplete();

		/// <summary>
		/// Response is sent as its integer, so olTaskAccept goes out as 2. If fNoUI or
		/// fAdditionalTextDialog are left out, they are passed as missing VARIANTs rather than as
		/// false.
		/// </summary>
		[DispId(1610874929)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOTaskItem Respond([In] rdoTaskResponse Response, [Optional, In][MarshalAs(UnmanagedType.Struct)] object fNoUI, [Optional, In][MarshalAs(UnmanagedType.Struct)] object fAdditionalTextDialog);
	
		[DispId(1610874930)]
		void SkipRecurrence();
	
		/// <summary>
		/// The result is a bare IDispatch typed as object, so callers need a cast or late binding
		/// to use it.
		/// </summary>
		[DispId(1610874931)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object StatusReport();

		rdoRecurrenceState RecurrenceState
		{
			[DispId(1610874932)]
			get;
		}
	}

	/// <summary>
	/// Values run implicitly from 0, so olTaskSimple is 0 and olTaskDecline is 3. Inserting a
	/// member ahead of others would shift every later value away from what COM sends.
	/// </summary>
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoTaskResponse")]
	public enum rdoTaskResponse
	{
		olTaskSimple,
		olTaskAssign,
		olTaskAccept,
		olTaskDecline,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoTaskStatus")]
	public enum rdoTaskStatus
	{
		olTaskNotStarted,
		olTaskInProgress,
		olTaskComplete,
		olTaskWaiting,
		olTaskDeferred,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoAddressType")]
	public enum rdoAddressType
	{
		atEmail1,
		atEmail2,
		atEmail3,
		atBusinessFax,
		atHomeFax,
		atOtherFax,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoCalendarType")]
	public enum rdoCalendarType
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
		/// <summary>
		/// The explicit values leave 13 and 17 to 19 unused: ctLunarJapanese is 14, ctLunarChinese
		/// and ctSaka follow as 15 and 16, and ctLunarKorean is 20.
		/// </summary>
		ctLunarJapanese = 14,
		ctLunarChinese,
		ctSaka,
		ctLunarKorean = 20,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoDefaultFolders")]
	[Guid("0710311C-A3F3-4CF1-9407-87439D38C544")]
	public enum rdoDefaultFolders
	{
		/// <summary>
		/// Every member is numbered explicitly, so declaration order has no effect.
		/// olPublicFoldersFavorites keeps 9029 even though it sits before olFolderSuggestedContacts
		/// at 30.
		/// </summary>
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
		olPublicFoldersFavorites = 9029,
		olFolderSuggestedContacts = 30,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoFileUnderId")]
	public enum rdoFileUnderId
	{
		fasAdHoc,
		fasLastFirstMiddle,
		fasFirstMiddleLastSuffix,
		fasCompany,
		fasLastFirstMiddleCompany,
		fasCompanyLastFirstMiddle,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoGender")]
	public enum rdoGender
	{
		/// <summary>
		/// rdoUnspecified is implicitly 0. Declaring rdoMale = 2 before rdoFemale = 1 changes
		/// neither value.
		/// </summary>
		rdoUnspecified,
		rdoMale = 2,
		rdoFemale = 1,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoMailRecipientType")]
	public enum rdoMailRecipientType
	{
		olOriginator,
		olTo,
		olCC,
		olBCC,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoMailingAddress")]
	public enum rdoMailingAddress
	{
		rdoNone,
		rdoHome,
		rdoBusiness,
		rdoOther,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoNoteColor")]
	public enum rdoNoteColor
	{
		olBlue,
		olGreen,
		olPink,
		olYellow,
		olWhite,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoRecurrenceState")]
	public enum rdoRecurrenceState
	{
		olApptNotRecurring,
		olApptMaster,
		olApptOccurrence,
		olApptException,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoRecurrenceType")]
	public enum rdoRecurrenceType
	{
		olRecursDaily,
		olRecursWeekly,
		olRecursMonthly,
		olRecursMonthNth,
		/// <summary>
		/// The explicit 5 leaves 4 unused and restarts the count, so olRecursYearNth becomes 6.
		/// </summary>
		olRecursYearly = 5,
		olRecursYearNth,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoTaskDelegationState")]
	public enum rdoTaskDelegationState
	{
		/// <summary>
		/// olTaskNotDelegated is 0, and the others follow as 1 to 3 in declaration order.
		/// </summary>
		olTaskNotDelegated,
		olTaskDelegationUnknown,
		olTaskDelegationAccepted,
		olTaskDelegationDeclined,
	}
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.rdoTaskOwnership")]
	public enum rdoTaskOwnership
	{
		/// <summary>
		/// olNewTask is 0, olDelegatedTask 1 and olOwnTask 2.
		/// </summary>
		olNewTask,
		olDelegatedTask,
		olOwnTask,
	}

}
