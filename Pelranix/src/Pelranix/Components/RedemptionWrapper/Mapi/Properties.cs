using System;

namespace Pelranix.Components.RedemptionWrapper.Mapi
{
	// PropertyTyesEnum Enumeration
	//
	// Property types

	public enum PropertyTyesEnum
	{
		/// <summary>
		/// Type codes form the low 16 bits of a property tag; for example 0x0C1F001E ends in
		/// 0x001E, which is 30, PT_STRING8.
		/// </summary>
		PT_UNSPECIFIED = 0,
		PT_NULL = 1,
		PT_I2 = 2,
		/// <summary>
		/// Alias members share the value of the member they name, so converting the value 2 back to
		/// a name can return either PT_I2 or PT_SHORT.
		/// </summary>
		PT_SHORT = PT_I2,	// A SHORT value
		PT_I4 = 3,
		PT_LONG = PT_I4,	// A LONG value
		PT_R4 = 4,
		PT_FLOAT = PT_R4,	// A float value
		PT_R8 = 5,
		PT_DOUBLE = PT_R8,	// A double value
		PT_CURRENCY = 6,
		PT_APPTIME = 7,
		PT_ERROR = 10,
		PT_BOOLEAN = 11,
		PT_OBJECT = 13,
		PT_I8 = 20,
		PT_LONGLONG = PT_I8,
		PT_STRING8 = 30,
		PT_UNICODE = 31,
		PT_SYSTIME = 64,
		PT_CLSID = 72,
		/// <summary>
		/// 258 is 0x0102, the low word of tags such as PR_Sender_EntryID = 0x0C190102.
		/// </summary>
		PT_BINARY = 258
	}

	/// <summary>
	/// Each value is a full property tag: the high 16 bits are the property id and the low 16 bits
	/// are a PropertyTyesEnum code, so 0x10800003 is id 0x1080 with type 3, PT_I4.
	/// </summary>
	public enum UnNamedPropertyEnum
	{
		#region Non Accesor Properties
		PR_IconIndex = 0x10800003,
		#endregion

		#region Sender Properties

		/// <summary>
		/// The e-mail address of the person who is sending the e-mail.
		/// If the sender is on Microsoft Exchange Server, this property might contain the X.500 directory path.
		/// This property is identical to PR_SENT_REPRESENTING_EMAIL_ADDRESS.
		/// </summary>
		PR_Sender_Email_Address = 0x0C1F001E,

		/// <summary>
		/// The transport/address type. This is used to detect the address type that
		/// is MAPI-specific as opposed to email address type.
		/// This property is identical to PR_SENT_REPRESENTING_ADDRTYPE.
		/// </summary>
		PR_Sender_Addrtype = 0x0c1e001E,

		/// <summary>
		/// A constant that indicates whether a message was sent with read receipt request,
		/// or if the message is a read receipt or non-read receipt notification.
		/// PR_SENDER_FLAGS and PR_PRIMARY_SEND_ACCOUNT are identical in a read receipt.
		/// </summary>
		PR_SenderFlags = 0x40190003,
			
		/// <summary>
		/// An EntryID structured according to the transport provider's address format.
		/// Using this entry identifier, the client application can open the message by calling IAddrBook::OpenEntry.
		/// </summary>
		PR_Sender_EntryID = 0x0C190102,

		/// <summary>
		/// The full name of the sender.
		/// For MAPI user objects, this is a friendly name.
		/// </summary>
		PR_Sender_Name = 0x0C1A001E,

		/// <summary>
		/// Contains a string value specifying a search key for the sender of a
		/// message or, in the case of a display name search, a string value
		/// specifying the user's display name. An address book provider optionally
		/// stores this property and subsequently includes it in the message header.
		/// The spooler substitutes this value when it resolves the sent-on-behalf-of address.
		/// </summary>
		PR_Sender_Search_Key = 0x0C1D0102,

		/// <summary>
		/// The transport/address type for the sender. This is used to detect the
		/// address type that is MAPI-specific as opposed to email address type.
		/// This property is identical to PR_SENDER_ADDRTYPE.
		/// </summary>
		PR_Sent_Representing_AddrType = 0x0064001E,

		/// <summary>
		/// The email address of the person who is sending the email.
		/// If the"sent on behalf of" user is on Microsoft Exchange Server,
		/// this property might contain the X.500 directory name.
		/// This property is identical to PR_Sender_Email_Address.
		/// </summary>
		PR_Sent_Representing_Email_Address = 0x0065001E,
			
