// Stands in for the Windows Script Host object model (COM library IWshRuntimeLibrary, wshom.ocx):
// only the shell's CreateShortcut and the shortcut's target, arguments and Save that T2EX uses.
// A shortcut is written as a freedesktop launcher file at the given path.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string WorkingDirectory { get; set; }
        string Description { get; set; }
        void Save();
    }

    public interface WshShell
    {
        object CreateShortcut(string pathLink);
    }

    public class WshShellClass : WshShell
    {
        public virtual object CreateShortcut(string pathLink) { return new WshShortcut(pathLink); }
    }

    internal class WshShortcut : IWshShortcut
    {
        public WshShortcut(string fullName) { FullName = fullName; }
        public string FullName { get; private set; }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
        public string Description { get; set; }

        public void Save()
        {
            string exec = TargetPath.EndsWith(".exe") ? "mono \"" + TargetPath + "\"" : "\"" + TargetPath + "\"";
            File.WriteAllText(FullName, "[Desktop Entry]\nType=Application\nName=" + Path.GetFileNameWithoutExtension(FullName)
                + "\nComment=" + Description + "\nPath=" + (WorkingDirectory ?? Path.GetDirectoryName(TargetPath))
                + "\nExec=" + exec + (string.IsNullOrEmpty(Arguments) ? "" : " " + Arguments.Trim()) + "\n");
        }
    }
}
