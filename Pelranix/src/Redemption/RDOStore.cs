/*
 * Declares the COM interface for a message store and the store-kind enum, plus the delegate shape
 * for a new-mail callback. The interface exposes the store's kind, default flag, name and entry
 * ID, its root, IPM root and search root folders, and lookup of folders and messages by entry ID.
 * Entry IDs travel as BSTR strings in both directions, and every member binds by its DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace Redemption
{
	[ComImport]
	[Guid("1EDC0526-2A75-4DBC-B532-B3402B699B1B")]
	[TypeIdentifier]
	public interface IRDOStore : _MAPIProp
	{
		TxStoreKind StoreKind
		{
			[DispId(101)]
			get;
		}

		bool Default
		{
			[DispId(102)]
			get;
			[param: In]
			[DispId(102)]
			set;
		}

		RDOFolder RootFolder
		{
			[DispId(103)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		RDOFolder IPMRootFolder
		{
			[DispId(104)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// FolderType goes over as its integer, so olFolderInbox is sent as 6.
		/// </summary>
		[DispId(105)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOFolder GetDefaultFolder([In] rdoDefaultFolders FolderType);

		[DispId(106)]
		void AbortSubmit([In][MarshalAs(UnmanagedType.BStr)] string MessageEntryID);

		RDOFolder SearchRootFolder
		{
			[DispId(107)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(108)]
		bool CompareEntryIDs([In][MarshalAs(UnmanagedType.BStr)] string EntryID1, [In][MarshalAs(UnmanagedType.BStr)] string EntryID2);

		/// <summary>
		/// Flags is optional: when it is left out, a missing VARIANT is sent, so one declaration
		/// serves calls with and without flags.
		/// </summary>
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOMail GetMessageFromID([In][MarshalAs(UnmanagedType.BStr)] string EntryID, [Optional, In][MarshalAs(UnmanagedType.Struct)] object Flags);

		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOFolder GetFolderFromID([In][MarshalAs(UnmanagedType.BStr)] string EntryID, [Optional, In][MarshalAs(UnmanagedType.Struct)] object Flags);

		string EntryID
		{
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		string Name
		{
			[DispId(10)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(10)]
			set;
		}

	}

	/// <summary>
	/// skUnknown is 0 and values rise by one in declaration order up to skEAS as 9. Inserting a
	/// member anywhere but the end would shift the values after it.
	/// </summary>
	[Guid("AA3C3922-10BE-4DF1-B005-AA57468B63BB")]
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.TxStoreKind")]
	public enum TxStoreKind
	{
		skUnknown,
		skPstAnsi,
		skPstUnicode,
		skPrimaryExchangeMailbox,
		skDelegateExchangeMailbox,
		skPublicFolders,
		skBCM,
		skIMAP4,
		skHotmail,
		skEAS,
	}
	/// <summary>
	/// Handlers receive an entry ID as a BSTR string. The TypeIdentifier scope lets this delegate
	/// match the same handler type declared in other assemblies.
	/// </summary>
	[TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.IRDOStoreEvents_OnNewMailEventHandler")]
	public delegate void IRDOStoreEvents_OnNewMailEventHandler([In][MarshalAs(UnmanagedType.BStr)] string EntryID);

}
