using System.Runtime.InteropServices;

namespace Pelranix.Components.Extensions.Pinvokes
{
    /// <summary>
    /// Native calls of the library (user32). Under Mono on Linux the call throws EntryPointNotFoundException,
    /// which its caller catches and traces.
    /// </summary>
    public static class Pinvoke
    {
        public enum SystemMetric
        {
            SM_SHUTTINGDOWN = 0x2000,
        }

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(SystemMetric smIndex);
    }
}
