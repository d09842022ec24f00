using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	public enum GroupwareType
	{
		Tobit,
		Mapi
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
		Exception
	}
	/// <summary>
	/// Kodiert ob das Hinzufügen eines Eikommenspostunterverzeichnis in Ms-Exchange erfolgreich war.
	/// </summary>
	public enum AddNewMapiSubFolderResultEnum
	{
		Success,
		FolderExist,
		Exception,
	}
}
