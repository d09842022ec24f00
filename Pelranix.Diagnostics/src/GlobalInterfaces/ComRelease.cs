using System.Runtime.InteropServices;

namespace Pelranix.GlobalInterfaces
{
	/// <summary>
	/// Gibt COM-Objekte frei. Marshal.ReleaseComObject wirft bei verwalteten Objekten (z. B. unter
	/// Mono), darum werden nur echte COM-Objekte freigegeben; für alle anderen liefert es 0.
	/// </summary>
	public static class ComRelease
	{
		public static int Release(object o)
		{
			return o != null && Marshal.IsComObject(o) ? Marshal.ReleaseComObject(o) : 0;
		}
	}
}
