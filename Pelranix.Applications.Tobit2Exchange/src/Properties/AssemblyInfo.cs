using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("T2EX")]
[assembly: AssemblyProduct("T2EX - Tobit zu Exchange-Konverter")]
[assembly: ComVisible(false)]
// Build and Revision are set by the compiler (days since 2000-01-01, seconds/2 since midnight);
// Program.ConvertBuild2DateTime turns them back into the build date.
[assembly: AssemblyVersion("3.0.*")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("T2EX.Tests")]
