/*
 * Maps one Tobit user account to a migration target, either an Exchange address entry or a PST
 * file name. The target starts as Unassigned, the SetTarget overloads switch it, ClearTarget
 * resets it, and ToString renders "type - user --> target".
 */
using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	public class TobitMapiMapping
	{
		#region private fields

		private GroupwareUserAccount m_TobitUser;
		private IAddressEntry m_MapiUser;
		private TargetTypeEnum m_TargetType;
		private string m_MapiPstFileName = string.Empty;

		#endregion

		#region public properties

		public string MapiPstFileName
		{
			get
			{
				return m_MapiPstFileName;
			}
		}

		public TargetTypeEnum TargetType
		{
			get
			{
				return m_TargetType;
			}
		}

		public GroupwareUserAccount TobitUser
		{
			get
			{
				return m_TobitUser;
			}
		}

		public IAddressEntry MapiUser
		{
			get
			{
				return m_MapiUser;
			}
		}

		#endregion

		#region constructors

		public TobitMapiMapping(GroupwareUserAccount tobitUser)
		{
			m_TobitUser = tobitUser;
		}

		#endregion

		#region public methods

		/// <summary>
		/// Needed to drop a target completely, since each SetTarget overload changes only its own
		/// field and leaves the other one in place.
		/// </summary>
		public void ClearTarget()
		{
			m_TargetType = TargetTypeEnum.Unassigned;
			m_MapiUser = null;
			m_MapiPstFileName = string.Empty;
		}

		/// <summary>
		/// A null entry leaves the mapping unchanged; a PST name set earlier is kept, but
		/// TargetType now points at the Exchange user.
		/// </summary>
		public void SetTarget(IAddressEntry addressEntry)
		{
			if(addressEntry != null)
			{
				this.m_TargetType = TargetTypeEnum.ExchangeUser;
				this.m_MapiUser = addressEntry;
			}
		}

		/// <summary>
		/// Null or empty names are ignored; an Exchange user set earlier stays stored while
		/// TargetType becomes PstFile.
		/// </summary>
		public void SetTarget(string pstFileFolderName)
		{
			if(pstFileFolderName != null && pstFileFolderName != string.Empty)
			{
				this.m_TargetType = TargetTypeEnum.PstFile;
				this.m_MapiPstFileName = pstFileFolderName;
			}
		}

		#endregion

		#region private methods

		public override string ToString()
		{
			string returnString = m_TargetType.ToString();

			if(this.m_TobitUser != null)
			{
				returnString += " - " + m_TobitUser.ToString();
			}

			switch(this.TargetType)
			{
				case TargetTypeEnum.ExchangeUser:
					if(m_MapiUser != null)
					{
						returnString += " --> " + m_MapiUser.ToString();
					}
					else
					{
						returnString += " --> mapiuser is null";
					}
					break;
				case TargetTypeEnum.PstFile:
					returnString += " --> " + m_MapiPstFileName;
					break;
				case TargetTypeEnum.Unassigned:
					break;
			}
			return returnString;
		}

		#endregion

		public enum TargetTypeEnum
		{
			Unassigned,
			PstFile,
			ExchangeUser
		}
	}
}
