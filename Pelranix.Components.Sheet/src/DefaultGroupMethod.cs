/*
 * Single shared grouping method that orders values with DefaultSheetComparer and names each group
 * by the value's ToString, so a null value throws.
 */
using System.Collections;

namespace Pelranix.Components.Sheet
{
	public class DefaultGroupMethod : IGroupMethod
	{
		private static readonly DefaultGroupMethod m_Default = new DefaultGroupMethod();

		private DefaultGroupMethod()
		{
		}

		public static DefaultGroupMethod Default
		{
			get
			{
				return m_Default;
			}
		}

		#region IGroupMethod Members

		public IComparer GetComparer()
		{
			return DefaultSheetComparer.Default;
		}

		public string GetGroupName(object data)
		{
			return data.ToString();
		}

		#endregion
	}
}
