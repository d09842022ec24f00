/*
 * Carries a sheet record, its output settings, a line index and a selected flag as four public
 * fields, all set by the constructor.
 */
namespace Pelranix.Components.Sheet
{
	public class AdjustOutputSettingsEventArgs
	{
		public SheetRecord Record;
		public OutputSettings Settings;
		public int Line;
		public bool Selected;

		public AdjustOutputSettingsEventArgs(SheetRecord record, OutputSettings settings, int line, bool selected)
		{
			Record = record;
			Settings = settings;
			Line = line;
			Selected = selected;
		}
	}
}