		/// <summary>
		/// An entry ID structured according to the provider's address book type. The
		/// address-book provider generates the entry ID. The client may be able to
		/// use this entry identifier to open a message by calling
		/// IAddrBook::OpenEntry.
		/// An empty PR_SENT_REPRESENTING_ENTRYID might still have
		/// PR_SENT_REPRESENTING_EMAIL_ADDRESS properly set. Consider this proper practice
		/// and be sure to test both properties until the field is populated correctly.
		/// </summary>
		PR_Sent_Representing_EntryID = 0x00410102,

		/// <summary>
		/// The display name for the sender. For MAPI user objects, this is a friendly name.
		/// </summary>
		PR_Sent_Representing_Name = 0x0042001E,

		/// <summary>
		/// A search key that refers back to the account the mail was sent from, and
		/// in Outlook corresponds to the email address.
		/// </summary>
		PR_Sent_Representing_SearchKey = 0x003B0102,

		/// <summary>
		/// Low word 0x0003 marks a PT_I4 value; id 0x401A sits next to PR_SenderFlags at 0x4019.
		/// </summary>
		PR_Sent_Representing_Flags = 0x401A0003,

		/// <summary>
		/// The date and time that a message was sent. For e-mail messages, this
		/// property is the date and time the message was submitted for delivery.
		/// </summary>
		PR_Client_Submit_Time = 0x00390040,

		/// <summary>
		/// The date and time the underlying transport(s) accepted an incoming or outgoing message.
		/// Together with PR_CLIENT_SUBMIT_TIME, this property indicates when a message was created
		/// and submitted and when a message arrived at the sender's or recipient's mail server mailbox.
		/// MAPI sets the value of this property.
		/// </summary>
		PR_Provider_Submit_Time = 0x00480040,

		/// <summary>
		/// The date and time that the message was delivered.
		/// </summary>
		PR_Message_Delivery_Time = 0x0E060040,

		/// <summary>
		/// The date and time that a message was created.
		///  For the time the message was last modified, see PR_LAST_MODIFICATION_TIME.
		/// </summary>
		PR_CREATION_TIME = 0x30070040,

		/// <summary>
		/// A content-ID string for an attachment that can be included in the HTML body of a message.
		/// The string corresponds to the "CID" reference.
		/// </summary>
		PR_ATTACH_CONTENT_ID = 0x3712001E,

		/// <summary>
		/// A BOOL value that indicates how the recipient should treat the attachment
		/// when the message is rendered for display. If this property is TRUE, the
		/// recipient client must render the object within the main message body. If
		/// it is FALSE, the recipient client determines the proper method of
		/// rendering the inserted object.
		/// </summary>
		PR_ATTACH_FLAGS = 0x37140003,

		/// <summary>
		/// An integer value that specifies the position within a message body at
		/// which the client application should display the attached file. If this
		/// property is -1, the client application should not include the file in the
		/// message body. If the property does not exist, the client application has
		/// no indication of where to display the attached file in the message body
		/// relative to other text and objects in the message.
		/// If this property is valid, its value is a character-based insert position
		/// for the attachment, where 0 indicates the first position.
		/// </summary>
		PR_RENDERING_POSITION = 0x370B0003,

		/// <summary>
		/// MIME Content-Type for the attachment. This can be useful for determining the type of attachment.
		/// </summary>
		PR_ATTACH_MIME_TAG = 0x370E001E,

		/// <summary>
		/// A ULONG that indicates how the rendering application can retrieve the
		/// attachment data. If the attachment is an embedded object this property
		/// is ignored.
		/// </summary>
		PR_ATTACH_METHOD = 0x37050003,
			
		/// <summary>
		/// display name for one of the msg recipients
		/// which can be accessed by index number rather than passing the actual name
		/// </summary>
		PR_RECIPIENT_DISPLAY_NAME = 0x5FF6001E,

		/// <summary>
		/// entryid for one of the msg recipients
		/// which can be accessed by index number rather than passing the actual entryid
		/// </summary>
		PR_RECIPIENT_ENTRYID = 0x5FF70102,

		/// <summary>
		/// property that gets the unique store id for the msg
		/// </summary>
		PR_STORE_ENTRYID = 0x0FFB0102,

		#endregion
	}
}
