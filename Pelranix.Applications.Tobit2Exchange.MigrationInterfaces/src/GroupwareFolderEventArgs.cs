/*
 * Reports a folder change as a DataRowAction plus the folder it concerns. Each constructor fills
 * the shared GroupwareFolder property and exactly one of the two typed folder properties.
 */
using System;
using System.Data;


namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	public class GroupwareFolderEventArgs : EventArgs
	{
		private DataRowAction m_DataRowAction;
		public DataRowAction Action
		{
			get { return m_DataRowAction; }
		}

		private IGroupwareFolder m_GroupwareFolder;
		public IGroupwareFolder GroupwareFolder
		{
			get { return m_GroupwareFolder; }
		}

		private ITobitFolder m_TobitFolder;

		///<summary>
		/// The folder that has changed, was added or deleted
		///</summary>
		public ITobitFolder TobitFolder
		{
			get { return m_TobitFolder; }
		}

		private IExchangeFolder m_ExchangeFolder;

		///<summary>
		/// The folder that has changed, was added or deleted
		///</summary>
		public IExchangeFolder ExchangeFolder
		{
			get { return m_ExchangeFolder; }
		}

		/// <summary>
		/// Leaves ExchangeFolder null, so a handler can tell the folder kind by which typed
		/// property is set.
		/// </summary>
		public GroupwareFolderEventArgs(ITobitFolder tobitFolder, DataRowAction dataRowAction)
		{
			m_DataRowAction = dataRowAction;
			m_TobitFolder = tobitFolder;
			m_GroupwareFolder = tobitFolder;
		}

		/// <summary>
		/// Leaves TobitFolder null, and GroupwareFolder refers to the same object as
		/// ExchangeFolder.
		/// </summary>
		public GroupwareFolderEventArgs(IExchangeFolder exchangeFolder, DataRowAction dataRowAction)
		{
			m_DataRowAction = dataRowAction;
			m_ExchangeFolder = exchangeFolder;
			m_GroupwareFolder = exchangeFolder;
		}
	}
}
