/*
 * Event data for reporting progress: the constructor fixes a counter, its maximum and the names of
 * the current object, folder and type, and read-only properties hand them out unchanged.
 */
using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses
{	/// <summary>
	/// EventArgs zum Melden von Ereignissen im
	/// Programmablauf an der Benutzeroberefläche
	/// 
	/// überladene Methoden sind nicht thread-safe!
	/// 
	/// </summary>

	public class Progress : EventArgs
	{
		/// <summary>
		/// Not checked against m_MaxCount; any range is whatever the caller passes in.
		/// </summary>
		private int m_Current;
		private int m_MaxCount;
		private string m_CurrentObject;
		private string m_CurrentFolder;
		private string m_CurrentType;

		public Progress(int current, int maxCount, string currentObject, string currentFolder, string currentType)
		{
			m_Current = current;
			m_MaxCount = maxCount;
			m_CurrentObject = currentObject;
			m_CurrentFolder = currentFolder;
			m_CurrentType = currentType;
		}

		public int Current
		{
			get
			{
				return m_Current;
			}
		}

		public int MaxCount
		{
			get
			{
				return m_MaxCount;
			}
		}
		public string CurrentObject
		{
			get
			{
				return m_CurrentObject;
			}
		}

		public string CurrentFolder
		{
			get
			{
				return m_CurrentFolder;
			}
		}

		public string CurrentType
		{
			get
			{
				return m_CurrentType;
			}
		}
	}
}
