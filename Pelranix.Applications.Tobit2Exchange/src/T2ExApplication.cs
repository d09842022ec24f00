/*
 * Prepares and runs the migration application. The constructor validates the bundled
 * MigrationDatabase.mdb in the program directory and puts a matching copy in the per-user database
 * directory. It then checks MDAC, opens that copy, and attaches a source-server connection and a
 * MAPI connection, using no-connection placeholders when either cannot connect. Run shows
 * Form_Main on the Windows Forms message loop. StartMigration pushes one task, or each active,
 * non-deleted task of a sequence, through a ConverterClass and forwards the converter's events to
 * the main form and to the UserBreak stored for that run. The database's MigrationStarted flag is
 * raised only after all task preconditions pass, and it is cleared in a finally block.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Applications.Tobit2Exchange.Converter;

using Pelranix.Components;
using Pelranix.Components.Tobit;
using Pelranix.Components.Tools;
using Pelranix.Components.Tools.MSOffice.Outlook11;
using Pelranix.Diagnostics;

namespace Pelranix.Applications.Tobit2Exchange
{
	public class T2exApplication : IDisposable
	{
        /// <summary>
        /// The switches are static and get their values by name from the switches section of the
        /// application configuration file. The constructor reads TestMode and
        /// Tobit66LibaryDebugOutput when it picks and sets up the source-server connection.
        /// </summary>
        private static System.Diagnostics.TraceSwitch m_GeneralTraceSwitch = new System.Diagnostics.TraceSwitch("GeneralTrace", "Entire application trace");
        private static System.Diagnostics.BooleanSwitch m_ApplicationTestModeSwitch = new System.Diagnostics.BooleanSwitch("TestMode", "Application Test Mode");
        private static System.Diagnostics.BooleanSwitch m_Tobit66LibaryDebugOutput = new System.Diagnostics.BooleanSwitch("Tobit66LibaryDebugOutput", "Debugausgabe der Tobit66 Libary ein- oder ausschalten (nur für Entwickler)");

        /// <summary>
        /// Debugausgabe in der gesamten Anwendung
        /// </summary>
        public static System.Diagnostics.TraceSwitch GeneralTraceSwitch
        {
            get { return m_GeneralTraceSwitch; }
        }
        /// <summary>
        /// Für die Entwickler
        /// </summary>
        public static System.Diagnostics.BooleanSwitch ApplicationTestModeSwitch
        {
            get { return m_ApplicationTestModeSwitch; }
        }
        /// <summary>
        /// Debugausgabe der Tobit 6.6 Libary in eine Logdatei im Log-Verzeichnis des Benutzers
        /// </summary>
        public static System.Diagnostics.BooleanSwitch Tobit66LibaryDebugOutput
        {
            get { return m_Tobit66LibaryDebugOutput; }
        }

        /// <summary>
        /// Assigned once in the constructor, after the per-user database copy is known to exist.
        /// All later members read the database, servers and task rows through it.
        /// </summary>
        MigrationDatabase m_MigrationDatabase;
        Form_Main m_MainForm;
        StartModeEnum m_StartMode;
        bool m_CloseAfterMigration;
        /// <summary>
        /// Static, so every constructed instance overwrites it. DeveloperTestMode reads it without
        /// an instance.
        /// </summary>
        static bool m_DeveloperTestMode;

        /// <summary>
        /// Taken from the caller's argument on each StartMigration(task) run that gets past the
        /// precondition checks. The converter event handlers and the finally block of that run all
        /// use it.
        /// </summary>
        UserBreak m_UserBreak;

        internal static bool DeveloperTestMode
        {
            get { return m_DeveloperTestMode; }
        }

        public StartModeEnum StartMode
        {
            get { return m_StartMode; }
        }

        /// <summary>Started with /c: the program closes after a migration run.</summary>
        internal bool CloseAfterMigration
        {
            get { return m_CloseAfterMigration; }
        }

        /// <summary>Seconds from the end of a run to the close (/d, /delay).</summary>
        internal int CloseDelay { get; set; }

        /// <summary>
        /// Delegates to the database flag, which StartMigration(task) sets true once the checks
        /// pass and resets to false in its finally block.
        /// </summary>
        internal bool MigrationStarted
        {
            get { return MigrationDatabase.MigrationStarted; }
        }

        public MigrationDatabase MigrationDatabase
        {
            get { return m_MigrationDatabase; }
        }

        public UserBreak UserBreak
        {
            get { return m_UserBreak; }
        }

        /// <summary>
        /// Opens HKLM\SOFTWARE\Microsoft\DataAccess and accepts MDAC if either the Version value or
        /// the FullInstallVer value is at least 2.8. FullInstallVer is read only when Version falls
        /// short. Example: Version "2.7" fails, and FullInstallVer "2.8.1022.0" then passes, so
        /// true is returned. errorText is only meaningful when false is returned.
        /// </summary>
        private bool CheckMdac(ref string errorText)
        {
            bool retVal = false;

            // Preset with the base message before any check, so errorText keeps this text even on
            // success. The constructor reads it only when the result is false.
            errorText = "To run T2EX, you need at least MDAC 2.8. You get a newer version at microsoft.com or ask PELRANIX SOFTWARE." + Environment.NewLine;

            try
            {
                // OpenSubKey returns null for an absent key, so an absent SOFTWARE or Microsoft
                // key makes the next OpenSubKey call throw. The catch below handles that.
                Microsoft.Win32.RegistryKey keyMdacTestPointer = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("DataAccess");
                if (keyMdacTestPointer == null)
                {
                    errorText = errorText + "MDAC Version check: MDAC-RegistryKey does not exist";
                }
                else
                {
                    // A missing value defaults to "1.0", so an absent entry counts as too old
                    // instead of throwing.
                    String versionMdac = keyMdacTestPointer.GetValue("Version", "1.0").ToString();
                    Version versionMdacVersion = new Version(versionMdac);
                    if (versionMdacVersion < new Version(2, 8))
                    {
                        errorText = errorText + "MDAC Version check (Key: LM/SOFTWARE/Microsoft/DataAccess/Version): Version smaller 2.8" + Environment.NewLine;
                    }
                    else
                    {
                        retVal = true;
                    }

                    // The second registry value is a fallback; it is consulted only when Version
                    // was missing or below 2.8.
                    if (!retVal)
                    {
                        versionMdac = keyMdacTestPointer.GetValue("FullInstallVer", "1.0").ToString();
                        versionMdacVersion = new Version(versionMdac);
                        if (versionMdacVersion < new Version(2, 8))
                        {
                            errorText = errorText + "MDAC Version check (Key: LM/SOFTWARE/Microsoft/DataAccess/FullInstallVer): Version smaller 2.8" + Environment.NewLine;
                        }
                        else
                        {
                            retVal = true;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Every throwing point comes before retVal is set to true, so any exception (an
                // unparsable version string or a null key) gives false with the exception text
                // appended.
                errorText = errorText + ". Exception: "+ ex.ToString();
            }

            return retVal;
		}

		/// <summary>
		/// The steps run in a fixed order: template checks, per-user copy, MDAC, database open,
		/// server connections, mode flags, startup trace. Most failures write a trace line and show
		/// a TaskBox before throwing a plain Exception. That exception ends construction, so no
		/// partially initialised instance is returned.
		/// </summary>
		public T2exApplication(StartModeEnum startMode, string settingsFileName, bool silentMode, bool closeMode, bool developerTestMode)
		{
            string errorString = string.Empty;
            bool bStartapplicationOK = false;
            // The program directory comes from this assembly's file location, not from the current
            // directory, so the template database is found next to the executable however the
            // program was started.
            string nonLinqFileName = Assembly.GetAssembly(GetType()).Location;
            string nonLinqPath = Path.GetDirectoryName(nonLinqFileName);
            string originalSourceDataBaseFileName = nonLinqPath + @"\MigrationDatabase.mdb";
            // The per-user copy is the database that is opened and written. The program-directory
            // file serves only as the template it is copied from.
            string originalTargetDataBaseFileName = Directories.UserAppDB.FullName + @"\MigrationDatabase.mdb";


            if (!File.Exists(originalSourceDataBaseFileName))
            {
                errorString = "Die für T2EX nötige Datenbank im Programmverzeichnis existiert nicht. Bitte installieren Sie T2EX erneut oder nehmen Sie Kontakt mit dem Hersteller auf.\n" + originalSourceDataBaseFileName;
                System.Diagnostics.Trace.WriteLine("T2exApplication;constructor;" + errorString);
                TaskBox.Show("Datenbankfehler", "Datenbank nicht vorhanden", errorString);
                throw new Exception(errorString);
            }

            // A null version means the template could not be read as a migration database, and
            // that is reported as a corrupt installation.
            IDatabaseVersion sourceDatabaseVersion = MigrationDatabase.GetDatabaseVersion(originalSourceDataBaseFileName);
            if (sourceDatabaseVersion == null)
            {
                errorString = "Die für T2EX nötige Datenbank im Programmverzeichnis ist fehlerhaft. Bitte installieren Sie T2EX erneut oder nehmen Sie Kontakt mit dem Hersteller auf.\nDatenbankdateiname: " + originalSourceDataBaseFileName;
                System.Diagnostics.Trace.WriteLine("T2exApplication;constructor;" + errorString);
                TaskBox.Show("Datenbankfehler", "Datenbank ist fehlerhaft", errorString);
                throw new Exception(errorString);
            }

            if (sourceDatabaseVersion.Version < MigrationDatabase.DatabaseVersionMinimum)
            {
                errorString = "Die für T2EX nötige Datenbank im Programmverzeichnis ist zu alt. Bitte installieren Sie T2EX erneut oder nehmen Sie Kontakt mit dem Hersteller auf.\nDatenbankdateiname: " + originalSourceDataBaseFileName + "\nVersion: " + sourceDatabaseVersion.Version.ToString() + "\nErstellungsdatum: " + sourceDatabaseVersion.CreateDate.ToString() + "\n";
                System.Diagnostics.Trace.WriteLine("T2exApplication;constructor;" + errorString);
                TaskBox.Show("Datenbankfehler", "Datenbank ist zu alt.", errorString);
                throw new Exception(errorString);
            }

            // On first run the template is copied without asking. Overwrite is still requested in
            // case the file appears between the check and the copy.
            if (!File.Exists(originalTargetDataBaseFileName))
            {
                // Copy file, because not available
                try
                {
                    File.Copy(originalSourceDataBaseFileName, originalTargetDataBaseFileName, true);
                }
                catch (UserBreak.UserBreakException ex) { throw ex; }
                catch (Exception ex)
                {
                    errorString = "Fehler beim Kopieren des Datenbank Originals vom Programm Verzeichnis in das Userverzeichnis." +
                        "Stellen Sie sicher, dass Sie im Pfad " + Directories.UserAppDB.FullName + " volle Schreibrechte haben und die Orignal Datenbank Datei existiert und zugreifbar ist." + Environment.NewLine +
                        "Datenbankdateiname: " + originalSourceDataBaseFileName + Environment.NewLine +
                        "Version: " + sourceDatabaseVersion.Version.ToString() + Environment.NewLine +
                        "Erstellungsdatum: " + sourceDatabaseVersion.CreateDate.ToString() + Environment.NewLine +
                        ex.ToString();
                    System.Diagnostics.Trace.WriteLine("T2exApplication;constructor;" + errorString);
                    TaskBox.Show("Datenbankfehler", "Fehler beim Kopieren der Datenbank.", errorString);
                    throw new Exception(errorString);
                }
            }
            else
            {
                // An unreadable copy, or any version difference in either direction, leads to the
                // overwrite prompt. The versions must match exactly, not just meet a minimum.
                IDatabaseVersion targetDatabaseVersion = MigrationDatabase.GetDatabaseVersion(originalTargetDataBaseFileName);

                if (targetDatabaseVersion == null || sourceDatabaseVersion.Version != targetDatabaseVersion.Version)
                {
                    String strtargetDatabaseVersion = string.Empty;
                    if (targetDatabaseVersion == null)
                    {
                        strtargetDatabaseVersion = "Version: unbekannt" + "\nErstellungsdatum: unbekannt";
                    }
                    else
                    {
                        strtargetDatabaseVersion = "Version: " + targetDatabaseVersion.Version.ToString() + "\nErstellungsdatum: " + targetDatabaseVersion.CreateDate.ToString();
                    }
                
                    // CommandButton 0 is the first entry of the pipe-separated command list, the
                    // overwrite choice. Overwriting replaces the whole per-user file, including
                    // the settings and licences stored in it. Any other choice throws below.
                    if (TaskBox.ShowCommand("Vorhandene Datenbank überschreiben?", "Eine neuere Datenbankversion wird benötigt.", "Für diese Programmversion wird eine andere Datenbankversion benötigt als die auf Ihrem System momentan eingesetzte.\n\nQuelle:\nDatenbankdateiname: " + originalSourceDataBaseFileName + "\nVersion: " + sourceDatabaseVersion.Version.ToString() + "\nErstellungsdatum: " + sourceDatabaseVersion.CreateDate.ToString() + "\n\nZiel:\nDatenbankdateiname: " + originalTargetDataBaseFileName + "\n" + strtargetDatabaseVersion + ".", "Vorhandene Datenbank überschreiben\nAlle alten Einstellungen und Lizenzen würden damit überschrieben|Abbruch\nDie Datenbank wird nicht erneuert (NICHT empfohlen). T2EX beendet sich mit einer Ausnahme.", TaskBoxIcons.Warning).CommandButton == 0)
                    {
                        try
                        {
                            File.Copy(originalSourceDataBaseFileName, originalTargetDataBaseFileName, true);
                        }
                        catch (UserBreak.UserBreakException ex) { throw ex; }
                        catch (Exception ex)
                        {
                            errorString = "Fehler beim Kopieren des Datenbank Originals vom Programm Verzeichnis in das Userverzeichnis." +
                                "Stellen Sie sicher, dass Sie im Pfad " + Directories.UserAppDB.FullName + " volle Schreibrechte haben und die Orignal Datenbank Datei existiert und zugreifbar ist." + Environment.NewLine +
                                "Datenbankdateiname: " + originalSourceDataBaseFileName + Environment.NewLine +
                                "Version: " + sourceDatabaseVersion.Version.ToString() + Environment.NewLine +
                                "Erstellungsdatum: " + sourceDatabaseVersion.CreateDate.ToString() + Environment.NewLine +
                                ex.ToString();
                            System.Diagnostics.Trace.WriteLine("T2exApplication;constructor;" + errorString);
                            TaskBox.Show("Datenbankfehler", "Fehler beim Kopieren der Datenbank.", errorString);
                            throw new Exception(errorString);
                        }
                    }
                    else
                    {
                        errorString = "Benutzerabbruch beim Start der Anwendung. Datenbank soll nicht überschrieben werden.";
                        // Unlike the other failures, this one is thrown without a trace line or
                        // TaskBox, because the user has just made the choice.
                        throw new Exception(errorString);
                    }
                }
            }

            // Final guard: every earlier path either copied the file or found it present, so
            // reaching this throw means the file vanished or the copy silently failed.
            if (!File.Exists(originalTargetDataBaseFileName))
            {
                errorString = "Fehler beim Anlegen der Datenbankkopie, obwohl bislang kein Fehler auftrat";
                System.Diagnostics.Trace.WriteLine("T2exApplication;constructor;" + errorString);
                throw new Exception(errorString);
            }

            bStartapplicationOK = true;
            if (bStartapplicationOK)
            {
                // MDAC is checked only once the database file is in place and before it is opened,
                // so a failed check leaves the per-user copy intact.
                bool bMdacOkay = CheckMdac(ref errorString);

                if (bMdacOkay == false)
                {
                    TraceX.WriteLine(Level.Critical, "Programstart", "MDAC check failed", errorString);
                    throw new Exception(errorString);
                }

                // Each IncreaseProgress call moves the splash form on one step and labels it, so
                // the labels show how far startup got if a later step throws.
                Form_Welcome.IncreaseProgress("initialise database");
                m_MigrationDatabase = new MigrationDatabase(originalTargetDataBaseFileName);
                // Lets the splash screen show parameter reading while the database loads. Both
                // handlers detach themselves on the first ProgressFinished.
                m_MigrationDatabase.MigrationDataSet.ExchangeStore.ProgressOccured += FormWelcomeExchangeStore_ProgressOccured;
                m_MigrationDatabase.MigrationDataSet.ExchangeStore.ProgressFinished += FormWelcomeExchangeStore_ProgressFinished;

                Form_Welcome.IncreaseProgress("tobit login");
                IApplicationClass tobitServer = null;
                // Created empty and handed to ConnectTobit, which appends the failure details to
                // it. It then becomes the cause held by the no-connection placeholder.
                Pelranix.Components.MapiInterface.MapiNoConnectionException tobitException = new Pelranix.Components.MapiInterface.MapiNoConnectionException("");

                // Test mode is on when either the constructor argument or the TestMode switch is
                // set, the same condition used for m_DeveloperTestMode below. The log name appends
                // a stamp of the form yyyyMMdd.HHmmss from DateTime.Now, with hours running 00–23.
                tobitServer = ConnectTobit(developerTestMode || ApplicationTestModeSwitch.Enabled, tobitException, Tobit66LibaryDebugOutput.Enabled, Directories.UserAppLogs.FullName + "\\T2EX 6.6 Log - " + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + "." + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00") + ".log");

                Form_Welcome.IncreaseProgress("set tobitserver");
                m_MigrationDatabase.SetTobitServer(tobitServer);

                Form_Welcome.IncreaseProgress("mapi login");
                Pelranix.Components.MapiInterface.IApplication mapiServer = null;
                Pelranix.Components.MapiInterface.MapiNoConnectionException mapiException = null;

                // Only MapiNoConnectionException is absorbed here. Any other exception from the
                // Outlook11 ApplicationClass propagates out of the constructor.
                try
                {
                    mapiServer = new Pelranix.Components.Tools.MSOffice.Outlook11.ApplicationClass(true);
                }
                catch (UserBreak.UserBreakException ex) { throw ex; }
                catch (Pelranix.Components.MapiInterface.MapiNoConnectionException ex)
                {
                    mapiException = ex;
                }
                // mapiServer is still null only when the catch above ran, so the placeholder
                // always receives the caught exception as its cause.
                if (mapiServer == null) { mapiServer = new Pelranix.Components.MapiInterface.NoConnectionApplication(mapiException); }

                Form_Welcome.IncreaseProgress("set mapi server");
                m_MigrationDatabase.SetMapiServer(mapiServer);

                Form_Welcome.IncreaseProgress("create standard task and task collection");
                // Runs after both servers are set, so a default sequence and task exist before the
                // main form is built on top of them.
                m_MigrationDatabase.CreateInitialSequenceAndTaskIfEmpty();

                // The mode fields are assigned only after the connections succeed. If a preceding
                // step throws, these values are never stored.
                m_StartMode = startMode;
                m_CloseAfterMigration = closeMode;
                
                
                m_DeveloperTestMode = false;


                if (developerTestMode)
                { m_DeveloperTestMode = true; }

                if (ApplicationTestModeSwitch.Enabled)
                { m_DeveloperTestMode = true; }

                Form_Welcome.IncreaseProgress("intialize registry informations");

                string licenseStr = string.Empty;
                // GetLicense may return null; the licence line in the startup trace is then empty.
                License licenseInfo = m_MigrationDatabase.CurrentTobitServer.GetLicense();
                if (licenseInfo != null)
                {
                    licenseStr = licenseInfo.ToString();
                }

                // The startup trace reads its values through the database's current server and
                // MAPI objects. Those may be the no-connection placeholders created above, so what
                // they report comes from those placeholder classes.
                TraceX.WriteSeperator(Level.Info);
                TraceX.WriteLine(Level.Info, "Start", "T2EX Version", Program.ApplicationVersionString);
                TraceX.WriteLine(Level.Info, "Start", "Tobit SiteID", m_MigrationDatabase.CurrentTobitServer.SiteID);
                TraceX.WriteLine(Level.Info, "Start", "Tobit Version", m_MigrationDatabase.CurrentTobitServer.VersionString);
                TraceX.WriteLine(Level.Info, "Start", "Tobit Company", m_MigrationDatabase.CurrentTobitServer.Company);
                TraceX.WriteLine(Level.Info, "Start", "ClientMachine", m_MigrationDatabase.CurrentClientMachine.ToString());
                TraceX.WriteLine(Level.Info, "Start", "MAPI ProfileName", m_MigrationDatabase.CurrentMapiApplication.CurrentProfileName);
                TraceX.WriteLine(Level.Info, "Start", "MAPI Exchange DN", m_MigrationDatabase.CurrentMapiApplication.ExchangeServerDN);
                TraceX.WriteLine(Level.Info, "Start", "MAPI ExchangeMailboxServerName", m_MigrationDatabase.CurrentMapiApplication.ExchangeMailboxServerName);
                TraceX.WriteLine(Level.Info, "Start", "Lizenz", licenseStr);
                TraceX.WriteSeperator(Level.Info);
            }
		}

		/// <summary>
		/// In test mode the Test implementation is used. Otherwise Tobit8 is tried first, and a
		/// WrongVersionException falls back to Tobit66 with the debug flag and log path. A
		/// MapiNoConnectionException from any attempt adds its details to tobitException and leads
		/// to a NoConnectionApplication. Other exceptions propagate, and the method never returns
		/// null.
		/// </summary>
		private static IApplicationClass ConnectTobit(bool developerTestMode,
            Pelranix.Components.MapiInterface.MapiNoConnectionException tobitException,
            bool Tobit66LibaryDebugOutputEnabled, string t2ex66LogFileName = "")
		{
            IApplicationClass tobitServer = null;
            
            try {
            
                if (developerTestMode) {
                    tobitServer = new Pelranix.Components.Tobit.Test.ApplicationClass();
                }
                else {
                    try {
                        tobitServer = new Pelranix.Components.Tobit.Tobit8.ApplicationClass();
                    }
                    catch (UserBreak.UserBreakException ex) { throw ex; }
                    catch (Pelranix.Components.MapiInterface.WrongVersionException)
                    {
                        tobitServer = new Pelranix.Components.Tobit.Tobit66.ApplicationClass(Tobit66LibaryDebugOutputEnabled, t2ex66LogFileName);
                    }
                }
            }
            catch (UserBreak.UserBreakException ex) { throw ex; }
            catch (Pelranix.Components.MapiInterface.MapiNoConnectionException ex)
            {
                // The caller's exception object is filled in place rather than replaced, so the
                // constructor's tobitException instance carries the details.
                tobitException.DetailList.AddRange(ex.DetailList);
            }

            if (tobitServer == null) { tobitServer = new Pelranix.Components.Tobit.NoConnectionApplication(tobitException); }
            return tobitServer;
        }

        /// <summary>
        /// Detaching on the first finish means ExchangeStore progress raised later, during
        /// migrations, no longer reaches the splash screen.
        /// </summary>
        void FormWelcomeExchangeStore_ProgressFinished(object sender, Pelranix.GlobalInterfaces.ProgressFinishedEventArgs e)
        {
            m_MigrationDatabase.MigrationDataSet.ExchangeStore.ProgressOccured -= FormWelcomeExchangeStore_ProgressOccured;
            m_MigrationDatabase.MigrationDataSet.ExchangeStore.ProgressFinished -= FormWelcomeExchangeStore_ProgressFinished;
        }

        void FormWelcomeExchangeStore_ProgressOccured(object sender, Pelranix.GlobalInterfaces.ProgressOccuredEventArgs e)
        {
            // Progress raised while the splash form is hidden is dropped rather than updating a
            // closed form.
            if (Form_Welcome.FormWelcomeIsVisible)
            {
                Form_Welcome.UpdateMessageText("read param: " + e.Message);
            }
        }

		/// <summary>
		/// Blocks until the main form closes. The form is built before the last splash step because
		/// Form_Main receives this instance and is also the owner passed to folder inventory and
		/// error messages later.
		/// </summary>
		public void Run()
		{
            m_MainForm = new Form_Main(this);
            Form_Welcome.IncreaseProgress("execute application.run");
            System.Windows.Forms.Application.Run(m_MainForm);
		}

        /// <summary>
        /// Tasks run one after another in the order GetMigrationTaskRows returns, all sharing the
        /// same userBreak. A task that fails its checks or conversion sets MigrationFailed and the
        /// loop goes on; only a UserBreakException ends it early.
        /// </summary>
        public void StartMigration(MigrationDataSet.MigrationSequenceRow migrationSequence, UserBreak userBreak)
        {
            foreach (MigrationDataSet.MigrationTaskRow migrationTask in migrationSequence.GetMigrationTaskRows())
            {
                if (!migrationTask.Deleted && migrationTask.Active)
                {
                    StartMigration(migrationTask, userBreak);
                }
            }
        }

		/// <summary>
		/// Every precondition failure shows a message and returns before MigrationStarted is set,
		/// so the UI state stays unchanged.
		/// </summary>
		/// <summary>Set when a run ended with an error, so that no "successful" report follows.</summary>
		public bool MigrationFailed { get; set; }

		/// <summary>
		/// Checks run in order: task, target folder present, target online, source folder present,
		/// source online. Each failure shows a message, sets MigrationFailed and returns before
		/// anything else is touched. This method only ever sets MigrationFailed to true.
		/// </summary>
		public void StartMigration(MigrationDataSet.MigrationTaskRow migrationTask, UserBreak userBreak)
		{
			if (migrationTask == null)
			{
				ErrorMessageBox.Show("T2EX-Settings nicht vorhanden", "Die T2E-Settings sind null.");
				MigrationFailed = true;
				return;
			}

			if (migrationTask.ExchangeFolder == null)
			{
				ErrorMessageBox.Show("Zielordner fehlt.", "Der Zielordner ist nicht angegeben oder vorhanden.");
				MigrationFailed = true;
				return;
			}

			if (!migrationTask.ExchangeFolder.FolderIsOnline)
			{
				ErrorMessageBox.Show("Zielordner ist nicht online.", "Auf den Zielordner kann nicht zugegriffen werden.");
				MigrationFailed = true;
				return;
			}

			if (migrationTask.TobitFolder == null)
			{
				ErrorMessageBox.Show("Quellordner fehlt.", "Der Quellordner ist nicht angegeben oder vorhanden.");
				MigrationFailed = true;
				return;
			}

			if (!migrationTask.TobitFolder.FolderIsOnline)
			{
				ErrorMessageBox.Show("Quellordner ist nicht online.", "Auf den Quellordner kann nicht zugegriffen werden.");
				MigrationFailed = true;
				return;
			}

			// Runs before MigrationStarted is raised and outside the try, so an exception from the
			// inventory leaves the flag unset and propagates to the caller unhandled here.
			migrationTask.TobitFolder.InventorySubFolders(-1, m_MainForm);

            // The flag is raised before SetButtonState so the form reads the running state when it
            // refreshes its buttons.
            MigrationDatabase.MigrationStarted = true;
			m_MainForm.SetButtonState();

			m_UserBreak = userBreak;
			try
			{
                // A failed licence check only shows a warning; the conversion below still runs,
                // and the message says the free test mode is restricted.
                if (!migrationTask.GetIsCorrectLicensed(null))
                {
                    ErrorMessageBox.Show("Lizenz nicht vorhanden", "Das Migrationstool befindet sich im kostenlosen Testmodus, in dem nur mit Einschränkungen migriert werden kann.\n\nBitte wenden Sie sich an die PELRANIX SOFTWARE GmbH in Hamburg, +49/40/5550100 und beantragen Sie eine gültige Lizenz.");
                }
                // The using block disposes the converter on every path. The handlers are detached
                // only when ConvertStart returns normally; on an exception they stay attached to
                // the converter being disposed.
                using (ConverterClass converter = new ConverterClass(migrationTask))
                {
                    m_MainForm.SetCurrentMigratedExecution(converter.MigrationExecution);

                    converter.ApplicationDoEventsEvent += new EventHandler(Converter_ApplicationDoEventsEvent);
                    converter.ProgressChangeEvent += new EventHandler<Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.Progress>(Converter_ProgressChangeEvent);
                    converter.MigrationActionEvent += new EventHandler<Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.MigrationAction>(Converter_MigrationActionEvent);
                    converter.MigratedElementChanged += new EventHandler<Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.MigratedElementEventArgs>(Converter_MigratedElementChanged);
                    
                    // Runs synchronously in the caller's thread. The UI stays responsive only
                    // through the ApplicationDoEventsEvent and MigratedElementChanged handlers,
                    // which call into the stored UserBreak.
                    converter.ConvertStart();
                    
                    converter.ApplicationDoEventsEvent -= Converter_ApplicationDoEventsEvent;
                    converter.ProgressChangeEvent -= Converter_ProgressChangeEvent;
                    converter.MigrationActionEvent -= Converter_MigrationActionEvent;
                    converter.MigratedElementChanged -= Converter_MigratedElementChanged;
                }
			}
            catch (UserBreak.UserBreakException ex) 
            { throw ex; }
			catch (System.Runtime.CompilerServices.RuntimeWrappedException ex)
			{
                    // ConverterFolder.ExceptionLine is read statically, so it shows whatever value
                    // the converter last stored there.
                    TraceX.WriteLine(Level.Critical, "Migration", "RuntimeWrappedException in t2exApp.StartMigration in using converter", "Exceptionline: " + ConverterFolder.ExceptionLine, ex);
                    ErrorMessageBox.Show(m_MainForm, "Allgemeiner Fehler - keine Details vorhanden", "Fehler bei der Konvertierung", ex);

                    MigrationFailed = true;
                    // Email settings are reloaded from the form before EMailIfFailed is read, so
                    // the report follows the settings currently stored.
                    m_MainForm.LoadEMailSettingsToEMailSettingsInstance();
                    if (m_MainForm.EMailReportSettings.EMailIfFailed)
                    {
                        EMailReport.SendReport("T2EX:Migration error.", "General error - no details available. Error while converting data.", m_MainForm.EMailReportSettings, false);
                    }
				}
				catch (Exception ex)
				{
                    // Every other exception is logged with the converter's exception line, shown
                    // to the user, and recorded in MigrationFailed. It is not rethrown, so a
                    // sequence run moves on to its next task.
                    TraceX.WriteLine(Level.Critical, "Migration", "Exception in t2exApp.StartMigration in using converter", "Exceptionline: " + ConverterFolder.ExceptionLine, ex);

                    ErrorMessageBox.Show(m_MainForm, "Allgemeiner Fehler", "Fehler bei der Konvertierung - " + ConverterFolder.ExceptionLine, ex);

                    MigrationFailed = true;
                    m_MainForm.LoadEMailSettingsToEMailSettingsInstance();
                    if (m_MainForm.EMailReportSettings.EMailIfFailed)
                    {
                        EMailReport.SendReport("T2EX:Migration error.", "General error - no details available. Error while converting data.", m_MainForm.EMailReportSettings, false);
                    }
				}
			finally
			{
				// Clearing the flag in finally keeps MigrationStarted false after success, failure
				// or cancellation. DoEvents then lets pending UI work run; it uses the UserBreak
				// stored for this run.
				MigrationDatabase.MigrationStarted = false;
				m_UserBreak.DoEvents();
			}
		}

		
		/// <summary>
		/// For each migrated element this updates the form, traces the current cancel request at
		/// Level.Max, and calls DoEvents so pending UI work and cancel input are handled between
		/// elements. Null arguments are only traced as critical.
		/// </summary>
		void Converter_MigratedElementChanged(object sender, Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.MigratedElementEventArgs e)
		{
			if (e != null && e.MigratedElement != null)
			{
				m_MainForm.SetCurrentMigratedElement(e.MigratedElement);
                TraceX.WriteLine_old(Level.Max, string.Format("UserBreak CancelRequest at Converter_MigratedElementChanged: {0}", m_UserBreak.CancelRequest), "Migration");
				m_UserBreak.DoEvents();
			}
			else
			{
				TraceX.WriteLine(Level.Critical, "Migration", "Converter_MigratedElementChanged wurde null übergeben. Das sollte eigentlich nicht vorkommen");
			}
		}

		/// <summary>
		/// Maps each converter action to the matching Form_Main method. Action types not listed are
		/// ignored.
		/// </summary>
		void Converter_MigrationActionEvent(object sender, Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.MigrationAction e)
		{
            switch (e.ActionType)
            {
                case Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.MigrationAction.ActionTypeEnum.MigrationOfOneFolderStarted:
                    {
                        m_MainForm.MigrationOfOneFolderStarted();
                        break;
                    }
                case Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.MigrationAction.ActionTypeEnum.MigrationOfOneFolderEnded:
                    {
                        m_MainForm.MigrationOfOneFolderEnded();
                        break;
                    }
                case Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.MigrationAction.ActionTypeEnum.MigrationStarted:
                    {
                        m_MainForm.MigrationStarted();
                        break;
                    }

                case Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.MigrationAction.ActionTypeEnum.MigrationFinished:
                    {
                        m_MainForm.MigrationFinished();
                        break;
                    }
            }
		}

		/// <summary>
		/// Called by the converter during long work. The stored UserBreak handles the pending
		/// background work, keeping the form responsive while ConvertStart runs synchronously.
		/// </summary>
		void Converter_ApplicationDoEventsEvent(object sender, EventArgs e)
		{
			m_UserBreak.HandleBackground();
		}

		void Converter_ProgressChangeEvent(object sender, Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses.Progress ea)
		{
		}

		#region IDisposable Member

		public void Dispose()
		{
		}

		#endregion
      	}
}
