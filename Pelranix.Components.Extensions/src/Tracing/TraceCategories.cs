/*
 * Holds category names as string constants, one per traced area.
 */
namespace Pelranix.Components.Extensions.Tracing
{
	/// <summary>
	/// Being const, these values are copied into each referencing assembly.
	/// </summary>
	public class TraceCategories
	{
		public const string TraceX = "TraceX";
		public const string Webcam = "Webcam";
		public const string Screensaver = "Screensaver";
		public const string ExhibitApplication = "ExhibitApplication";
		public const string ApplicationStart = "ApplicationStart";
		public const string ApplicationExit = "ApplicationExit";
	}
}
