/*
 * Carries which migration stage an event reports, as an EventArgs whose action type is fixed in
 * the constructor and then only readable.
 */
using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses
{
	public class MigrationAction: EventArgs
	{
		public enum ActionTypeEnum
		{
			/// <summary>
			/// The alias members further down share these values, so they compare equal and a
			/// switch cannot list a member and its alias as separate cases.
			/// </summary>
			MigrationOfOneFolderStarted,
			MigrationOfOneFolderEnded,

			MigrationStarted,
			MigrationFinished,
			// Names the converter uses for the same actions.
			Folder_Start = MigrationOfOneFolderStarted, Folder_End = MigrationOfOneFolderEnded,
			Auftrag_Start = MigrationStarted, Auftrag_Ende = MigrationFinished
		}

		private ActionTypeEnum m_ActionType;

		public ActionTypeEnum ActionType
		{
			get { return m_ActionType; }
		}
		public MigrationAction(ActionTypeEnum actionType)
		{
			m_ActionType = actionType;
		}
	}
}
