/*
 * Contract for a column value filter: it declares its supported query types, tests a value against
 * a compare value, builds auto-filter entries and filters, and converts compare values to and from
 * strings.
 */
using System.Collections;
namespace Pelranix.Components.Sheet
{
	public interface IFilterMethod
	{
		QueryTypes SupportedQueryTypes { get; }
		
		bool FilterResult(QueryTypes type, object source, object compare);
		
		AutoFilterEntry[] GetAutoFilterEntries(IEnumerable source);
		Filter CreateAutoFilter(SheetColumn column, AutoFilterEntry entry);
		
		CompareValueTypeInfo GetCompareValueType(QueryTypes queryType);

		object ConvertAndValidate(object source, QueryTypes queryType);		
		
		string CompareValueToString(object compareValue);
		object StringToCompareValue(string compareString);
	}
}
