/*
 * Builds shared xUnit test state by copying the sample data tree under Stubs into a fresh
 * temporary folder and pointing DVAPI32_DATA at it. It then starts a dvwin32 process, taking the
 * executable path from a shell script's output. Dispose kills that process and deletes both the
 * data folder and its ".bin" sibling.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace T2EX.Tests.Tobit
{
    /// <summary>
    /// A copy of the DvApi32 stand-in's sample data in a temporary folder (DVAPI32_DATA points at
    /// it) and a running dvwin32 stand-in process.
    /// </summary>
    public sealed class DvApi32Fixture : IDisposable
    {
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        /// <summary>
        /// Field initializers run before the constructor body, so the copy exists before UseData
        /// publishes its path.
        /// </summary>
        public readonly string Data = CopySample();
        Process m_Dvwin32;

        public DvApi32Fixture() { UseData(Data); StartDvwin32(); }

        public static string CopySample()
        {
            string dest = Path.Combine(Path.GetTempPath(), "dvapi32-" + Guid.NewGuid().ToString("N"));
            string src = Path.Combine(Stubs, "DvApi32/SampleData");
            foreach (string dir in Directory.GetDirectories(src, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dir.Replace(src, dest));
            foreach (string file in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file.Replace(src, dest)));
                File.Copy(file, file.Replace(src, dest));
            }
            return dest;
        }

        public void UseData(string folder) { Environment.SetEnvironmentVariable("DVAPI32_DATA", folder); }

        public void StartDvwin32()
        {
            // The script gets the Data path plus ".bin", a folder that Dispose later deletes.
            var prepare = new ProcessStartInfo("sh", "\"" + Path.Combine(Stubs, "dvwin32/dvwin32.sh") + "\" \"" + Data + ".bin\"") { RedirectStandardOutput = true, UseShellExecute = false };
            string program;
            // Only the first output line is used, as the program path.
            using (Process p = Process.Start(prepare)) { program = p.StandardOutput.ReadLine(); p.WaitForExit(); }
            m_Dvwin32 = Process.Start(new ProcessStartInfo(program, "infinity") { UseShellExecute = false });
        }

        public void StopDvwin32()
        {
            m_Dvwin32.Kill();
            m_Dvwin32.WaitForExit();
        }

        public void Dispose()
        {
            // The process is stopped before its folders are deleted.
            StopDvwin32();
            Directory.Delete(Data, true);
            Directory.Delete(Data + ".bin", true);
        }
    }

    [CollectionDefinition("DvApi32")]
    public class DvApi32Collection : ICollectionFixture<DvApi32Fixture> { }
}
