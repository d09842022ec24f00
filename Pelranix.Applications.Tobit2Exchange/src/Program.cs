/*
 * Starts the converter. Main upgrades the saved settings, applies the user's UI culture, shows a
 * welcome form with progress steps and opens a time-stamped trace file. It then parses the command
 * line into mode flags, a close delay and a settings path. Parse and consistency errors are
 * collected and shown together in the help box from MessageBox_Helptext, which also carries the
 * version text built by ApplicationVersionString and ConvertBuild2DateTime. Valid input creates
 * and runs a T2exApplication. The exit code is 0 for help or a finished run, -1 for argument or
 * unhandled errors, and 10 when construction fails.
 */
using System;
using System.Windows.Forms;
using Pelranix.Diagnostics;

namespace Pelranix.Applications.Tobit2Exchange
{
    public class Program
    {
        /// <summary>
        /// Konvertiert die Buildnummer in ein Zeitformat
        /// </summary>
        /// <returns>eine lesbare Zeitangabe</returns>
        public static string ConvertBuild2DateTime()
        {
            // Stays the return value when any step below throws, for example when GetEntryAssembly
            // gives no assembly.
            string BuildDatumUhrzeitString = "unkown";
            try
            {
                DateTime BuildDatumUhrzeit = new DateTime(2000, 1, 1);
                int BuildCounter = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.Build;
                // The build number counts days from the base date and the revision counts
                // two-second steps. For example, build 10 with revision 30 lands ten days and 60
                // seconds after the base.
                BuildDatumUhrzeit = BuildDatumUhrzeit.AddDays(BuildCounter);
                int RevisioCounter = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.Revision;
                BuildDatumUhrzeit = BuildDatumUhrzeit.AddSeconds(RevisioCounter * 2);
                // The current culture's date text is compacted by removing dots and colons and
                // turning blanks into hyphens, so the result depends on the user's culture format.
                BuildDatumUhrzeitString = BuildDatumUhrzeit.ToString().Replace(".", string.Empty).Replace(":", string.Empty).Replace(" ", "-");
            }
            catch
            {
            }
            return BuildDatumUhrzeitString;
        }

        public static string ApplicationVersionString
        {
            get
            {
                // Produces "Version: Major.Minor Build: Build.Revision/" followed by the compacted
                // build time.
                return "Version: " + System.Reflection.Assembly.GetEntryAssembly().GetName().Version.Major + "."
                    + System.Reflection.Assembly.GetEntryAssembly().GetName().Version.Minor + " Build: "
                    + System.Reflection.Assembly.GetEntryAssembly().GetName().Version.Build + "."
                    + System.Reflection.Assembly.GetEntryAssembly().GetName().Version.Revision + "/" + ConvertBuild2DateTime();
            }
        }

        public static void MessageBox_Helptext(string praefixText, MessageBoxIcon icon)
        {
            // The welcome form is closed first, so it is gone before the modal box appears.
            Form_Welcome.CloseFormWelcome();
            string text = "Migration von Tobitdaten nach Outlook/Exchange\n";
            text = text + ApplicationVersionString + "\n\n";
            // An empty prefix adds no line, so the plain help request shows only the version
            // header and the usage text.
            if (praefixText != string.Empty)
            {
                text = text + praefixText + "\n";
            }
            text = text + "Anwendung:\n";
            text = text + "T2EX [/?]\n";
            text = text + "     [/w][/wizard] [/a][/application]\n";
            text = text + "     [/s][/silent] [/c][/close]\n";
            text = text + "     [/d:<Verzögerungszeit>][/delay:<Verzögerungszeit>]\n";
            text = text + "     [/settings:<Pfad zur Einstellungsdatei>]\n";
            text = text + "\n";
            text = text + "/?  \t dieser Hilfetext\n";
            text = text + "/w  \t Startet das Programm direkt mit dem Assistenten\n";
            text = text + "/wizard \t siehe /w\n";
            text = text + "/a \t Startet das Programm im normalen Programm-Modus.\n";
            text = text + "/application  siehe /a\n";
            text = text + "/s  \t Startet den Konvertierungsvorgang direkt ohne Rückfragen.\n";
            text = text + "    \t Bedingt die Angabe einer Einstellungsdatei\n";
            text = text + "/silent \t siehe /s\n";
            text = text + "/c  \t Schließt die Anwendung direkt nach Beendigung der Migration.\n";
            text = text + "/close \t siehe /c\n";
            text = text + "/d  \t Verzögerungszeit in Sekunden, nachdem die Anwendung bei\n";
            text = text + "    \t Angabe von /c geschlossen wird.\n";
            text = text + "/delay \t siehe /d\n";
            text = text + "/test \t Simulierter Tobit-Server (für Entwickler)\n";
            text = text + "\n";
            text = text + "/settings:\"<Pfad zur Einstellungsdatei>\"\n";
            text = text + "     \t Einstellungsdatei mit den vorab gespeicherten T2EX-Einstellungen\n";
            text = text + "\n";
            text = text + "Beispiel: T2EX /s /c /d:15 /settings:\"c:\\Migrations Test\\Einstellungen 02.t2ex\"\n";
            text = text + "\n";

            // The caller chooses the icon: Asterisk for a help request, Error when the prefix
            // holds collected argument errors.
            MessageBox.Show(text, "T2EX - Tobit zu Exchange-Konverter", MessageBoxButtons.OK, icon);
        }

