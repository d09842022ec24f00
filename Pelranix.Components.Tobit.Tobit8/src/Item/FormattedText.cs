using System.Runtime.InteropServices;
using Pelranix.Components.Tobit.Item;
using DV = DvApi32;
namespace Pelranix.Components.Tobit.Tobit8.Item
{
	/// <summary>
	/// Text der Mail-, Termin- und Aufgabenelemente: HTML, wenn ein HTML-Text vorhanden ist, sonst Text.
	/// </summary>
	public class FormattedText: SimpleFormattedText
	{
		/// <summary>
		/// Both texts are copied out in the base constructor call, after which the COM object is
		/// released for good. The caller must not use the passed object afterwards.
		/// </summary>
		internal FormattedText( DV.FormattedText dvFormattedText )
			:base( string.IsNullOrEmpty( dvFormattedText.HTMLText ) ? DvTextTypes.Plain : DvTextTypes.Html, dvFormattedText.HTMLText, dvFormattedText.PlainText )
		{
			while ( Pelranix.GlobalInterfaces.ComRelease.Release( dvFormattedText ) > 0 )
			{
			}
			dvFormattedText = null;
		}
	}
}
