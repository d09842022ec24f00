namespace Pelranix.Components.RedemptionWrapper
{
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
		NewMail = -1, Post = 0x1, Other = 0x3, ReadMail = 0x100, UnreadMail = 0x101, SubmittedMail = 0x102, UnsentMail = 0x103,
		ReceiptMail = 0x104, RepliedMail = 0x105, ForwardedMail = 0x106, RemoteMail = 0x107, DeliveryReceipt = 0x108,
		ReadReceipt = 0x109, NondeliveryReport = 0x10A, Contact = 0x200, DistributionList = 0x202
	}

	/// <summary>Spaltennamen für MapiTable.SetColumns.</summary>
	public enum MapiTablePropertyNames { EntryID, Subject, MessageClass, Name, DisplayName, CreationTime, LastModificationTime }
}