        [STAThread]
        static int Main(string[] args)
        {
            try
            {
                // The previous settings are pulled forward once, and then the flag is cleared so
                // later starts skip the upgrade.
                if (Properties.Settings.Default.CallSettingsUpgrade)
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.CallSettingsUpgrade = false;
                }
                Pelranix.Components.TaskBox.ForceEmulationMode = true;
                Application.EnableVisualStyles();

                // The UI culture is changed only when the user setting differs from the invariant
                // culture; otherwise the thread keeps its default.
                if (!System.Globalization.CultureInfo.InvariantCulture.Equals(Properties.Settings.Default.UserCultureInfo))
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.UserCultureInfo;
                }
                Form_Welcome.ShowFormWelcome();
                Application.DoEvents();
                // The file name uses the current local time: a four-digit year, two-digit parts
                // and hyphens in place of colons, so each start within a new second gets its own
                // trace file.
                string traceFilename = Directories.UserAppLogs.FullName + "\\Trace "
                                        + DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00")
                                        + " " + DateTime.Now.Hour.ToString("00") + "-" + DateTime.Now.Minute.ToString("00") + "-" + DateTime.Now.Second.ToString("00")
                                        + ".log.csv";
                TraceX.AddTraceFileListener(traceFilename);
                TraceX.WriteTraceHeader();
                TraceX.WriteLine(Level.Detail, "Trace Start");

                Form_Welcome.IncreaseProgress("check prerequisites");

                Form_Welcome.IncreaseProgress("read commandline parameter");

                #region Commandline analysieren, Modus erkennen
                T2exApplication t2exApplication = null;
                bool lParameter_a = false;
                bool lParameter_w = false;
                bool lParameter_s = false;
                bool lParameter_test = false;

                bool lParameter_c = false;
                int lParameter_delay = 0;

                string lParameter_xmlFilename = string.Empty;
                string lErrorMessage = string.Empty;

