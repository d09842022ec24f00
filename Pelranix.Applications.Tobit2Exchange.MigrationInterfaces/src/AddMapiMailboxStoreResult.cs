/*
 * Holds the outcome of adding a MAPI mailbox store: a status value and the resulting store, both
 * set freely through properties after the empty constructor.
 */
namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	public class AddMapiMailboxStoreResult
	{
		#region fields

		private AddMapiMailboxStoreResultEnum m_Result;
		private IExchangeStore m_ResultStore;

		#endregion

		#region properties

		public AddMapiMailboxStoreResultEnum Result
		{
			get
			{
				return m_Result;
			}
			set
			{
				m_Result = value;
			}
		}

		public IExchangeStore ResultStore
		{
			get
			{
				return m_ResultStore;
			}
			set
			{
				m_ResultStore = value;
			}
		}

		#endregion

		#region constructor

		public AddMapiMailboxStoreResult()
		{
		}

		#endregion
	}
}
