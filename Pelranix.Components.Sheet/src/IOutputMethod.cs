/*
 * Contract for drawing a value into OutputSettings and for reporting its height dependency, its
 * height at a given width and its optimal width, with a Changed event.
 */
using System;
namespace Pelranix.Components.Sheet
{
	public interface IOutputMethod
	{
		bool HasHooverAction
		{
			get;
		}
		
		bool HasToolTips
		{
			get;
		}
		
		event System.EventHandler Changed;
		
		void Output(OutputSettings settings, object data);
		
		HeightDependency GetHeightDependency();
		int GetHeight(OutputSettings settings, int width, object data);
		int GetOptimalWidth(OutputSettings settings, object data);
	}
}
