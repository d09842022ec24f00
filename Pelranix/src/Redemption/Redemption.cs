#pragma warning disable 1591

namespace Redemption
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Reflection;
    using System.Xml.Serialization;


    /// <summary>
    /// Folders under Redemption's session
    /// </summary>
    [ComImport()]
    [TypeIdentifier()]
    [Guid("E7707B13-1256-4BB0-A1AB-A59F1B6EEF9C")]
    [DefaultMember("_Item")]
    public interface IRDOFolders : IEnumerable
    {

        /// <summary>
        /// Number of Folders in the collection
        /// </summary>
        int Count
        {
            // Count here uses DispId 1. The recipients collection uses DispId 80 for its Count, so
            // ids cannot be copied between these interfaces; each one has to match the library's
            // own type information.
            [DispId(1)]
            get;
        }

        /// <summary>
        /// Creates a new Folder
        /// </summary>
        [DispId(4)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOFolder Add([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Type);

        /// <summary>
        /// Get Folder by its index in the collection
        /// </summary>
        [DispId(9)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOFolder Item([In()] [MarshalAsAttribute(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Deletes the specified RDOFolder object from the collection
        /// </summary>
        [DispId(11)]
        void Remove([In()] int Index);

        /// <summary>
        /// MAPI table corresponding to the current collection
        /// </summary>
        MAPITable MAPITable
        {
            // Gives read access only. The table is marshalled back as an interface pointer, and
            // the caller holds a runtime callable wrapper that stays alive until it is released or
            // collected.
            [DispId(13)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Collection of RDOItems
    /// </summary>
    [ComImport()]
    [Guid("F8408EB8-6B65-4704-810C-29795E67C0DD")]
    [DefaultMember("_Item")]
    [TypeIdentifier()]
    public interface IRDOItems : IEnumerable
    {

        /// <summary>
        /// Number of items in the collection
        /// </summary>
        int Count
        {
            // The total can change between reading Count and reading items, because Add, Remove
            // and Restrict all act on this same collection.
            [DispId(1)]
            get;
        }

        /// <summary>
        /// Creates a new item in the collection
        /// </summary>
        [DispId(4)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOMail Add([In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Type);

        /// <summary>
        /// Returns the first item in the collection
        /// </summary>
        [DispId(5)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOMail GetFirst();

        /// <summary>
        /// Get an item by its index in the Items collection
        /// </summary>
        [DispId(9)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOMail Item([In()] [MarshalAsAttribute(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Deletes an item
        /// </summary>
        [DispId(11)]
        void Remove([In()] int Index, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object DeleteFlags);

        /// <summary>
        /// MAPI table associated with the current collection
        /// </summary>
        MAPITable MAPITable
        {
            // Like the folder table, this is returned as an interface pointer that lives in a
            // runtime callable wrapper.
            [DispId(13)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns a new RDOItems holding only the items that match Filter, so the collection it
        /// was called on keeps all of its items. The filter string is handed to the library
        /// unparsed, and its syntax is not checked on the managed side.
        /// </summary>
        [DispId(1610743824)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOItems Restrict([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string Filter);

        /// <summary>
        /// Property and Descending go across as VARIANTs. When Descending is left out,
        /// OptionalAttribute has the marshaller pass a missing-argument marker and the library
        /// picks the default order, so a caller that needs a fixed order should pass it.
        /// </summary>
        [DispId(1610743825)]
        void Sort([In()] [MarshalAsAttribute(UnmanagedType.Struct)] object Property, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Descending);
    }

    /// <summary>
    /// RDOMail
    /// </summary>
    [ComImport()]
    [TypeIdentifier()]
    [Guid("D85047E0-7767-4D48-86B6-28BDB5728ABB")]
    public interface IRDOMail : _MAPIProp
    {
        /// <summary>
        /// Renamed through IndexerName so the indexer keeps the COM member name Fields; callers
        /// from other .NET languages see a member called Fields rather than Item, while C# callers
        /// still write mail[propTag].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Fields")]
        object this[[In()] [MarshalAsAttribute(UnmanagedType.Struct)] object PropTag]
        {
            // The getter and setter share DispId 3 because COM dispatches a property get and put
            // through one member id and tells them apart by invoke kind. The same pairing holds
            // for every read-write property in these interfaces.
            [DispId(3)]
            [return: MarshalAsAttribute(UnmanagedType.Struct)]
            get;
            [DispId(3)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Copies item to the specified Folder object or Store object
        /// </summary>
        [DispId(5)]
        void CopyTo([In()] [MarshalAsAttribute(UnmanagedType.Struct)] object DestObj);

        /// <summary>
        /// Saves the item
        /// </summary>
        [DispId(6)]
        void Save();

        /// <summary>
        /// Entry ID for the item
        /// </summary>
        string EntryID
        {
            [DispId(201)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Item's subject
        /// </summary>
        string Subject
        {
            [DispId(0)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(0)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A colon-delimited list of recipients who are blind carbon copied on the mail message
        /// </summary>
        string BCC
        {
            [DispId(9)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(9)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Item's body
        /// </summary>
        string Body
        {
            [DispId(11)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(11)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Format of body text
        /// </summary>
        int BodyFormat
        {
            [DispId(12)]
            get;
            [DispId(12)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Categories associated with the Item, separated by commas
        /// </summary>
        string Categories
        {
            [DispId(13)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(13)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A colon-delimited list of recipients who are carbon copied on the mail message
        /// </summary>
        string CC
        {
            [DispId(14)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(14)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The creation time for the Item
        /// </summary>
        DateTime CreationTime
        {
            [DispId(18)]
            get;
        }

        /// <summary>
        /// HTML body of the Item
        /// </summary>
        string HTMLBody
        {
            [DispId(26)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(26)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The importance level for the Item
        /// </summary>
        int Importance
        {
            [DispId(27)]
            get;
            [DispId(27)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Extended message class
        /// </summary>
        string MessageClass
        {
            [DispId(30)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(30)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Version of Microsoft Outlook that created the item
        /// </summary>
        string OutlookVersion
        {
            [DispId(35)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Item's received time
        /// </summary>
        DateTime ReceivedTime
        {
            [DispId(41)]
            get;
            [DispId(41)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Indicates if a reminder has been set for the item
        /// </summary>
        bool ReminderSet
        {
            [DispId(45)]
            get;
            [DispId(45)]
            [param: In()]
            set;
        }

        /// <summary>
        /// the time of reminder
        /// </summary>
        DateTime ReminderTime
        {
            [DispId(47)]
            get;
            [DispId(47)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Item's sender email
        /// </summary>
        string SenderEmailAddress
        {
            [DispId(50)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(50)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Item's sender email type
        /// </summary>
        string SenderEmailType
        {
            [DispId(51)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(51)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Item's sender
        /// </summary>
        string SenderName
        {
            [DispId(52)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(52)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Item's sender entryID
        /// </summary>
        string SenderEntryID
        {
            [DispId(53)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(53)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The sensitivity of the item
        /// </summary>
        int Sensitivity
        {
            [DispId(54)]
            get;
            [DispId(54)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Indicates whether the Item has been sent
        /// </summary>
        bool Sent
        {
            [DispId(56)]
            get;
            [DispId(56)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The date the Item was sent
        /// </summary>
        DateTime SentOn
        {
            [DispId(57)]
            get;
            [DispId(57)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Name of the person on whose behalf the item has been sent
        /// </summary>
        string SentOnBehalfOfName
        {
            [DispId(58)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(58)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Email address of the person on whose behalf the item has been sent
        /// </summary>
        string SentOnBehalfOfEmailAddress
        {
            [DispId(59)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(59)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Email type of the person on whose behalf the item has been sent
        /// </summary>
        string SentOnBehalfOfEmailType
        {
            [DispId(60)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(60)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// EntryID of the person on whose behalf the item has been sent
        /// </summary>
        string SentOnBehalfOfEntryID
        {
            [DispId(61)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(61)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Size of the item
        /// </summary>
        int Size
        {
            [DispId(62)]
            get;
        }

        /// <summary>
        /// Indicates whether the Item has been submitted
        /// </summary>
        bool Submitted
        {
            [DispId(63)]
            get;
        }

        /// <summary>
        /// A colon-delimited list of recipients to whom the mail message is addressed
        /// </summary>
        string To
        {
            [DispId(64)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(64)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Indicates the read status
        /// </summary>
        bool UnRead
        {
            [DispId(65)]
            get;
            [DispId(65)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Sends out the item
        /// </summary>
        [DispId(70)]
        void Send();

        /// <summary>
        /// Gets Attachments object for the Item
        /// </summary>
        RDOAttachments Attachments
        {
            [DispId(73)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Deletes the current item
        /// </summary>
        [DispId(55)]
        void Delete([In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object DeleteFlags);

        /// <summary>
        /// Moves item to the specified Folder object
        /// </summary>
        [DispId(68)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOMail Move([In()] [MarshalAsAttribute(UnmanagedType.Interface)] RDOFolder DestFolder);

        /// <summary>
        /// Collection of Recipients for the Item
        /// </summary>
        RDORecipients Recipients
        {
            [DispId(77)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
            [DispId(77)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Parent object of the Item
        /// </summary>
        object Parent
        {
            [DispId(82)]
            [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Reply recipients for the Item
        /// </summary>
        RDORecipients ReplyRecipients
        {
            [DispId(66)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
            [DispId(66)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Displays a new form for the specified Item.
        /// </summary>
        [DispId(84)]
        void Display([In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Modal, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ParentWnd);

        /// <summary>
        /// Prints the specified Item
        /// </summary>
        [DispId(85)]
        void PrintOut([In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ParentWnd);

        /// <summary>
        /// SuppressReceipt is a plain bool, so it crosses as a COM boolean and always has to be
        /// given, unlike the optional VARIANT flags on Delete and Display.
        /// </summary>
        [DispId(1610809498)]
        void MarkRead([In()] bool SuppressReceipt);
    }

    /// <summary>
    /// Interface for a recipient object
    /// </summary>
    [ComImport()]
    [TypeIdentifier()]
    [Guid("6E4D07F9-3E3F-4469-9181-6E09593A03D2")]
    public interface IRDORecipient
    {

        /// <summary>
        /// The AddressEntry of the Recipient
        /// </summary>
        RDOAddressEntry AddressEntry
        {
            [DispId(121)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The display type of the Recipient
        /// </summary>
        int DisplayType
        {
            [DispId(14592)]
            get;
        }

        /// <summary>
        /// The index of the Recipient
        /// </summary>
        int Index
        {
            [DispId(91)]
            get;
        }

        /// <summary>
        /// Whether the Recipient is resolved
        /// </summary>
        bool Resolved
        {
            [DispId(100)]
            get;
        }

        /// <summary>
        /// Recipient object type
        /// </summary>
        int Type
        {
            [DispId(3093)]
            get;
            [DispId(3093)]
            [param: In()]
            set;
        }

        /// <summary>
        /// ShowDialog and ParentWndHandle are optional VARIANTs, and the bool result comes back as
        /// the converted COM return value. A false result leaves Resolved unset instead of
        /// throwing.
        /// </summary>
        [DispId(113)]
        bool Resolve([In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ShowDialog, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ParentWndHandle);

        /// <summary>
        /// Recipient name
        /// </summary>
        string Name
        {
            [DispId(7)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(7)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Recipient email address
        /// </summary>
        string Address
        {
            [DispId(8)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            [DispId(8)]
            [param: In()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Collection of recipient objects
    /// </summary>
    [ComImport()]
    [DefaultMember("_Item")]
    [TypeIdentifier()]
    [Guid("F17B2E04-2E64-4A50-86A3-BEC908D58097")]
    public interface IRDORecipients : IEnumerable
    {
        /// <summary>
        /// Returns the number of recipients
        /// </summary>
        int Count
        {
            // DispId 80 belongs to this interface. The folder and item collections use DispId 1
            // for Count.
            [DispId(80)]
            get;
        }

        /// <summary>
        /// Creates a new Recipient
        /// </summary>
        [DispId(101)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDORecipient Add([In()] [MarshalAsAttribute(UnmanagedType.Struct)] object Source);

        /// <summary>
        /// Deletes a Recipient
        /// </summary>
        [DispId(84)]
        void Remove([In()] int Index);

        /// <summary>
        /// Gets a Recipient by its index
        /// </summary>
        [DispId(4)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDORecipient Item([In()] [MarshalAsAttribute(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The MAPI table of the current object
        /// </summary>
        MAPITable MAPITable
        {
            // Uses DispId 2 here, where the folder and item collections use DispId 13, so these
            // values are specific to each interface.
            [DispId(2)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Name is the only argument that must be given. Address, AddressType and Type are optional
        /// VARIANTs, and any that are left out reach the library as missing, not as null strings.
        /// </summary>
        [DispId(3)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDORecipient AddEx([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Address, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object AddressType, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Type);

        /// <summary>
        /// Tries to resolve every recipient in one call and takes the same optional window
        /// arguments as Resolve on a single recipient.
        /// </summary>
        [DispId(5)]
        bool ResolveAll([In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ShowDialog, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ParentWndHandle);

        /// <summary>
        /// Empties the collection in place. Any recipient wrappers fetched earlier may then refer
        /// to entries that no longer exist.
        /// </summary>
        [DispId(6)]
        void Clear();
    }

    /// <summary>
    /// RDOSession
    /// </summary>
    [ComImport()]
    [Guid("E54C5168-AA8C-405F-9C14-A4037302BD9D")]
    [TypeIdentifier()]
    public interface IRDOSession
    {

        /// <summary>
        /// indicates whether the current session is logged on
        /// </summary>
        bool LoggedOn
        {
            // Reports the state of the session and is not set by the caller. Check it before
            // calling members that need a mailbox.
            [DispId(2)]
            get;
        }

        /// <summary>
        /// All six arguments are optional VARIANTs. Any that are left out go across as missing, so
        /// the library falls back to its own defaults for profile, dialog and session reuse.
        /// </summary>
        [DispId(4)]
        void Logon([In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ProfileName, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Password, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ShowDialog, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object NewSession, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ParentWindowHandle, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object NoMail);

        /// <summary>
        /// Both strings are required BStr arguments, so passing null sends a null BSTR rather than
        /// leaving the argument out.
        /// </summary>
        [DispId(5)]
        void LogonExchangeMailbox([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string User, [In()] [MarshalAsAttribute(UnmanagedType.BStr)] string ServerName);

        /// <summary>
        /// Stores collection
        /// </summary>
        RDOStores Stores
        {
            [DispId(6)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// FolderType is marshalled as the enum's underlying integer, so its values have to line up
        /// with the library's numbering.
        /// </summary>
        [DispId(7)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOFolder GetDefaultFolder([In()] rdoDefaultFolders FolderType);

        /// <summary>
        /// This property has no DispId of its own in the declaration; the accessor at the next line
        /// carries the id the library expects.
        /// </summary>
        RDOAddressBook AddressBook
        {
            [DispId(8)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// EntryIDMessage is required. The store id and flags are optional and are passed only when
        /// the library needs extra help to locate the store.
        /// </summary>
        [DispId(9)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOMail GetMessageFromID([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string EntryIDMessage, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object EntryIDStore, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Flags);

        /// <summary>
        /// Works like GetMessageFromID, but the required entry id names a folder instead of a
        /// message.
        /// </summary>
        [DispId(10)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOFolder GetFolderFromID([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string EntryIDFolder, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object EntryIDStore, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Flags);

        /// <summary>
        /// Takes a VARIANT, so a name, an address or an object can all be passed through the same
        /// argument.
        /// </summary>
        [DispId(17)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOStore GetSharedMailbox([In()] [MarshalAsAttribute(UnmanagedType.Struct)] object NameOrAddressOrObject);

        /// <summary>
        /// Ends the session started by Logon or LogonExchangeMailbox.
        /// </summary>
        [DispId(18)]
        void Logoff();

        /// <summary>
        /// FolderPath is passed as a BStr exactly as written; it is not parsed on the managed side.
        /// </summary>
        [DispId(1610743830)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOFolder GetFolderFromPath([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string FolderPath);

        /// <summary>
        /// A read-only string supplied by the library for the current session.
        /// </summary>
        string ExchangeMailboxServerName
        {
            [DispId(1610743835)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Every argument is an optional VARIANT. What comes back when the user cancels the picker
        /// depends on the library.
        /// </summary>
        [DispId(1610743842)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        RDOFolder PickFolder([In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object SelectedFolder, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Caption, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object ParentWindow, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Flags, [In()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object AllowedFolderType);
    }

    /// <summary>
    /// A type-equivalence identifier, so this delegate is matched by scope and name to the one in
    /// the library's interop assembly. The event hands over the new item's EntryID as a string,
    /// which can then be passed to GetMessageFromID.
    /// </summary>
    [TypeIdentifier("2d5e2d34-bed5-4b9f-9793-a31e26e6806e", "Redemption.IRDOSessionEvents_OnNewMailEventHandler")]
    public delegate void IRDOSessionEvents_OnNewMailEventHandler([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string EntryID);
}
