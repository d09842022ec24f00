/*
 * In-place editing contract: StartInput returns an editor control, StopInput takes the reason, and
 * GetValue reads the result.
 */
using System.Windows.Forms;
using System.Drawing;
namespace Pelranix.Components.Sheet
{
	public interface IInputMethod
	{
		Control StartInput(SheetControl sheet, Point location, Size size, object current);
		
		void StopInput(InputStopType stoptype);
		
		object GetValue();
	}
}
