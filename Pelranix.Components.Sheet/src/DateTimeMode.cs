/*
 * Lists whether a value holds only a time, only a date, or both.
 */
using System;
namespace Pelranix.Components.Sheet
{
	public enum DateTimeMode
	{
		OnlyTime,
		OnlyDate,
		DateTime
	}
}