                // Each argument is lowercased before matching, so switches ignore case, and either
                // "-" or "/" may start them. Checks run in the order below, and the first match
                // decides.
                foreach (string commandLineParameter in args)
                {
                    // A help request shows the help text and exits with 0 at once, even if earlier
                    // arguments held errors.
                    if (commandLineParameter.ToLower() == "-?"
                            || commandLineParameter.ToLower() == "/?")
                    {
                        MessageBox_Helptext(string.Empty, MessageBoxIcon.Asterisk);
                        return 0;
                    }
                    // Any argument beginning with remark selects application mode and stops
                    // parsing, so later arguments, unknown ones included, are ignored.
                    if (commandLineParameter.ToLower().StartsWith("-remark")
                        || commandLineParameter.ToLower().StartsWith("/remark"))
                    {
                        lParameter_a = true;
                        break;
                    }
                    if (commandLineParameter.ToLower().StartsWith("-test")
                        || commandLineParameter.ToLower().StartsWith("/test"))
                    {
                        lParameter_test = true;
                        continue;
                    }
                    if (commandLineParameter.ToLower() == "-a"
                        || commandLineParameter.ToLower() == "/a"
                        || commandLineParameter.ToLower() == "-application"
                        || commandLineParameter.ToLower() == "/application")
                    {
                        lParameter_a = true;
                        continue;
                    }
                    if (commandLineParameter.ToLower() == "-w"
                        || commandLineParameter.ToLower() == "/w"
                        || commandLineParameter.ToLower() == "-wizard"
                        || commandLineParameter.ToLower() == "/wizard")
                    {
                        lParameter_w = true;
                        continue;
                    }
                    if (commandLineParameter.ToLower() == "-s"
                        || commandLineParameter.ToLower() == "/s"
                        || commandLineParameter.ToLower() == "-silent"
                        || commandLineParameter.ToLower() == "/silent")
                    {
                        lParameter_s = true;
                        continue;
                    }
                    if (commandLineParameter.ToLower() == "-c"
                        || commandLineParameter.ToLower() == "/c"
                        || commandLineParameter.ToLower() == "-close"
                        || commandLineParameter.ToLower() == "/close")
                    {
                        lParameter_c = true;
                        continue;
                    }
                    // This check must stay ahead of the short /d check, because "/delay:15" also
                    // starts with "/d" and would fail there, since its index 2 is 'e'. "/delay:15"
                    // passes the colon test at index 6, and Substring(7) yields "15".
                    if (commandLineParameter.ToLower().StartsWith("-delay")
                        || commandLineParameter.ToLower().StartsWith("/delay"))
                    {
                        if (commandLineParameter.Length < 8
                            || commandLineParameter[6] != ':')
                        {
                            lErrorMessage = lErrorMessage + "- Fehler: Nach dem Schalter /delay muss direkt ein Doppelpunkt gefolgt von der Verzögerungszeit kommen.\n";
                        }
                        else
                        {
                            string zahlenString = commandLineParameter.Substring(7);
                            try
                            {
                                // A negative number such as "-3" converts without error and then
                                // slips past the later delay-needs-close check, which only tests
                                // values above zero. Overflow or non-digits land in the catch.
                                lParameter_delay = System.Convert.ToInt32(zahlenString);
                            }
                            catch
                            {
                                lErrorMessage = lErrorMessage + "- Fehler: Die Angabe nach /delay: kann nicht in eine ganze Zahl umgewandelt werden.\n";
                            }
                        }
                        continue;
                    }
                    // Any other argument starting with /d lands here. "/d:5" is the shortest valid
                    // form: length 4, a colon at index 2, and Substring(3) gives "5".
                    if (commandLineParameter.ToLower().StartsWith("-d")
                        || commandLineParameter.ToLower().StartsWith("/d"))
                    {
                        if (commandLineParameter.Length < 4
                            || commandLineParameter[2] != ':')
                        {
                            lErrorMessage = lErrorMessage + "- Fehler: Nach dem Schalter /d muss direkt ein Doppelpunkt gefolgt von der Verzögerungszeit kommen.\n";
                        }
                        else
                        {
                            string zahlenString = commandLineParameter.Substring(3);
                            try
                            {
                                lParameter_delay = System.Convert.ToInt32(zahlenString);
                            }
                            catch
                            {
                                lErrorMessage = lErrorMessage + "- Fehler: Die Angabe nach /d: kann nicht in eine ganze Zahl umgewandelt werden.\n";
                            }
                        }
                        continue;
                    }

                    // "/settings:<file>", the quotes around a path with blanks removed.
                    if (commandLineParameter.ToLower().StartsWith("-settings:")
                        || commandLineParameter.ToLower().StartsWith("/settings:"))
                    {
                        // Substring(10) drops the ten-character switch from the original argument,
                        // so the path keeps its case.
                        lParameter_xmlFilename = commandLineParameter.Substring(10).Trim('"');
                        continue;
                    }

                    // Unmatched arguments are collected rather than rejected at once, so one box
                    // can list all problems.
                    lErrorMessage = lErrorMessage + "- Unbekannter Parameter: " + commandLineParameter + "\n";
                }
                #endregion
                Form_Welcome.IncreaseProgress("set startvariable");

