/*
 * Orders trace severities by number, from Debug at 1 up to None at 100.
 */
using System;

namespace Pelranix.Components.Extensions.Tracing {
	public enum TraceXLevel {
		Debug = 1,
		Verbose = 2,
		Informational = 10,
		Important = 20,
		Warning = 30,
		HandledException = 49,
		Exception = 50,
		None = 100,
	}
}
