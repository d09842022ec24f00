using System.Runtime.InteropServices;
using Pelranix.Components.Tobit.Item;
using DV = DvApi32;
namespace Pelranix.Components.Tobit.Tobit8.Item
{
	/// <summary>
	/// wird nur von TaskItem.BodyText benutzt - schlimm genug...
	/// </summary>
	public class FormattedText: SimpleFormattedText
	{
		/// <summary>
		/// Both texts are copied out in the base constructor call, after which the COM object is
		/// released for good. The caller must not use the passed object afterwards.
		/// </summary>
		internal FormattedText( DV.FormattedText dvFormattedText )
			:base( DvTextTypes.tmUnknown, dvFormattedText.HTMLText, dvFormattedText.PlainText )
		{
			while ( Marshal.ReleaseComObject( dvFormattedText ) > 0 )
			{
			}
			dvFormattedText = null;
		}
	}
}
