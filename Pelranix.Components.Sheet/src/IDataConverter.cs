/*
 * Contract mapping one data object to another through ConvertData.
 */
namespace Pelranix.Components.Sheet
{
	public interface IDataConverter
	{
		object ConvertData(object data);
	}
}
