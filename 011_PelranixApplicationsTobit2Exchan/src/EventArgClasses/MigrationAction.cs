using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses
{
	public class MigrationAction: EventArgs
	{
		public enum ActionTypeEnum
		{
			MigrationOfOneFolderStarted,
			MigrationOfOneFolderEnded,

			MigrationStarted,
			MigrationFinished 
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
