/*
 * Lists compare value kinds: not allowed, none, scalar types, or a list.
 */
using System;
namespace Pelranix.Components.Sheet
{
	public enum CompareValueType
	{
		NotAllowed,
		None,
		String,
		Int,
		Decimal,
		Date,
		Time,
		DateTime,
		List
	}
}
