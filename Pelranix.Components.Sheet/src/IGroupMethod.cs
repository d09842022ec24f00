/*
 * Contract supplying the comparer that orders groups and a display name for each value.
 */
using System.Collections;
namespace Pelranix.Components.Sheet
{
	public interface IGroupMethod
	{
		IComparer GetComparer();
		string GetGroupName(object data);
	}
}
