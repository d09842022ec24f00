using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	/// <summary>
	/// Exchange has the same value as Mapi. Values compare equal, and ToString may return either
	/// name.
	/// </summary>
	public enum GroupwareType
	{
		Tobit,
		Mapi,
		Exchange = Mapi,
		MigratedFolders
	}

	/// <summary>
	/// Kodiert ob das Hinzufügen eines Eikommenspost verzeichnis in Ms-Exchange erfolgreich war.
	/// </summary>
	public enum AddMapiMailboxStoreResultEnum
	{
		Unknown,
		Success,
		MailboxStoreExist,
		PstStoreExist,
		FolderExist,
		UserNotFound,
		AddPstStoreReturnsNull,
		NoFullAccess,
		Exception,
		/// <summary>
		/// Aliases share values. MailboxNotFound, DelegateMailboxStoreReturnedNull and UserNotFound
		/// are one value and cannot be told apart. AlreadyExisting and PstFileExists both mean
		/// PstStoreExist.
		/// </summary>
		Successful = Success, Succeed = Success, AlreadyExisting = PstStoreExist, PstFileExists = PstStoreExist, MailboxExists = MailboxStoreExist,
		MailboxNotFound = UserNotFound, DelegateMailboxStoreReturnedNull = UserNotFound, MapiStoreAddOrCreateReturnedNull = AddPstStoreReturnsNull, HaveNoFullMailboxAccess = NoFullAccess
	}
	/// <summary>
	/// Kodiert ob das Hinzufügen eines Eikommenspostunterverzeichnis in Ms-Exchange erfolgreich war.
	/// </summary>
	public enum AddNewMapiSubFolderResultEnum
	{
		Success,
		FolderExist,
		Exception,
		/// <summary>
		/// NameSpaceExists is the same value as FolderExist.
		/// </summary>
		Succeed = Success, NameSpaceExists = FolderExist
	}
}
