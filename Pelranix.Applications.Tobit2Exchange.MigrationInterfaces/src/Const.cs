using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	public class Const
	{
		/// <summary>
		/// Diese Markierung wird genutzt, um den Löschalgorithmus des Tobit-Datenbankziels zu unterstützen.
		/// </summary>
		public const string MarkupStringForObjectsToBeDelete = "this_element_can_be_deleted";

		/// <summary>
		/// Datumsgrenzen. Gottseidank ist die PC-Zeit noch nicht auf Null zurückgestellt.
		/// Einige .NET Konstruktoren akzeptieren dies nicht.
		/// Außerdem können mit diesen Daten SQL-Server-Tobit und MS-Access-Server-Tobit
		/// nicht umgehen.
		/// </summary>
		public static readonly DateTime CalendarDateMinValue = new DateTime(1970, 1, 1);
		public static readonly DateTime CalendarDateMaxValue = new DateTime(2090, 1, 1);

		/// <summary>
		/// Copy limits that apply when no license is present: 5 folders and 10 items.
		/// </summary>
		public const int MaxFolderCopyWithoutLicense = 5;
		public const int MaxItemCopyWithoutLicense = 10;
		public const string UnlicensedString = "PELRANIX SOFTWARE T2EX - unlizensierte Version";
	}
}
