/*
 * Reports which records a data change touched: either all of them, or those whose reference
 * objects are listed.
 */
namespace Pelranix.Components.Sheet
{
	public class DataEventArgs
	{
		private bool m_AllAffected;

		private object[] m_AffectedRecordReferences;

		/// <summary>
		/// Builds a new instance on every access, with AllAffected true and a null reference array.
		/// </summary>
		public static DataEventArgs GetAllAffected
		{
			get
			{
				return new DataEventArgs(true, null);
			}
		}

		public bool AllAffected
		{
			get
			{
				return this.m_AllAffected;
			}
		}

		public object[] AffectedRecordReferences
		{
			get
			{
				return this.m_AffectedRecordReferences;
			}
		}

		public DataEventArgs(bool all, object[] references)
		{
			this.m_AllAffected = all;
			this.m_AffectedRecordReferences = references;
		}

		/// <summary>
		/// Marks only the listed references as affected; AllAffected is false.
		/// </summary>
		public DataEventArgs(object[] references) : this(false, references)
		{
		}
	}
}
