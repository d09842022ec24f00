/*
 * Lists date-time comparison granularities: exact, or matching by year down to second.
 */
namespace Pelranix.Components.Sheet
{
	public enum DateTimeCompareMode
	{
		Exactly,
		Year,
		Month,
		Week,
		Day,
		Hour,
		HalfHour,
		QuarterHour,
		Minute,
		Second
	}
}
