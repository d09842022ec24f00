using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	/// <summary>
	/// Eventhandler
	/// </summary>
	/// <date>2008-06-30</date>

	public class Delegates 
	{
		/// <summary>
		/// Delegate for folderInvertoryProgress-Event of T2EX.Transporter. 
		/// Displays actual folder scanning state.
		/// </summary>
		/// <param name="folderName">Last folder.</param>
		/// <param name="subFolderName">Actual sub folder.</param>
		/// <param name="finished">FALSE, if scanning is not completed else TRUE.</param>
		/// <date>2008-07-08</date>

		public delegate void FolderInvertoryProgressUpdateDelegate(string folderName, string subFolderName, bool finished);

	}
} 
