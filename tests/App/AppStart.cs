using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace T2EX.Tests.App
{
	/// <summary>
	/// The environment the start script sets: the user folders under a temporary
	/// XDG_CONFIG_HOME, Mono's registry (read once per process) at a copy of stubs/Registry, and
	/// ALSA's null device where there is no sound device.
	/// </summary>
	static class AppEnvironment
	{
		static bool s_Done;

		public static void Ensure()
		{
			T2EX.Tests.Data.EntryAssembly.Ensure();
			if (s_Done) return;
			s_Done = true;
			string root = Path.Combine(Path.GetTempPath(), "t2ex-app-" + Guid.NewGuid().ToString("N"));
			string repo = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(repo, "stubs", "Registry"))) repo = Path.GetDirectoryName(repo);
			Copy(Path.Combine(repo, "stubs", "Registry"), Path.Combine(root, "registry"));
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", Path.Combine(root, "mailbox"));
			Environment.SetEnvironmentVariable("DVAPI32_DATA", null);
			if (!Directory.Exists("/dev/snd")) Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(repo, "stubs", "Sound", "asound.conf"));
			NewUser();
		}

		/// <summary>A fresh user: empty application-data folder, default settings.</summary>
		public static void NewUser()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "t2ex-user-" + Guid.NewGuid().ToString("N")));
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.Reset();
		}

		static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
		}
	}

	/// <summary>
	/// Closes the modal windows that open while it runs (message boxes, task boxes, dialogs) and
	/// records their titles and texts; the WinForms timer ticks inside their message loops.
	/// </summary>
	sealed class DialogCloser : IDisposable
	{
		readonly Timer m_Timer = new Timer { Interval = 200 };
		public readonly List<string> Seen = new List<string>();

		public DialogCloser()
		{
			m_Timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is Form_Main) && !(f is Form_Welcome)).ToArray())
				{
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					Seen.Add(form.Text + "|" + (text != null ? text.GetValue(form) : string.Join("|", Texts(form))));
					form.Close();
				}
			};
			m_Timer.Start();
		}

		static IEnumerable<string> Texts(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c)));
		}

		public void Dispose() { m_Timer.Dispose(); }
	}
}
