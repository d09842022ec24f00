/*
 * Builds one user account per folder passed in and sorts the list once at construction. After that
 * the list can only be counted and enumerated, since the class has no members that change it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	public class GroupwareUserAccountCollection : IEnumerable<GroupwareUserAccount>
	{
		private List<GroupwareUserAccount> m_GroupwareUserAccounts;

		public int Count
		{
			get { return m_GroupwareUserAccounts.Count; }
		}
		#region GroupwareUserAccounts ******************

		public GroupwareUserAccountCollection (IGroupwareFolder[] groupwareFolders)
		{
			m_GroupwareUserAccounts = new List<GroupwareUserAccount> ();

			// A null array gives an empty collection with Count 0 instead of an exception.
			if (groupwareFolders != null)
			{
				foreach (IGroupwareFolder gw in groupwareFolders)
				{
					m_GroupwareUserAccounts.Add (new GroupwareUserAccount (gw));
				}
			}
			// Sorting uses the account type's default ordering, so enumeration yields accounts in
			// that order rather than in folder-array order.
			m_GroupwareUserAccounts.Sort ();
		}
		#endregion

		#region IEnumerable<GroupwareUserAccount> Members

		public IEnumerator<GroupwareUserAccount> GetEnumerator ()
		{
			return m_GroupwareUserAccounts.GetEnumerator ();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return m_GroupwareUserAccounts.GetEnumerator ();
		}

		#endregion
	}
}
