/*
 * Bundles the output, sort, group, filter and input strategies used for one value type.
 */
using System.Collections;
using System.Windows.Forms;
namespace Pelranix.Components.Sheet
{
	public interface ITypeTemplate
	{
		IOutputMethod OutputMethod { get; }
		IComparer SortMethod { get; }
		IGroupMethod GroupMethod { get; }
		IFilterMethod FilterMethod { get; }
		IInputMethod InputMethod { get; }
	}
}
