/*
 * Test helpers for the command tests. Answerer polls the open forms on a Windows Forms timer and
 * answers them. LoopbackServer plays a scripted TCP peer on a background thread. Ui bundles the
 * user setup, access by reflection and message pumping. The timer ticks only while the UI thread
 * pumps messages, so dialogs are answered only during Ui.Pump or inside a modal loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using T2EX.Tests.App;
using AppEnvironment = T2EX.Tests.App.AppEnvironment;
using Settings = Pelranix.Applications.Tobit2Exchange.Properties.Settings;

namespace T2EX.Tests.Commands
{
	/// <summary>
	/// Answers the modal windows that open while it runs: a file dialog gets FileName and is
	/// confirmed, with Accept a dialog's accept button is pressed, any other window is closed.
	/// Records each window's title and texts.
	/// </summary>
	sealed class Answerer : IDisposable
	{
		/// <summary>
		/// Polls every 200 ms, so a newly opened form is handled at the next tick.
		/// </summary>
		readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 200 };
		public readonly List<string> Seen = new List<string>();
		public readonly List<Form> Keep = new List<Form>();
		public string FileName;
		public bool Accept;
		public Action<string> OnSeen;

		public Answerer()
		{
			m_Timer.Tick += delegate
			{
				// The main window, the welcome window and the forms in Keep are left alone.
				// ToArray takes a snapshot because closing forms changes OpenForms during the
				// loop.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is Form_Main) && !(f is Form_Welcome) && !Keep.Contains(f)).ToArray())
				{
					// Message boxes that keep their text in the private field msgbox_text are
					// recorded by that text; any other form is recorded by the texts of all its
					// controls.
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					Seen.Add(form.Text + "|" + (text != null ? text.GetValue(form) : string.Join("|", Texts(form))));
					if (OnSeen != null) OnSeen(Seen.Last());
					// A file dialog is recognised by its Save or Open button, with or without the
					// underscore mnemonic.
					Button open = Ui.All(form).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open" || b.Text == "_Save" || b.Text == "_Open");
					if (open != null && FileName != null)
					{
						// The path goes into the first editable combo box. FileName is cleared so
						// that only this one dialog uses it, and later file dialogs are simply
						// closed.
						Ui.All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
						FileName = null;
						open.PerformClick();
					}
					else if (Accept && form.AcceptButton != null)
						form.AcceptButton.PerformClick();
					else
						form.Close();
				}
			};
			m_Timer.Start();
		}

		static IEnumerable<string> Texts(Control control) { return Ui.All(control).Select(c => c.Text); }

		public void Dispose() { m_Timer.Dispose(); }
	}

	/// <summary>A server on 127.0.0.1 that lets Talk answer each connection; Lines collects what it records.</summary>
	sealed class LoopbackServer : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system choose a free port, which Port reads back after Start.
		/// </summary>
		readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
		public readonly List<string> Lines = new List<string>();
		public int Port { get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; } }

		public LoopbackServer(Action<StreamReader, StreamWriter, List<string>> talk)
		{
			m_Listener.Start();
			// Connections are served one after another on a background thread, so the thread does
			// not keep the process alive. Once Stop is called, AcceptTcpClient throws, and the
			// empty catch ends the loop.
			new Thread(() =>
			{
				try
				{
					while (true)
						using (TcpClient client = m_Listener.AcceptTcpClient())
						using (NetworkStream stream = client.GetStream())
						using (StreamReader reader = new StreamReader(stream))
						using (StreamWriter writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" })
							talk(reader, writer, Lines);
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
		}

		/// <summary>SMTP that offers AUTH LOGIN and records commands, credentials and the mail.</summary>
		public static LoopbackServer Smtp()
		{
			// Lines is locked on every add because the test thread reads it through Has while this
			// thread writes.
			return new LoopbackServer((r, w, seen) =>
			{
				w.WriteLine("220 localhost");
				string line;
				while ((line = r.ReadLine()) != null)
				{
					lock (seen) seen.Add(line);
					string command = line.ToUpperInvariant();
					if (command.StartsWith("EHLO")) { w.WriteLine("250-localhost"); w.WriteLine("250 AUTH LOGIN"); }
					else if (command == "AUTH LOGIN")
					{
						// After each 334 challenge, the client's next line is base64; it is
						// decoded and recorded, so credentials become searchable as plain text.
						w.WriteLine("334 VXNlcm5hbWU6"); lock (seen) seen.Add(Decode(r.ReadLine()));
						w.WriteLine("334 UGFzc3dvcmQ6"); lock (seen) seen.Add(Decode(r.ReadLine()));
						w.WriteLine("235 ok");
					}
					else if (command == "DATA")
					{
						w.WriteLine("354 go");
						while ((line = r.ReadLine()) != null && line != ".") lock (seen) seen.Add(line);
						w.WriteLine("250 queued");
					}
					else if (command == "QUIT") { w.WriteLine("221 bye"); return; }
					else w.WriteLine("250 ok");
				}
			});
		}

		static string Decode(string base64) { return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(base64)); }

		/// <summary>HTTP proxy that answers every request with the given body.</summary>
		public static LoopbackServer Http(string body)
		{
			return new LoopbackServer((r, w, seen) =>
			{
				// Records only the request line, then skips the headers up to the blank line.
				lock (seen) seen.Add(r.ReadLine());
				while (!string.IsNullOrEmpty(r.ReadLine())) { }
				byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
				// Content-Length counts the UTF-8 bytes, not the characters. The connection ends
				// when talk returns, as Connection: close announces.
				w.Write("HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nConnection: close\r\nContent-Length: " + bytes.Length + "\r\n\r\n");
				w.Write(body);
			});
		}

		/// <summary>
		/// Lines can hold null, because a request line read from a closed stream is recorded as it
		/// is.
		/// </summary>
		public bool Has(string text) { lock (Lines) return Lines.Any(l => l != null && l.Contains(text)); }

		public void Dispose() { m_Listener.Stop(); }
	}

	static class Ui
	{
		/// <summary>A new user of the program, whose start neither checks for updates nor opens the first-start guide.</summary>
		public static void NewUserWithoutStartDialogs()
		{
			AppEnvironment.Ensure();
			AppEnvironment.NewUser();
			Settings.Default.UpdateStartUpSettings = UpdateStartUpSettingsEnum.NoOnlineCheck;
			Settings.Default.FirstStartGuideWizardShowAtStart = false;
		}

		public static IEnumerable<Control> All(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		public static void Pump(int milliseconds, Func<bool> until = null)
		{
			// Runs milliseconds / 50 rounds of DoEvents and a 50 ms sleep, so Pump(1500) runs 30
			// rounds and Pump(20) runs none. It stops early once until returns true.
			for (int i = 0; i < milliseconds / 50 && (until == null || !until()); i++) { Application.DoEvents(); Thread.Sleep(50); }
		}

		/// <summary>Starts the program on the simulated server and opens its main window as Run() does.</summary>
		public static Form_Main OpenMain(out T2exApplication app, Action<T2exApplication> beforeTheWindow = null)
		{
			app = new T2exApplication(StartModeEnum.ShowApplication, "", false, false, true);
			if (beforeTheWindow != null) beforeTheWindow(app);
			Form_Main main = new Form_Main(app);
			typeof(T2exApplication).GetField("m_MainForm", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, main);	// as Run() does
			main.Show();
			// Lets startup work and any dialogs it opens run before the test continues.
			Pump(1500);
			return main;
		}

		public static object Call(object target, string method, params object[] args)
		{
			// GetMethod by name alone throws on overloaded names, so overloads must be looked up
			// separately.
			return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
		}

		public static T Field<T>(object target, string name)
		{
			// Finds only fields declared on the target's runtime type; a private field of a base
			// class is not found and leads to a null dereference.
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		public static string Temp(string name)
		{
			// Every call creates its own new directory, so equal file names from different calls
			// never collide.
			string dir = Path.Combine(Path.GetTempPath(), "t2ex-cmd-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, name);
		}
	}
}