                #region Ausführungsmodus bestimmen
                // These checks run only after every argument is read, so switch order on the
                // command line does not matter.
                if ((lParameter_s) && (lParameter_xmlFilename == string.Empty))
                {
                    lErrorMessage = lErrorMessage + "- Fehler: Für den Silentmode muss eine Einstellungsdatei angegeben werden.\n";
                }
                if ((lParameter_delay > 0) && (!lParameter_c))
                {
                    lErrorMessage = lErrorMessage + "- Fehler: Bei Angabe einer Verzögerungszeit muss der Schalter /close aktiviert werden.\n";
                }
                // Inequality binds tighter than logical and, so each clause is simply both flags
                // set; any two mode switches together are an error.
                if ((lParameter_a && lParameter_s != false)
                    || (lParameter_a && lParameter_w != false)
                    || (lParameter_s && lParameter_w != false))
                {
                    lErrorMessage = lErrorMessage + " - Fehler: Die Parameter /a, /w oder /s (bzw. die längeren Alternativen) zur Definition des Startmodus dürfen nur einzeln gesetzt werden.\n";
                }
                // All collected messages are shown as the prefix of the help text, and the process
                // exits with -1.
                if (lErrorMessage != string.Empty)
                {
                    MessageBox_Helptext(lErrorMessage, MessageBoxIcon.Error);
                    return -1;
                }

                MigrationInterfaces.StartModeEnum mode;
                // Priority is application, then wizard, then silent; with no mode switch,
                // application mode is the default.
                if (lParameter_a)
                {
                    mode = MigrationInterfaces.StartModeEnum.ShowApplication;
                }
                else if (lParameter_w)
                {
                    mode = MigrationInterfaces.StartModeEnum.ShowWizard;
                }
                else if (lParameter_s)
                {
                    mode = MigrationInterfaces.StartModeEnum.StartConvertDirect;
                }
                else
                {
                    mode = MigrationInterfaces.StartModeEnum.ShowApplication;
                }
                #endregion
                Form_Welcome.IncreaseProgress("create application instanze");
                #region t2exApplication JETZT machen...
                try
                {
                    t2exApplication = new T2exApplication(mode, lParameter_xmlFilename, lParameter_s, lParameter_c, lParameter_test);
                    t2exApplication.CloseDelay = lParameter_delay;
                    Form_Welcome.IncreaseProgress("execute application");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fehler beim Instanzieren der T2EX Anwendung:\n\n" + ex.Message + "\n\n" + ex.ToString(), "Programmabbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A construction failure shows the exception text and exits with 10, which
                    // sets it apart from argument errors.
                    return 10;
                }
                #endregion

                // Run returns before Main reports 0, so the exit code does not reflect how the
                // migration went.
                t2exApplication.Run();
                return 0;
            }
            catch (System.Runtime.CompilerServices.RuntimeWrappedException rwe)
            {
                Form_Welcome.CloseFormWelcome();
                Components.Tools.ErrorMessageBox.Show("Kritischer Fehler", "Eine unbehandelte Ausnahme (RuntimeWrappedException) ist aufgetreten (Details sind nicht verfügbar. Bitte nehmen Sie Kontakt zu MUSTERFIRMA SOFTWARE, 030/5550100 oder support@helpdesk.example auf.", rwe);
                return -1;
            }
            catch (Exception ex)
            {
                // Unhandled exceptions close the welcome form first, so the error box is not
                // hidden behind it.
                Form_Welcome.CloseFormWelcome();
                Components.Tools.ErrorMessageBox.Show("Kritischer Fehler", "Eine unbehandelte Ausnahme ist aufgetreten. Bitte nehmen Sie Kontakt zu MUSTERFIRMA SOFTWARE, 030/5550100 oder support@helpdesk.example auf.", ex);
                return -1;
            }
            finally
            {
                // This runs on every exit path, including the early help and argument-error
                // returns, so the trace file listener is always detached.
                TraceX.RemoveOwnTraceFileListeners();
            }
        }
    }
}
