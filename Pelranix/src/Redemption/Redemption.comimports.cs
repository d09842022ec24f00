/*
 * COM interop interfaces for Redemption's address book, address entries, attachments and
 * distribution lists. They are marked [ComImport] and [TypeIdentifier], so the runtime treats them
 * as equivalent to the interfaces with the same GUID rather than needing a separate interop
 * assembly. Calls go straight to the COM object behind each interface: strings cross as BSTR,
 * object parameters as VARIANT, and an omitted [Optional] object argument is sent as Type.Missing.
 * Each member's DispId and its place in the declaration order bind it to the COM member, so
 * renumbering, reordering or dropping members sends calls to the wrong member.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Redemption
{
	/// <summary>
	/// Extends _MAPIProp; every method returns a COM interface pointer wrapped in the named
	/// Redemption type.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[Guid("3F5393D1-F833-4224-822E-68B3674F30C1")]
	public interface IRDOAddressBook : _MAPIProp
	{
		/// <summary>
		/// All nine parameters are optional VARIANTs, so calling ShowAddressBook() with no
		/// arguments compiles, and each omitted argument arrives as Type.Missing.
		/// </summary>
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDORecipients ShowAddressBook([In][MarshalAs(UnmanagedType.Struct)][Optional] object Recipients, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Title, [In][MarshalAs(UnmanagedType.Struct)][Optional] object OneAddress, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ForceResolution, [In][MarshalAs(UnmanagedType.Struct)][Optional] object RecipLists, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ToLabel, [In][MarshalAs(UnmanagedType.Struct)][Optional] object CcLabel, [In][MarshalAs(UnmanagedType.Struct)][Optional] object BccLabel, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ParentWindow);

		/// <summary>
		/// Only Name is required; ShowDialog and ParentWnd are optional VARIANTs.
		/// </summary>
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOAddressEntry ResolveName([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ShowDialog, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ParentWnd);

		/// <summary>
		/// The entry ID comes back as a BSTR string, not a byte array. SendRichInfo and UseUnicode
		/// are required and marshal as VARIANT_BOOL, the default for bool on COM interfaces.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809354)]
		string CreateOneOffEntryID([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string AddressType, [In][MarshalAs(UnmanagedType.BStr)] string Address, [In] bool SendRichInfo, [In] bool UseUnicode);

		/// <summary>
		/// Unlike ResolveName, this returns a collection of entries rather than a single entry.
		/// </summary>
		[DispId(1610809355)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOAddressEntries ResolveNameEx([In][MarshalAs(UnmanagedType.BStr)] string Name);
	}

	/// <summary>
	/// DefaultMember("Name") matches Name's DispId 0, the ID COM uses for an object's default
	/// value, so late-bound access to the object's value reads or writes Name.
	/// </summary>
	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Name")]
	[Guid("4819D689-AFDF-4A6D-8CD5-6B0D484FE9D1")]
	public interface IRDOAddressEntry : _MAPIProp
	{
		/// <summary>
		/// A read-write property gives both accessors the same DispId; COM tells the get from the
		/// set by the invoke kind, not by a separate ID.
		/// </summary>
		string Address
		{
			[DispId(12291)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(12291)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		int DisplayType
		{
			[DispId(14592)]
			get;
		}

		string EntryID
		{
			[DispId(61470)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		RDOAddressEntry Manager
		{
			[DispId(771)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		RDOAddressEntries Members
		{
			[DispId(772)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		string Name
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string Type
		{
			[DispId(12290)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(12290)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(770)]
		void Delete();

		[DispId(769)]
		void Details([In][MarshalAs(UnmanagedType.Struct)][Optional] object HWnd);

		/// <summary>
		/// Start marshals as an OLE Automation DATE, MinPerChar as a plain int, and CompleteFormat
		/// may be omitted.
		/// </summary>
		[DispId(774)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFreeBusy([In] DateTime Start, [In] int MinPerChar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object CompleteFormat);

		[DispId(775)]
		void UpdateFreeBusy();

		string SMTPAddress
		{
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		RDOAddressEntries IsMemberOfDL
		{
			[DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		RDOAddressEntries IsDelegateFor
		{
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		RDOAddressEntries Delegates
		{
			[DispId(10)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		RDOAddressEntries Reports
		{
			[DispId(11)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		string Alias
		{
			[DispId(1610809365)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		string AssistantName
		{
			[DispId(1610809366)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809366)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string BusinessTelephoneNumber
		{
			[DispId(1610809368)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809368)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string City
		{
			[DispId(1610809370)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809370)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string Comments
		{
			[DispId(1610809372)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809372)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string CompanyName
		{
			[DispId(1610809374)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809374)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string Department
		{
			[DispId(1610809376)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809376)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string FirstName
		{
			[DispId(1610809378)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809378)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string JobTitle
		{
			[DispId(1610809380)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809380)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string LastName
		{
			[DispId(1610809382)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809382)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string MobileTelephoneNumber
		{
			[DispId(1610809384)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809384)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string OfficeLocation
		{
			[DispId(1610809386)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809386)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string PostalCode
		{
			[DispId(1610809388)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809388)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string StateOrProvince
		{
			[DispId(1610809390)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809390)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string StreetAddress
		{
			[DispId(1610809392)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610809392)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// NTAccountName and NTAccountSid have no setter, like Alias, DisplayType, EntryID and
		/// SMTPAddress, so assigning them does not compile.
		/// </summary>
		string NTAccountName
		{
			[DispId(1610809394)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		string NTAccountSid
		{
			[DispId(1610809395)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}

	/// <summary>
	/// Implementing IEnumerable lets a caller iterate the attachments with foreach through
	/// GetEnumerator below.
	/// </summary>
	[ComImport]
	[DefaultMember("_Item")]
	[TypeIdentifier]
	[Guid("9ED8DA28-908D-4DA3-B7AC-8DF8587A9DD0")]
	public interface IRDOAttachments : IEnumerable
	{
		int Count
		{
			[DispId(80)]
			get;
		}

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(101)]
		RDOAttachment Add([In][MarshalAs(UnmanagedType.Struct)] object Source, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Type, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Position, [In][MarshalAs(UnmanagedType.Struct)][Optional] object DisplayName);

		/// <summary>
		/// Index is passed as a VARIANT, so whatever type the caller supplies, such as int or
		/// string, reaches the COM side unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		RDOAttachment Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// DispId -4 is the standard ID for a COM enumerator. The custom marshaler wraps the
		/// returned IEnumVARIANT as a .NET IEnumerator, which is what makes foreach work.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie = "", MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		IEnumerator GetEnumerator();

		MAPITable MAPITable
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610743819)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOAttachment GetFirst();

		[DispId(1610743820)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOAttachment GetLast();
	}

	/// <summary>
	/// Lists IRDOMail and _MAPIProp as bases; the members declared here read and change the
	/// distribution list's members.
	/// </summary>
	[ComImport]
	[DefaultMember("Subject")]
	[Guid("9995A36B-B5D7-4613-A6C7-3A245E74FFDF")]
	[TypeIdentifier]
	public interface IRDODistListItem : IRDOMail, _MAPIProp
	{
		int CheckSum
		{
			[DispId(1610874880)]
			get;
			[DispId(1610874880)]
			[param: In]
			set;
		}

		string DLName
		{
			[DispId(1610874882)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1610874882)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		int MemberCount
		{
			[DispId(1610874884)]
			get;
		}

		RDOAddressEntries Members
		{
			[DispId(1610874885)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		RDOAddressEntries OneOffMembers
		{
			[DispId(1610874886)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// AddMember takes a single VARIANT, so arguments of different types are all accepted at
		/// compile time; AddMemberEx instead takes name, address and address type as three separate
		/// BSTR strings.
		/// </summary>
		[DispId(1610874887)]
		void AddMember([In][MarshalAs(UnmanagedType.Struct)] object RecipientOrAddressentryOrName);

		[DispId(1610874888)]
		void AddMembers([In][MarshalAs(UnmanagedType.Struct)] object Recipients);

		[DispId(1610874889)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RDOAddressEntry GetMember([In] int Index);

		[DispId(1610874890)]
		void RemoveMember([In] int Index);

		[DispId(1610874891)]
		void AddMemberEx([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Address, [In][MarshalAs(UnmanagedType.BStr)] string AddressType);

		/// <summary>
		/// ContactItem is marshaled as an IDispatch pointer. AddressType is a C# optional
		/// parameter, so omitting it sends atEmail1; that default is compiled into each caller, so
		/// changing it only affects callers that are recompiled.
		/// </summary>
		[DispId(1610874892)]
		void AddContact([In][MarshalAs(UnmanagedType.IDispatch)] object ContactItem, [In] rdoAddressType AddressType = rdoAddressType.atEmail1);
	}
}
