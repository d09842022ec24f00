/*
 * Describes one groupware user taken from a folder: the constructor keeps the folder, an
 * upper-cased trimmed path and, for Tobit folders, a last and first name split from the display
 * name. FullName joins them as "Last, First", ToString adds the path, and CompareTo sorts accounts
 * by FullName.
 */
using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	[Serializable]
	public class GroupwareUserAccount : IComparable<GroupwareUserAccount>
	{
		#region Attribute

		/// <summary>
		/// Left out of serialization, so after deserialization GroupwareFolder is null and only the
		/// names and path remain.
		/// </summary>
		[NonSerialized]
		private IGroupwareFolder m_GroupwareFolder;
		private string m_LastName = string.Empty;
		private string m_FirstName = string.Empty;
		private string m_GroupwareFolderPath = string.Empty;

		#endregion

		#region public

		public IGroupwareFolder GroupwareFolder
		{
			get
			{
				return m_GroupwareFolder;
			}
		}

		public string GroupwareFolderPath
		{
			get
			{
				return m_GroupwareFolderPath;
			}
		}

		/// <summary>
		/// Der Nachname
		/// </summary>
		/// <value>Der Nachname</value>

		public string LastName
		{
			get
			{
				return m_LastName;
			}
		}

		/// <summary>
		/// Der Vorname
		/// </summary>
		/// <value>Der Vorname</value>

		public string FirstName
		{
			get
			{
				return m_FirstName;
			}
		}

		/// <summary>
		/// Vor- und Zuname
		/// </summary>
		/// <value>Vor- und Zuname</value>

		public string FullName
		{
			get
			{
				if(m_FirstName != null && m_FirstName != string.Empty)
				{
					return m_LastName + ", " + m_FirstName;
				}
				else
				{
					return m_LastName;
				}
			}
		}
		#endregion

		#region Constructors/Destructors

		public GroupwareUserAccount()
		{
		}

		public GroupwareUserAccount(IGroupwareFolder groupwareFolder)
		{
			m_GroupwareFolder = groupwareFolder;
			// Upper-casing and trimming here fix the form ToString shows; a null folder or path
			// throws.
			m_GroupwareFolderPath = groupwareFolder.Path.ToUpper().Trim();

			// Only Tobit folders get names; for any other type both names stay empty.
			switch(m_GroupwareFolder.GroupwareType)
			{
				case GroupwareType.Tobit:
					if(groupwareFolder.DisplayName != null && groupwareFolder.DisplayName != string.Empty)
					{
						// With commas, the first part is the last name: "X, Y" gives LastName X
						// and FirstName Y, and "X, Y, Z" joins the later parts with spaces into
						// FirstName "Y Z".
						string [] nameDevisions = groupwareFolder.DisplayName.Trim().Split(new char[]{','});
						if(nameDevisions.Length == 2)
						{
							m_LastName = nameDevisions[0].Trim();
							m_FirstName = nameDevisions[1].Trim();
						}
						else if(nameDevisions.Length > 2)
						{
							m_LastName = nameDevisions[0].Trim();
							for(int i = 1; i < nameDevisions.Length; i++)
							{
								m_FirstName = m_FirstName + nameDevisions[i].Trim() + " ";
							}
							m_FirstName = m_FirstName.Trim();
						}
						else
						{
							// Without a comma the name splits on spaces: the last word is LastName
							// and the words before it form FirstName, so "Y Z X" gives X and "Y
							// Z"; a single word becomes LastName alone.
							string [] blankDevisions = groupwareFolder.DisplayName.Trim().Split(new char[]{' '});
							if(blankDevisions.Length < 2)
							{
								m_LastName = blankDevisions[0].Trim();
								m_FirstName = string.Empty;
							}
							else if(blankDevisions.Length == 2)
							{
								m_LastName = blankDevisions[1].Trim();
								m_FirstName = blankDevisions[0].Trim();
							}
							else
							{
								m_LastName = blankDevisions[blankDevisions.Length -1].Trim();
								for (int i = 0; i < blankDevisions.Length - 1; i++)
								{
									m_FirstName = m_FirstName + blankDevisions[i].Trim() + " ";
								}
								m_FirstName = m_FirstName.Trim();
							}
						}
					}
					break;
			}
		}

		#endregion

		#region Methods 

		/// <summary>
		/// Bietet eine kanonbische Darstellung dieser instanz
		/// </summary>

		public override string ToString()
		{
			return this.FullName + " (" + this.GroupwareFolderPath + ")";
		}

		#endregion

		#region IComparable<GroupwareUserAccount> Members

		public int CompareTo(GroupwareUserAccount other)
		{
			// Orders by FullName, that is last name first; other must not be null.
			return this.FullName.CompareTo(other.FullName);
		}

		#endregion
	}
}
