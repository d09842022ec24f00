/*
 * Declares the COM collection of message stores. It offers indexed and counted access, a settable
 * default store, lookups by store entry ID or by mailbox name or address, adding delegate and PST
 * stores, and default-folder lookup. It derives from IEnumerable, so foreach can walk the stores,
 * and its members bind by DispId.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace Redemption
{
	[ComImport]
	[DefaultMember("_Item")]
	[Guid("8AE3D19C-C58A-4AF0-94D3-9255F3417E33")]
	[TypeIdentifier]
	public interface iRDOStores : System.Collections.IEnumerable
	{
		/// <summary>
		/// Index and OpenFlags are VARIANTs, so the caller chooses their types, and OpenFlags may
		/// be left out.
		/// </summary>
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOStore Item([In][MarshalAs(UnmanagedType.Struct)] object Index, [Optional, In][MarshalAs(UnmanagedType.Struct)] object OpenFlags);

		RDOStore DefaultStore
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			set;
		}

		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOStore AddDelegateExchangeMailBoxStore([In][MarshalAs(UnmanagedType.BStr)] string UserNameOrAddress);

		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOStore FindExchangePublicFoldersStore();

		/// <summary>
		/// Unlike IRDOStore.GetDefaultFolder, this takes a plain int, so callers cast the enum:
		/// (int)rdoDefaultFolders.olFolderTasks passes 13.
		/// </summary>
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOFolder GetDefaultFolder([In] int rdoDefaultFolder);

		int Count
		{
			[DispId(2)]
			get;
		}

		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOStore GetSharedMailbox([In][MarshalAs(UnmanagedType.Struct)] object NameOrAddressOrObject);

		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOStore GetStoreFromID([In][MarshalAs(UnmanagedType.BStr)] string EntryIDStore, [Optional, In][MarshalAs(UnmanagedType.Struct)] object Flags);

		MAPITable MAPITable
		{
			[DispId(11)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Only Path is required. Any of the five optional VARIANT arguments that are left out are
		/// sent as missing rather than as a typed default.
		/// </summary>
		[DispId(1610743822)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOPstStore AddPstStoreWithPassword([In][MarshalAs(UnmanagedType.BStr)] string Path, [Optional, In][MarshalAs(UnmanagedType.Struct)] object Format, [Optional, In][MarshalAs(UnmanagedType.Struct)] object DisplayName, [Optional, In][MarshalAs(UnmanagedType.Struct)] object Password, [Optional, In][MarshalAs(UnmanagedType.Struct)] object RememberPassword, [Optional, In][MarshalAs(UnmanagedType.Struct)] object Encryption);
	}

}
