using System.Runtime.InteropServices;

namespace Pelranix.Diagnostics
{
    /// <summary>
    /// Releases a COM object like Marshal.ReleaseComObject; a managed object (e.g. a stand-in)
    /// is left alone and gives 0, as Mono cannot release it.
    /// </summary>
    public static class ComRelease
    {
        public static int Release(object o)
        {
            return o != null && Marshal.IsComObject(o) ? Marshal.ReleaseComObject(o) : 0;
        }
    }
}
