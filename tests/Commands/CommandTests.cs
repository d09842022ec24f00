/*
 * Drives the main-window commands end to end for a fresh user. Each test opens the main window
 * with Ui.OpenMain and lets an Answerer close or fill the modal dialogs that appear. It then
 * checks the recorded dialog texts, the saved settings, the written files or what a LoopbackServer
 * received. Private handlers and controls are reached by name through Ui.Call and Ui.Field, so
 * renaming them breaks these tests only at run time. The Answerer is created before the window so
 * its timer already runs when startup dialogs open. The nested using blocks dispose the window
 * before the Answerer stops its timer.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Pelranix.Applications.Tobit2Exchange;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.Forms;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Diagnostics;
using T2EX.Tests.App;
using Xunit;
using Settings = Pelranix.Applications.Tobit2Exchange.Properties.Settings;

namespace T2EX.Tests.Commands
{
	public class CommandTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test starts as a new user with the
		/// update check and the first-start guide off. Tests that need either one switch its
		/// setting back on before opening the window.
		/// </summary>
		public CommandTests()
		{
			Ui.NewUserWithoutStartDialogs();
		}

		/// <summary>
		/// Builds a licence for the given server, taking its version string and site ID from the
		/// server row. It is valid from now until DateTime.MaxValue and has the given type and end
		/// user, with new empty GroupwareUserAccount objects in all four account slots.
		/// </summary>
		static License Licence(MigrationDataSet.TobitServerRow server, LicensingTypeEnum type, EndUser user)
		{
			return new License(null, new Version(3, 0), type, LicensingPropertiesEnum.TobitSiteId, DateTime.Now, DateTime.Now, DateTime.MaxValue,
				server.VersionString, server.SiteID, "", false, new GroupwareUserAccount(), new GroupwareUserAccount(), new GroupwareUserAccount(), new GroupwareUserAccount(), user, "", "");
		}

		[Fact]
		public void LicenceFileThatCannotBeReadIsRefusedOneWithAWrongKeyIsKeptAndTheTrialLimitsHold()
		{
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			{
				MigrationDataSet.TobitServerRow server = app.MigrationDatabase.CurrentTobitServer;
				string broken = Ui.Temp("broken.t2ex.lic");
				File.WriteAllText(broken, "no licence");
				// The Answerer hands FileName to one file dialog only and then clears it, so it is
				// set again before each command.
				answerer.FileName = broken;
				Ui.Call(main, "ShowInstallLicense");
				Assert.Contains(answerer.Seen, s => s.Contains("Die Lizenzdatei kann nicht geladen werden."));
				Assert.Null(server.GetLicense());
				License licence = Licence(server, LicensingTypeEnum.SingleServer, new EndUser(true));
				// The key is valid base64, so serialization works, but it is not a key that
				// belongs to the licence.
				licence.SetLicensingKey(Convert.ToBase64String(new byte[] { 1, 2, 3 }));
				string file = Ui.Temp("wrong.t2ex.lic");
				licence.Serialize(file);
				answerer.FileName = file;
				Ui.Call(main, "ShowInstallLicense");
				Assert.Contains(answerer.Seen, s => s.Contains("Die Lizenz ist beschädigt."));
				// The damaged licence is still attached to the server, while the licensing checks
				// on both the server and the single migration task fail.
				Assert.NotNull(server.GetLicense());
				Assert.False(server.GetIsCorrectLicensed(null));
				Assert.False(app.MigrationDatabase.MigrationDataSet.MigrationTask.Single().GetIsCorrectLicensed("ARCHIV\\BENUTZER"));
				main.Close();
			}
		}

		[Fact]
		public void StatusWithoutALicenceSaysItIsNotValid()
		{
			// No licence is installed for the new user, so the status dialog must show the message
			// that the licence is not valid.
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			{
				Ui.Call(main, "ShowLicenseStateDialog");
				Assert.Contains(answerer.Seen, s => s.Contains("Die Lizenz ist nicht gültig."));
				main.Close();
			}
		}

		[Fact]
		public void LicenceRequestKeepsTheEndUserAndIsSavedForTheChosenUser()
		{
			// The discarded EndUser(true) exists only for its side effect of storing these values.
			// The assert that follows shows that EndUser(false) loads them back.
			new EndUser(true) { EnduserFirstName = "Max", EnduserLastName = "Mustermann", EnduserCompany = "Muster GmbH" };
			EndUser stored = new EndUser(false);
			Assert.Equal("Muster GmbH", stored.EnduserCompany);
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			using (Form_RequestLicense request = new Form_RequestLicense(Licence(app.MigrationDatabase.CurrentTobitServer, LicensingTypeEnum.Unset, stored), app.MigrationDatabase))
			{
				// Keep stops the Answerer from closing the request form itself, while the save
				// file dialog opened from it is still answered.
				answerer.Keep.Add(request);
				request.Show();
				// Gives the form time to fill its user combo box, which the next assert requires
				// to be non-empty.
				Ui.Pump(2000);
				var users = Ui.Field<DevComponents.DotNetBar.Controls.ComboBoxEx>(request, "m_ComboFirstTobitUser");
				Assert.NotEmpty(users.Items);
				Ui.Field<DevComponents.DotNetBar.Controls.CheckBoxX>(request, "m_Radio_SingleUser").Checked = true;
				users.SelectedIndex = 0;
				string file = Ui.Temp("anfrage.t2ex.req");
				answerer.FileName = file;
				// Calls the save handler directly; the Answerer types the path into its file
				// dialog.
				Ui.Call(request, "m_Btn_Save_Request_Click", null, EventArgs.Empty);
				// The saved request must keep the chosen single-user type, the folder path of the
				// first listed user and the end user's company. Read as a licence, the same file
				// must not be valid.
				LicenseRequest saved = LicenseRequest.Deserialize(file);
				Assert.Equal(LicensingTypeEnum.SingleUser, saved.LicensingType);
				Assert.Equal(((GroupwareUserAccount)users.Items[0]).GroupwareFolderPath, saved.TobitArchiveId1.GroupwareFolderPath);
				Assert.Equal("Muster GmbH", saved.EndUser.EnduserCompany);
				Assert.False(License.Deserialize(file).IsValidLicense());
				main.Close();
			}
		}

		[Fact]
		public void ReportMailCarriesThePasswordEncryptedByTheOptions()
		{
			using (LoopbackServer smtp = LoopbackServer.Smtp())
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			using (FormGeneralOptions options = new FormGeneralOptions(app.MigrationDatabase))
			{
				// The password is stored exactly as the options form's own EncryptString produces
				// it.
				Settings.Default.ReportEmailPassword = (string)Ui.Call(options, "EncryptString", "geheim");
				Settings.Default.ReportEmailIfFailed = Settings.Default.ReportEmailAuthenticationRequired = true;
				Settings.Default.ReportEmailSender = "t2ex@test.example";
				Settings.Default.ReportEmailReceiver = "admin@test.example";
				Settings.Default.ReportEmailSmtpServer = "127.0.0.1";
				Settings.Default.ReportEmailSmtpPort = smtp.Port;
				Settings.Default.ReportEmailUsername = "mailuser";
				// Copies the settings into main.EMailReportSettings and decrypts the password, so
				// it must run after all settings are assigned.
				main.LoadEMailSettingsToEMailSettingsInstance();
				Assert.Equal("geheim", main.EMailReportSettings.Password);
				EMailReport.SendReport("T2EX: Test", "Body", main.EMailReportSettings, true);
				Assert.Contains(answerer.Seen, s => s.Contains("erfolgreich versendet"));
				Assert.True(smtp.Has("geheim") && smtp.Has("mailuser") && smtp.Has("Subject: T2EX: Test"));
				main.Close();
			}
		}

		[Fact]
		public void CancelledAndFailedRunsAreReportedAndNotAsSuccessful()
		{
			using (LoopbackServer smtp = LoopbackServer.Smtp())
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			{
				// The mail options are set through the form's controls and its SaveSettings, as a
				// user would do. Disposing the form afterwards leaves only the saved settings
				// behind.
				using (FormGeneralOptions options = new FormGeneralOptions(app.MigrationDatabase))
				{
					foreach (string box in new[] { "m_CbMigrationCancel", "m_CbMigrationFailure", "m_CbMigrationFinish" })
						Ui.Field<DevComponents.DotNetBar.CheckBoxItem>(options, box).Checked = true;
					Ui.Field<DevComponents.DotNetBar.TextBoxItem>(options, "m_TbSender").Text = "t2ex@test.example";
					Ui.Field<DevComponents.DotNetBar.TextBoxItem>(options, "m_TbReceiver").Text = "admin@test.example";
					Ui.Field<DevComponents.DotNetBar.TextBoxItem>(options, "m_TbSmtpServer").Text = "127.0.0.1";
					Ui.Field<DevComponents.DotNetBar.TextBoxItem>(options, "m_TbPort").Text = smtp.Port.ToString();
					Ui.Call(options, "SaveSettings");
				}
				MigrationDataSet.TobitServerRow server = app.MigrationDatabase.CurrentTobitServer;
				MigrationDataSet.MigrationTaskRow task = app.MigrationDatabase.MigrationDataSet.MigrationTask.Single();
				// Fills the folder rows so that the user root folder has a first child to use as
				// the task's source.
				server.RootFolderRow.InventorySubFolders(2, main);
				task.TobitFolderRow = server.UserRootFolderRow.GetTobitFolderRows()[0];
				task.ExchangeFolderRow = app.MigrationDatabase.MigrationDataSet.ExchangeStore.CurrentStore.RootFolderRow;
				// StartMigration is overloaded, so the two-parameter form is picked by its
				// parameter count; Ui.Call would fail on the ambiguous name. Its arguments are a
				// sequence row and a task row, and one of them is null in every call.
				System.Reflection.MethodInfo start = typeof(Form_Main).GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Single(m => m.Name == "StartMigration" && m.GetParameters().Length == 2);
				// No licence is installed, so the run shows a missing-licence notice. Reacting to
				// that notice requests a cancel through the main form's UserBreak, so the run ends
				// as cancelled and the cancel report is mailed.
				answerer.OnSeen = s => { if (s.Contains("Lizenz nicht vorhanden")) Ui.Field<Pelranix.Components.Tools.UserBreak>(main, "m_UserbreakMigration").SetCancelRequest(); };
				start.Invoke(main, new object[] { null, task });
				// Waits up to five seconds, stopping as soon as the report arrives.
				Ui.Pump(5000, () => smtp.Has("Subject: T2EX: Migration canceled"));
				Assert.True(smtp.Has("Subject: T2EX: Migration canceled"));

				string temp = Directories.UserAppTemp.FullName;	// a file in its place makes the converter fail
				// The temp directory is swapped for an empty file at the same moment in the second
				// run, so this run ends with the error report and no success report.
				answerer.OnSeen = s => { if (s.Contains("Lizenz nicht vorhanden")) { Directory.Delete(temp, true); File.WriteAllText(temp, ""); } };
				start.Invoke(main, new object[] { null, task });
				Ui.Pump(5000, () => smtp.Has("Subject: T2EX:Migration error."));
				Assert.True(smtp.Has("Subject: T2EX:Migration error."));
				Assert.False(smtp.Has("Subject: T2EX: Migration successful"));
				File.Delete(temp);

				task.ExchangeFolderRow = null;	// a task without its target folder does not run
				start.Invoke(main, new object[] { null, task });
				// Waits a full second for a success report that must never arrive.
				Ui.Pump(1000, () => smtp.Has("Subject: T2EX: Migration successful"));
				Assert.False(smtp.Has("Subject: T2EX: Migration successful"));

				answerer.OnSeen = null;	// the start summary of a sequence is declined: no run, no report, the live panel closes at once
				start.Invoke(main, new object[] { task.MigrationSequenceRow, null });
				// The details control's grandparent is the live panel, which must already be
				// collapsed when the call returns. With OnSeen cleared, the Answerer simply closes
				// the start summary, and that counts as declining it.
				Assert.False(((DevComponents.DotNetBar.ExpandablePanel)Ui.Field<System.Windows.Forms.Control>(main, "m_CurrentMigratedElementDetailsControl").Parent.Parent).Expanded);
				Ui.Pump(1000, () => smtp.Has("Subject: T2EX: Migration successful"));
				Assert.False(smtp.Has("Subject: T2EX: Migration successful"));
				main.Close();
			}
		}

		[Fact]
		public void UpdateCheckAtStartGoesThroughTheProxyAndOffersTheNewerVersion()
		{
			using (LoopbackServer http = LoopbackServer.Http("<UpdateInformation><DownloadUrl>http://127.0.0.1/setup.exe</DownloadUrl><DatabaseVersion>1</DatabaseVersion><Major>9</Major><Minor>1</Minor><Build>0</Build><Revision>0</Revision></UpdateInformation>"))
			using (Answerer answerer = new Answerer())
			{
				Settings.Default.UpdateStartUpSettings = UpdateStartUpSettingsEnum.Online;
				// The check runs while the program starts, so the setting and the proxy must be in
				// place before the window opens.
				Settings.Default.UpdateSearchProxyServerUri = new Uri("http://127.0.0.1:" + http.Port);
				using (Form_Main main = Ui.OpenMain(out T2exApplication app))
				{
					Ui.Pump(10000, () => answerer.Seen.Any(s => s.Contains("neuere Version")));
					// A request sent through a proxy carries the full URL in its request line, so
					// this proves the proxy was used.
					Assert.True(http.Has("GET http://update.t2ex.example/T2EXVersion.xml"));
					Assert.Contains(answerer.Seen, s => s.Contains("Eine neuere Version von T2EX ist verfügbar.") && s.Contains("http://127.0.0.1/setup.exe"));
					Assert.Contains("T2EX is NOT up-to-date", Ui.Field<DevComponents.DotNetBar.LabelItem>(main, "m_LblUpdateState").Text);
					main.Close();
				}
			}
		}

		[Fact]
		public void OptionsApplyTraceSettingsOnlyWhenTheirInputsAreValid()
		{
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			{
				Settings.Default.ReportEmailSender = "old@test.example";
				// Not in a using block: Keep holds the shown form open across both OK clicks.
				FormGeneralOptions options = new FormGeneralOptions(app.MigrationDatabase);
				answerer.Keep.Add(options);
				options.Show();
				Ui.Field<DevComponents.DotNetBar.TextBoxItem>(options, "m_TbSender").Text = "new@test.example";
				Ui.Field<DevComponents.DotNetBar.TextBoxItem>(options, "m_TbUpdateProxyServerPort").Text = "no port";
				// DialogResult is set as the OK button would set it. The form still being visible
				// afterwards shows that the invalid port kept it open, and the unchanged sender
				// shows that no setting was saved, not even the valid one.
				options.DialogResult = System.Windows.Forms.DialogResult.OK;
				Ui.Call(options, "m_BtnOk_Click", null, EventArgs.Empty);
				Assert.True(options.Visible);
				Assert.Equal("old@test.example", Settings.Default.ReportEmailSender);

				// The URL and the port are combined into one proxy URI, with the port placed after
				// the host.
				Ui.Field<DevComponents.DotNetBar.TextBoxItem>(options, "m_TbUpdateProxyserverUrl").Text = "http://127.0.0.1/";
				Ui.Field<DevComponents.DotNetBar.TextBoxItem>(options, "m_TbUpdateProxyServerPort").Text = "3128";
				Ui.Field<DevComponents.DotNetBar.ComboBoxItem>(options, "m_ComboDebuggingLevel").SelectedItem = Level.Debug;
				Ui.Field<DevComponents.DotNetBar.CheckBoxItem>(options, "m_CbDebuggingOutputStacktrace").Checked = true;
				options.DialogResult = System.Windows.Forms.DialogResult.OK;
				Ui.Call(options, "m_BtnOk_Click", null, EventArgs.Empty);
				Assert.Equal(Level.Debug, TraceX.TraceOutputLevel);
				Assert.True(TraceX.OutputStackTrace);
				Assert.Equal("new@test.example", Settings.Default.ReportEmailSender);
				Assert.Equal("http://127.0.0.1:3128/", Settings.Default.UpdateSearchProxyServerUri.ToString());
				// Settings are shared by all tests, so the proxy is removed again.
				Settings.Default.UpdateSearchProxyServerUri = null;
				main.Close();
			}
		}

		[Fact]
		public void DebugArchiveHoldsTheLogsAndTheDatabase()
		{
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			using (FormGeneralOptions options = new FormGeneralOptions(app.MigrationDatabase))
			{
				answerer.Keep.Add(options);
				options.Show();
				// A log file is placed in the user's log folder so that the archive has a known
				// entry to look for.
				File.WriteAllText(Path.Combine(Directories.UserAppLogs.FullName, "Trace test.log.csv"), "trace");
				string zip = Ui.Temp("debug.zip");
				answerer.FileName = zip;
				// The handler writes the zip file to the path that the Answerer types into its
				// save dialog.
				Ui.Call(options, "m_BtnDebuggingSaveLogs_Click", null, EventArgs.Empty);
				using (Ionic.Zip.ZipFile archive = Ionic.Zip.ZipFile.Read(zip))
				{
					Assert.Contains(archive.EntryFileNames, n => n.EndsWith("MigrationDatabase.mdb"));
					Assert.Contains(archive.EntryFileNames, n => n.EndsWith("Trace test.log.csv"));
				}
				main.Close();
			}
		}

		[Fact]
		public void ChosenLanguageIsAppliedAtTheNextStart()
		{
			CultureInfo before = System.Threading.Thread.CurrentThread.CurrentUICulture;
			// Accept makes the Answerer press the dialog's accept button, which confirms the
			// language.
			using (Answerer answerer = new Answerer { Accept = true })
				FormConfirmLanguageSelection.ShowDialog(null, new CultureInfo("en"));
			// Reload rereads the stored settings, so the assert shows that the choice was saved
			// and not just held in memory.
			Settings.Default.Reload();
			Assert.Equal("en", Settings.Default.UserCultureInfo.Name);
			try
			{
				using (Answerer answerer = new Answerer())
					typeof(Program).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new[] { "/?" } });
				Assert.Equal("en", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
			}
			finally { System.Threading.Thread.CurrentThread.CurrentUICulture = before; }
		}

		[Fact]
		public void FirstStartGuideOpensAtStartWhenItsSettingIsOnAndAboutShowsTheServer()
		{
			// Set after the constructor turned it off, and before the window opens, because the
			// guide is shown at startup.
			Settings.Default.FirstStartGuideWizardShowAtStart = true;
			using (Answerer answerer = new Answerer())
			using (Form_Main main = Ui.OpenMain(out T2exApplication app))
			{
				Assert.Contains(answerer.Seen, s => s.StartsWith("T2EX - Erste Schritte"));
				Ui.Call(main, "ShowInfoDialog");
				// The about dialog must describe the program and report that no licence is
				// present.
				Assert.Contains(answerer.Seen, s => s.Contains("Migration von Tobit David nach Microsoft Exchange") && s.Contains("keine Lizenz vorhanden"));
				main.Close();
			}
		}
	}
}
