/*
 * Starts the T2EX application in the test environment and checks its start-up: the copied master
 * database and how it persists across starts, the offline start, the main window's definitions
 * tree, the switch checks of Program.Main, settings defaults and closing after a migration run.
 * Start and RunMain wrap their work in a DialogCloser, which closes every modal window that opens
 * and records its title and text. Windows are driven by pumping the message loop in 50 ms steps.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelranix.Applications.Tobit2Exchange;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.Database.Controls;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Xunit;

namespace T2EX.Tests.App
{
	public class AppStartTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets an empty user folder and
		/// reset settings, while Ensure prepares the shared environment only once per process.
		/// </summary>
		public AppStartTests() { AppEnvironment.Ensure(); AppEnvironment.NewUser(); }

		/// <summary>
		/// Any dialog recorded while the application is constructed, such as an error box, fails
		/// the start; test picks the test groupware application (true) or none (false), as the next
		/// two tests show.
		/// </summary>
		static T2exApplication Start(bool test)
		{
			using (DialogCloser closer = new DialogCloser())
			{
				T2exApplication app = new T2exApplication(StartModeEnum.ShowApplication, "", false, false, test);
				Assert.Empty(closer.Seen);
				return app;
			}
		}

		[Fact]
		public void FirstStartCopiesTheMasterDatabaseAndLaterStartsKeepItsSequence()
		{
			T2exApplication first = Start(true);
			Assert.True(File.Exists(Path.Combine(Directories.UserAppDB.FullName, "MigrationDatabase.mdb")));
			Assert.IsType<Pelranix.Components.Tobit.Test.ApplicationClass>(first.MigrationDatabase.CurrentTobitServer.TobitApplication);
			first.MigrationDatabase.MigrationDataSet.MigrationSequence.Single().NameOfSequence = "Renamed";
			first.MigrationDatabase.MigrationDataSet.MigrationSequence.Single().Save();

			// A second application over the same user folder must reuse the copied database
			// instead of copying the master again, so the rename survives.
			T2exApplication second = Start(true);
			Assert.Equal("Renamed", second.MigrationDatabase.MigrationDataSet.MigrationSequence.Single().NameOfSequence);
			Assert.Equal("+Standard Aufgabe", second.MigrationDatabase.MigrationDataSet.MigrationTask.Single().NameOfTask);
		}

		[Fact]
		public void WithoutGroupwareServerTheProgramStartsNotConnected()
		{
			T2exApplication app = Start(false);
			Assert.IsType<Pelranix.Components.Tobit.NoConnectionApplication>(app.MigrationDatabase.CurrentTobitServer.TobitApplication);
			Assert.False(app.MigrationDatabase.CurrentTobitServer.ConnectedToTobit);
		}

		[Fact]
		public void MainWindowOpensWithTheDefinitionsTree()
		{
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.UpdateStartUpSettings = UpdateStartUpSettingsEnum.NoOnlineCheck;
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.FirstStartGuideWizardShowAtStart = false;
			T2exApplication app = Start(true);
			using (DialogCloser closer = new DialogCloser())
			using (Form_Main form = new Form_Main(app))
			{
				form.Show();
				// 30 rounds of about 50 ms let the window finish its start-up work, including the
				// start-check summary that the closer then records.
				for (int i = 0; i < 30; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
				TreeView tree = Find<TreeViewMigrationSequenceTask>(form);
				// Root, then sequence, then task: the first task sits three levels down.
				TreeNode task = tree.Nodes[0].Nodes[0].Nodes[0];
				Assert.Equal(new[] { "+Standard Sammlung", "+Standard Aufgabe" }, new[] { task.Parent.Text, task.Text });
				Assert.Contains(closer.Seen, s => s.StartsWith("T2EX - Zusammenfassung der Startprüfungen"));
				Assert.True(Find<DevComponents.DotNetBar.RibbonControl>(form).Visible);
				form.Close();
			}
		}

		static T Find<T>(Control control) where T : Control
		{
			// Depth-first: the control itself if it is a T, otherwise the first match among its
			// children in order, or null if there is none.
			return control as T ?? control.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
		}

		[Theory]
		[InlineData(0, "/settings:\"<Pfad zur Einstellungsdatei>\"", "/?")]
		[InlineData(-1, "Unbekannter Parameter: /x", "/x")]
		[InlineData(-1, "muss der Schalter /close aktiviert werden", "/d:5")]
		[InlineData(-1, "dürfen nur einzeln gesetzt werden", "/a /w")]
		[InlineData(-1, "Für den Silentmode muss eine Einstellungsdatei", "/s")]
		public void SwitchesAreCheckedBeforeTheStart(int exitCode, string message, string args)
		{
			// The args string is split on spaces, so "/a /w" passes two switches; help returns 0
			// and a rejected command line returns -1.
			Assert.Equal(exitCode, RunMain(args.Split(' '), out string shown));
			Assert.Contains(message, shown);
		}

		[Fact]
		public void SettingsFileSwitchIsParsed()
		{
			Assert.Equal(-1, RunMain(new[] { "/settings:\"C:\\Migrations Test\\a.t2ex\"", "/s", "/d:5" }, out string shown));
			Assert.DoesNotContain("Unbekannter Parameter", shown);
			Assert.DoesNotContain("Silentmode", shown);
		}

		[Fact]
		public void SwitchErrorsAreAllListed()
		{
			// Both faults must be reported, so the check goes on past the first bad switch.
			Assert.Equal(-1, RunMain(new[] { "/foo", "/d:x" }, out string shown));
			Assert.Contains("Unbekannter Parameter: /foo", shown);
			Assert.Contains("Die Angabe nach /d: kann nicht", shown);
		}

		[Fact]
		public void HelpShowsTheBuildDate()
		{
			// Build and Revision count days and two-second steps from 2000-01-01; the test's entry assembly is 3.0.0.0.
			RunMain(new[] { "/?" }, out string shown);
			// Build and Revision are 0, so the date is 2000-01-01 00:00:00 in the current culture
			// with dots and colons removed and spaces turned into hyphens.
			Assert.Contains("Build: 0.0/" + new DateTime(2000, 1, 1).ToString().Replace(".", "").Replace(":", "").Replace(" ", "-"), shown);
		}

		[Fact]
		public void SettingsKeepTheirDefaultsAcrossSaves()
		{
			// A first start: no settings files (Mono's provider keeps their paths; Reset in AppEnvironment writes every default into them).
			Type provider = typeof(System.Configuration.LocalFileSettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider");
			// Mono's provider keeps the user settings paths in non-public static properties;
			// deleting those files makes the next Settings instance behave as on a first start.
			foreach (string path in new[] { "UserRoamingFullPath", "UserLocalFullPath" })
				File.Delete((string)provider.GetProperty(path, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
			Pelranix.Applications.Tobit2Exchange.Properties.Settings settings = new Pelranix.Applications.Tobit2Exchange.Properties.Settings();
			settings.FirstStartGuideWizardShowAtStart = false;
			settings.Save();
			Assert.Equal("T2EX - ", new Pelranix.Applications.Tobit2Exchange.Properties.Settings().FormMainTitleText);
		}

		[Fact]
		public void ClosesAfterARunWhenStartedWithCloseOrWhenTheSequenceAsks()
		{
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.UpdateStartUpSettings = UpdateStartUpSettingsEnum.NoOnlineCheck;
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.FirstStartGuideWizardShowAtStart = false;
			T2exApplication app = Start(true);
			MigrationDataSet.MigrationTaskRow task = app.MigrationDatabase.MigrationDataSet.MigrationTask.Single();
			using (DialogCloser closer = new DialogCloser())
			using (Form_Main form = new Form_Main(app))
			{
				form.Show();
				// StartMigration is non-public and overloaded, so it is picked by its parameter
				// list; the sequence row is passed as null.
				MethodInfo run = typeof(Form_Main).GetMethod("StartMigration", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MigrationDataSet.MigrationSequenceRow), typeof(MigrationDataSet.MigrationTaskRow) }, null);
				run.Invoke(form, new object[] { null, task });
				Pump(1500);
				Assert.True(form.Visible);

				task.MigrationSequenceRow.OptionCloseAfterMigration = true;
				run.Invoke(form, new object[] { null, task });
				Pump(1500);
				Assert.False(form.Visible);
			}

			// The fourth argument makes the window close after a run; with CloseDelay 2 it must
			// still be visible after 1 s and closed after 3 s.
			app = new T2exApplication(StartModeEnum.ShowApplication, "", false, true, true) { CloseDelay = 2 };
			using (DialogCloser closer = new DialogCloser())
			using (Form_Main form = new Form_Main(app))
			{
				form.Show();
				typeof(Form_Main).GetMethod("StartMigration", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MigrationDataSet.MigrationTaskRow) }, null).Invoke(form, new object[] { app.MigrationDatabase.MigrationDataSet.MigrationTask.Single() });
				Pump(1000);
				Assert.True(form.Visible);
				Pump(2000);
				Assert.False(form.Visible);
			}
		}

		static void Pump(int milliseconds)
		{
			// milliseconds / 50 rounds, so 1500 gives 30; a remainder below 50 ms is dropped.
			for (int i = 0; i < milliseconds / 50; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
		}

		static int RunMain(string[] args, out string shown)
		{
			using (DialogCloser closer = new DialogCloser())
			{
				// The exit code is Main's int result; every dialog Main showed is joined into
				// shown, one per line.
				int code = (int)typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
				shown = string.Join("\n", closer.Seen);
				return code;
			}
		}
	}
}
