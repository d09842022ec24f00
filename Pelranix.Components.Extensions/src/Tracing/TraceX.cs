/*
 * Provides a static tracing facade: it filters messages by level, writes each one as a single
 * separator-delimited line to every System.Diagnostics.Trace listener, and can also send an HTML
 * e-mail over SMTP with limits on how many mails go out per cycle. Every WriteLine overload
 * funnels into the six-parameter WriteLine. That method asks CheckDoOutput whether to call
 * WriteTrace, and asks SmtpSendTraceMails and CheckDoEmail whether to call SendTraceEmail, so
 * trace output and mail are decided independently. The static constructor gathers host data once
 * (DNS name, IPs, MAC); e-mails and WriteSystemDatas reuse it. File listeners are kept in a
 * dictionary keyed by file name, with a separate list of created file names, so that switching
 * TraceLevel to None and back can close and then reopen them in append mode. All state lives in
 * static fields shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Pelranix.Components.Extensions.Exceptions;
using Pelranix.Components.Extensions.Extensions;
using Settings = Pelranix.Components.Extensions.Settings;

namespace Pelranix.Components.Extensions.Tracing
{
    /// <summary>
    /// Static-Class mit allen TraceX-Methoden.
    /// Fürt default-mäßig keine Ausgabe durch!
    /// </summary>
    public class TraceX
    {
        /// <summary>
        /// Prefix stored in NetworkIp or NetworkMac when reading fails, followed by " read was not
        /// successful: " and the exception message, so the failure text shows up in traces and
        /// mails.
        /// </summary>
        public const string InvalidString = "INVALID";

        /// <summary>
        /// Used for the {0} slot of the mail subject and at the top of the mail body; the setter
        /// keeps Settings.Directories.ApplicationName in step, and AddTraceFile() uses that name in
        /// the file name.
        /// </summary>
        private static string s_ApplicationName = string.Empty;

        /// <summary>
        /// Column separator between every field of a trace line; NormalizeAndAppend turns it into
        /// ',' inside free text so message content cannot add columns. Only a getter is public, so
        /// it stays ';' unless changed here.
        /// </summary>
        private static char s_SeperatorChar = ';';

        /// <summary>
        /// Threshold used by CheckDoOutput; levels at or above it are written, and Important or
        /// higher is written for any setting other than None.
        /// </summary>
        private static TraceXLevel s_TraceLevel = TraceXLevel.Informational;

        /// <summary>
        /// In WriteTrace, any level at or above this one gets the current Environment.StackTrace in
        /// its own column.
        /// </summary>
        private static TraceXLevel s_StackTraceLevel = TraceXLevel.Warning;

        /// <summary>
        /// Maps a file name to the listener this class opened for it, so the same file is never
        /// opened twice and the listener can later be removed, closed and disposed.
        /// </summary>
        private static Dictionary<string, TraceListener> s_OwnTraceListeners = new Dictionary<string, TraceListener>();

        /// <summary>
        /// Names of files opened with createNew true; SwitchListenerOnline reopens exactly these in
        /// append mode. Neither RemoveTraceFileListeners nor SwitchListenerOffline clears this
        /// list.
        /// </summary>
        private static List<string> s_OwnTraceListenerFileNames = new List<string>();

        /// <summary>
        /// When true, the stack trace column is filled for every level, not only for levels at or
        /// above StackTraceLevel.
        /// </summary>
        private static bool s_WriteStackTrace = false;

        /// <summary>
        /// Holds the time embedded in the file name by AddTraceFile(); it stays null until that
        /// method runs the first time.
        /// </summary>
        private static DateTime? s_TimeStampLastTraceFile = null;

        // start with a long ago cycle, for first time sending emails
        private static DateTime s_LastSendEmailCycleStart = DateTime.MinValue;

        /// <summary>
        /// Mails counted in the current cycle; SendTraceEmail resets it when a new cycle starts and
        /// compares it with SendEmailCycleMaximumMails.
        /// </summary>
        private static int s_SendEmailCycleMailCount = 0;

        /// <summary>
        /// Minimum level for a mail, checked by CheckDoEmail independently of TraceLevel, so a
        /// message can be mailed without being written to the trace, and the other way round.
        /// </summary>
        private static TraceXLevel s_SmtpLevel = TraceXLevel.Warning;

        /// <summary>
        /// Host name passed to the SmtpClient constructor for every mail; change it through
        /// SmtpServer.
        /// </summary>
        private static string s_SmtpServer = "mail.company.example";

        private static string s_SmtpAuthUser = "";

        /// <summary>
        /// Master switch for mails sent from WriteLine; false by default, so nothing is mailed
        /// until it is set.
        /// </summary>
        private static bool s_SmtpSendTraceMails = false;

        /// <summary>
        /// Used only when SmtpUseDefaultCredentials is not true and both this and SmtpAuthUser are
        /// non-empty.
        /// </summary>
        private static string s_SmtpAuthPassword = ""; 

        /// <summary>
        /// Recipient lists chosen by level in SendTraceEmail: Exception and Warning have their own
        /// lists, and every other level uses this one. Each entry becomes a MailAddress at send
        /// time, so an invalid entry throws inside SendTraceEmail and counts as a send error.
        /// </summary>
        private static string[] s_SmtpReceipientsInfo = new string[] { "trace@company.example" };
        private static string[] s_SmtpReceipientsWarning = new string[] { "trace@company.example" };
        private static string[] s_SmtpReceipientsException = new string[] { "trace@company.example" };

        /// <summary>
        /// Three states: true sets UseDefaultCredentials on the client, while null or false fall
        /// through to the user and password check.
        /// </summary>
        private static bool? s_SmtpUseDefaultCredentials = null;

        /// <summary>
        /// Format string for the subject, with {0} as the application name and {1} as the level.
        /// </summary>
        private static string s_SmtpSubject = "Level {1} - {0} - Trace Email";

        private static string s_SmtpFrom = @"do-not-response@company.example";

        /// <summary>
        /// Once this many send errors pile up within a cycle, SendTraceEmail stops sending; a value
        /// of 0 means no mail is ever sent, because the check is counter &lt; max.
        /// </summary>
        private static int s_SmtpMaxSendErrors = 5;

        /// <summary>
        /// Incremented by the catch in SendTraceEmail and by a failed SendCompleted; reset to 0
        /// when a new cycle starts or an asynchronous send succeeds.
        /// </summary>
        private static int s_SmtpSendErrorCounter = 0;
   
        /// <summary>
        /// Consulted by WriteLine only when OutputSender is true and the caller passed no sender;
        /// any exception it throws is swallowed and the sender stays null.
        /// </summary>
        public static Func<string> GetSenderFunc { get; set; }
        /// <summary>
        /// When true, WriteTrace appends a trailing sender column; the static constructor sets it
        /// to false.
        /// </summary>
        public static bool OutputSender { get; set; }

        /// <summary>
        /// Length of one mail cycle, four hours from the static constructor; a new cycle starts on
        /// the first mail attempt after start plus this duration.
        /// </summary>
        public static TimeSpan SendEmailCycleDuration { get; set; }
   
        /// <summary>
        /// Mail limit per cycle, 25 by default. With the defaults, once 25 mails have gone out,
        /// every later mail is silently dropped until four hours after the cycle started.
        /// </summary>
        public static int SendEmailCycleMaximumMails { get; set; }

        /// <summary>
        /// Wird fürs Output-Assembly Version ausgewertet. Über diesen Type wird Type.Assembly für Assembly.GetAssembly(...) verwendet.
        /// </summary>
        public static Type MainAssemblyType { get; set; }

        /// <summary>
        /// Added to the assembly section of a mail when it is not empty; the setter turns null into
        /// an empty string so that check holds.
        /// </summary>
        private static string s_TalentClientVersionString = string.Empty;

        private static string s_NetworkDnsName = string.Empty;

        private static string s_NetworkIp = string.Empty;

        private static string s_NetworkMac = string.Empty;

        /// <summary>
        /// Both arrays stay null if ReadNetworkParameters fails before the matching read runs; on a
        /// read failure they hold a single entry with the InvalidString text.
        /// </summary>
        private static string[] s_NetworkMacs = null;

        private static string[] s_NetworkIps = null;

        /// <summary>
        /// Both flags start false; each becomes true only after its read succeeds.
        /// </summary>
        private static bool s_NetworkMacIsValid = false;

        private static bool s_NetworkIpIsValid = false;

        private static string s_NetworkClientName = string.Empty;

        /// <summary>
        /// UNC paths built lazily by ReadNetworkDirNames when one of the NetworkTraceDir,
        /// NetworkDataDir or NetworkProgramDir properties is read while its field is still empty.
        /// </summary>
        private static string s_NetworkTraceDir = string.Empty;

        /// <summary>
        /// First IPv4 address returned by the host lookup, or empty if there is none; it forms the
        /// host part of the UNC paths.
        /// </summary>
        private static string s_NetworkFirstIpV4 = string.Empty;

        private static string s_NetworkProgramDir = string.Empty;

        private static string s_NetworkDataDir = string.Empty;

        public static TraceXLevel StackTraceLevel
        {
            get { return s_StackTraceLevel; }
            set { s_StackTraceLevel = value; }
        }

        /// <summary>
        /// Only AddTraceFile() sets it, so it stays null when files are added through
        /// AddTraceFile(string).
        /// </summary>
        public static DateTime? TimeStampLastTraceFile
        {
            get { return s_TimeStampLastTraceFile; }
        }

        public static string NetworkFirstIpV4
        {
            get { return s_NetworkFirstIpV4; }
        }
        
        public static string NetworkClientName
        {
            get { return s_NetworkClientName; }
        }

        public static string NetworkMac
        {
            get { return s_NetworkMac; }
        }

        public static string NetworkIp
        {
            get { return s_NetworkIp; }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller that changes its elements changes what
        /// later readers see.
        /// </summary>
        public static string[] NetworkMacs
        {
            get { return s_NetworkMacs; }
        }

        public static string[] NetworkIps
        {
            get { return s_NetworkIps; }
        }

        public static bool NetworkMacIsValid
        {
            get { return s_NetworkMacIsValid; }
        }

        public static bool NetworkIpIsValid
        {
            get { return s_NetworkIpIsValid; }
        }

        public static string NetworkDnsName
        {
            get { return s_NetworkDnsName; }
        }

        public static string NetworkTraceDir
        {
            // One call to ReadNetworkDirNames fills all three directory fields; if it fails, the
            // field stays empty and the next read tries again.
            get { if (string.IsNullOrEmpty(s_NetworkTraceDir))ReadNetworkDirNames(); return s_NetworkTraceDir; }
        }

        public static string NetworkDataDir
        {
            get { if (string.IsNullOrEmpty(s_NetworkDataDir)) ReadNetworkDirNames(); return s_NetworkDataDir; }
        }
        
        public static string NetworkProgramDir
        {
            get { if (string.IsNullOrEmpty(s_NetworkProgramDir)) ReadNetworkDirNames(); return s_NetworkProgramDir; }
        }

        public static string ApplicationName
        {
            get
            {
                return s_ApplicationName;
            }
            set
            {
                if (value != s_ApplicationName)
                {
                    // Null or whitespace-only values are ignored, so the previous name is kept.
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        s_ApplicationName = value;
                        // Keeps the settings name in step, so the trace file name from
                        // AddTraceFile() and the mail subject carry the same application name.
                        Settings.Directories.ApplicationName = value;
                    }
                }
            }
        }

        public static string TalentClientVersionString
        {
            get
            {
                return s_TalentClientVersionString;
            }
            set
            {
                if (value != s_TalentClientVersionString)
                {
                    // Null becomes an empty string, so the IsNullOrEmpty check in SendTraceEmail
                    // simply leaves out this part.
                    if (value != null)
                    {
                        s_TalentClientVersionString = value;
                    }
                    else
                    {
                        s_TalentClientVersionString = string.Empty;
                    }
                }
            }
        }

        public static int SmtpMaxSendErrors
        {
            get
            {
                return s_SmtpMaxSendErrors;
            }
            set
            {
                // No range check is made; the value is compared with s_SmtpSendErrorCounter using
                // less-than, so 0 or a negative value blocks all mail.
                if (value != s_SmtpMaxSendErrors)
                {
                    s_SmtpMaxSendErrors = value;
                }

            }
        }

        public static bool? SmtpUseDefaultCredentials
        {
            get { return s_SmtpUseDefaultCredentials; }
            set { s_SmtpUseDefaultCredentials = value; }

        }

        public static bool SmtpSendTraceMails
        {
            get
            {
                return s_SmtpSendTraceMails;
            }
            set
            {
                if (value != s_SmtpSendTraceMails)
                {
                    s_SmtpSendTraceMails = value;
                }
            }
        }

        public static TraceXLevel SmtpLevel
        {
            get
            {
                return s_SmtpLevel;
            }
            set
            {
                if (value != s_SmtpLevel)
                {
                    s_SmtpLevel = value;
                }
            }
        }

        public static string SmtpFrom
        {
            get
            {
                return s_SmtpFrom;
            }
            set
            {
                if (value != s_SmtpFrom)
                {
                    s_SmtpFrom = value;
                }
            }
        }

        public static string SmtpSubject
        {
            get
            {
                return s_SmtpSubject;
            }
            set
            {
                if (value != s_SmtpSubject)
                {
                    s_SmtpSubject = value;
                }
            }
        }

        public static string[] SmtpReceipientsInfo
        {
            get
            {
                return s_SmtpReceipientsInfo;
            }
            set
            {
                // Compares references, so assigning the same array instance again does nothing;
                // the array is stored, not copied.
                if (value != s_SmtpReceipientsInfo)
                {
                    s_SmtpReceipientsInfo = value;
                }
            }
        }

        public static string[] SmtpReceipientsWarning
        {
            get
            {
                return s_SmtpReceipientsWarning;
            }
            set
            {
                if (value != s_SmtpReceipientsWarning)
                {
                    s_SmtpReceipientsWarning = value;
                }
            }
        }

        public static string[] SmtpReceipientsException
        {
            get
            {
                return s_SmtpReceipientsException;
            }
            set
            {
                if (value != s_SmtpReceipientsException)
                {
                    s_SmtpReceipientsException = value;
                }
            }
        }


        public static string SmtpAuthPassword
        {
            get
            {
                return s_SmtpAuthPassword;
            }
            set
            {
                if (value != s_SmtpAuthPassword)
                {
                    s_SmtpAuthPassword = value;
                }
            }
        }

        public static string SmtpAuthUser
        {
            get
            {
                return s_SmtpAuthUser;
            }
            set
            {
                if (value != s_SmtpAuthUser)
                {
                    s_SmtpAuthUser = value;
                }
            }
        }
        
        public static string SmtpServer
        {
            get
            {
                return s_SmtpServer;
            }
            set
            {
                if (value != s_SmtpServer)
                {
                    s_SmtpServer = value;
                }
            }
        }

        public static char SeperatorChar { get { return s_SeperatorChar; } }

        public static bool WriteStackTrace
        {
            get { return TraceX.s_WriteStackTrace; }
            set { TraceX.s_WriteStackTrace = value; }
        }

        /// <summary>
        /// Breaks the uptime into its components; for example, 1 day, 2 hours, 3 minutes and 4
        /// seconds gives "1d 2h 3m 4s". When WMI cannot be read, the result is "0d 0h 0m 0s".
        /// </summary>
        public static string SystemUptimeString
        {
            get
            {
                var systemUptime = SystemUptime;
                return string.Format("{0}d {1}h {2}m {3}s", systemUptime.Days, systemUptime.Hours, systemUptime.Minutes, systemUptime.Seconds);
            }
        }



        public static TimeSpan SystemUptime
        {
            get
            {
                // Stays zero when the WMI query throws or when no instance has a parsable boot
                // time.
                TimeSpan uptime = new TimeSpan();
                try
                {
                    // WMI reports LastBootUpTime as a CIM datetime string, which ParseCimDateTime
                    // turns into a DateTime.
                    ManagementClass mcOs = new ManagementClass("Win32_OperatingSystem");
                    ManagementObjectCollection moc = mcOs.GetInstances();
                    foreach (ManagementObject mo in moc)
                    {
                        string lastBoot = mo["LastBootUpTime"].ToString();
                        DateTime lastBootDt = ParseCimDateTime(lastBoot);
                        // The first instance whose boot time parses wins; MinValue means the parse
                        // failed, so the loop moves on to the next instance.
                        if (lastBootDt != DateTime.MinValue)
                        {
                            // The parse drops the UTC offset, so the difference is taken between
                            // local wall-clock values.
                            uptime = DateTime.Now - lastBootDt;
                            uptime.Add(TimeSpan.FromDays(1));
                            break;
                        }
                    }
                }
                catch
                {
                }

                return uptime;
            }
        }

        /// <summary>
        /// Reads a CIM datetime of the form yyyymmddHHMMSS.mmmmmmsUUU and keeps the fields up to
        /// milliseconds. It returns DateTime.MinValue when the input is null, has no dot, or has a
        /// prefix of the wrong length.
        /// </summary>
        private static DateTime ParseCimDateTime(string wmiDate)
        {
            DateTime parsedValue = DateTime.MinValue;

            if ((null != wmiDate) && (-1 != wmiDate.IndexOf('.')))
            {
                const int CimSignificantFieldsCharCount = 18;
                const int CimYearSubstringStartIndex = 0;
                const int CimMonthSubstringStartIndex = 4;
                const int CimDaySubstringStartIndex = 6;
                const int CimHourSubstringStartIndex = 8;
                const int CimMinuteSubstringStartIndex = 10;
                const int CimSecondSubstringStartIndex = 12;
                const int CimMillisecondSubstringStartIndex = 15;

                // Keeps everything up to three digits after the dot. In the standard layout the
                // dot sits at index 14, so the prefix is 18 characters: 14 date-time digits, the
                // dot and three fraction digits. If fewer than three characters follow the dot,
                // Substring throws, and SystemUptime's catch absorbs it.
                string precisionString = wmiDate.Substring(0, wmiDate.IndexOf('.') + 4);
                // A dot at any position other than 14 gives a different length, so the value stays
                // MinValue.
                if (CimSignificantFieldsCharCount == precisionString.Length)
                {
                    int year;
                    int month;
                    int day;
                    int hour;
                    int minute;
                    int second;
                    int millisecond;

                    // Convert.ToInt32 throws on non-digits and the DateTime constructor throws on
                    // out-of-range fields; neither is caught here.
                    year = Convert.ToInt32(precisionString.Substring(CimYearSubstringStartIndex, 4));
                    month = Convert.ToInt32(precisionString.Substring(CimMonthSubstringStartIndex, 2));
                    day = Convert.ToInt32(precisionString.Substring(CimDaySubstringStartIndex, 2));
                    hour = Convert.ToInt32(precisionString.Substring(CimHourSubstringStartIndex, 2));
                    minute = Convert.ToInt32(precisionString.Substring(CimMinuteSubstringStartIndex, 2));
                    second = Convert.ToInt32(precisionString.Substring(CimSecondSubstringStartIndex, 2));
                    // The first three fraction digits become milliseconds, and the remaining
                    // microsecond digits are dropped.
                    millisecond = Convert.ToInt32(precisionString.Substring(CimMillisecondSubstringStartIndex, 3));

                    parsedValue = new DateTime(year, month, day, hour, minute, second, millisecond);
                }
            }

            return parsedValue;
        }

      
        /// <summary>
        /// Counts every listener in Trace.Listeners, including any this class did not add.
        /// </summary>
        public static bool OwnTraceListenerExist { get { return Trace.Listeners.Count > 1; } }


        /// <summary>
        /// Setzt den maßgeblichen Outputlevel im Programm. TraceLevel.None schaltet die Trace-Ausgabe komplett aus!
        /// </summary>
        public static TraceXLevel TraceLevel
        {
            set
            {
                // Setting the current value again does nothing, so no "changed" line is written.
                if (value != s_TraceLevel)
                {
                    // Moving to None closes and removes the own file listeners, so their files are
                    // released.
                    if (value == TraceXLevel.None)
                    {
                        SwitchListenerOffline();
                    }
                    else if (s_TraceLevel == TraceXLevel.None)
                    {
                        // Moving away from None reopens the remembered files in append mode, so
                        // earlier content is kept.
                        SwitchListenerOnline();
                    }

                    // Assigned before the log line below, so that Verbose line is filtered against
                    // the new level.
                    s_TraceLevel = value;

                    WriteLine(TraceXLevel.Verbose, "TraceOutputLevel changed", typeof(TraceX).Name, value.ToString(), null, "");
                }
            }
            get
            {
                return s_TraceLevel;
            }
        }

        /// <summary>
        /// Runs once, before the first use of TraceX. The DNS lookup and WMI query in
        /// ReadNetworkParameters therefore happen on whichever thread touches the class first, and
        /// that thread waits for them.
        /// </summary>
        static TraceX()
        {
            OutputSender = false;

            SendEmailCycleDuration = TimeSpan.FromHours(4);
            SendEmailCycleMaximumMails = 25;

            ReadNetworkParameters();
        }

        /// <summary>
        /// Liest alle wichtigen Netzwerkinfos aus.
        /// </summary>
        private static void ReadNetworkParameters()
        {
            try
            {
                // The normalized host name is also the name passed to the lookup below.
                s_NetworkDnsName = NormalizeNetworkString(Dns.GetHostName());

                // The lookup is started before the machine name is read; ReadIpAdresses then waits
                // for it with EndGetHostAddresses.
                IAsyncResult getHostaddressesResult = Dns.BeginGetHostAddresses(NetworkDnsName, null, null);

                s_NetworkClientName = NormalizeNetworkString(Environment.MachineName);

                ReadIpAdresses(getHostaddressesResult);

                ReadMacAdresses();
            }
            catch (Exception e)
            {
                // This logs through the normal path while the type is still initializing; at that
                // point no own file listeners exist, so only listeners already in Trace.Listeners
                // receive the line.
                WriteLine2(TraceXLevel.Exception, TraceCategory.TraceX, "ReadNetworkParameters wirft Exception", null, e, null);
            }
        }

        /// <summary>
        /// Liest alle Ips aus.
        /// </summary>
        private static void ReadIpAdresses(IAsyncResult getHostAddressesResult)
        {
            IPAddress[] hostAdresses = null;

            try
            {
                // Waits until the lookup started in ReadNetworkParameters completes and rethrows
                // any error from it.
                hostAdresses = Dns.EndGetHostAddresses(getHostAddressesResult);
            }
            catch (Exception exp)
            {
                WriteLine2(TraceXLevel.Warning, TraceCategory.TraceX, "ReadIpAdresses wirft Exception", null, exp, null);

                // On failure, NetworkIp carries InvalidString plus the reason, NetworkIps holds
                // just that text, and the valid flag stays false.
                s_NetworkIp = InvalidString;
                s_NetworkIp = s_NetworkIp + " read was not successful: " + exp.Message;
                s_NetworkIps = new string[] { s_NetworkIp };
                s_NetworkIpIsValid = false;
                hostAdresses = null;
            }

            if (hostAdresses != null)
            {
                // NetworkIps holds the raw string forms, while NetworkIp below holds the
                // normalized ones.
                s_NetworkIps = hostAdresses.ToArrayOfType<string> (x=> ((IPAddress)x).ToString());
                s_NetworkIp = string.Empty;
                foreach (IPAddress ip in hostAdresses)
                {
                    // Set only while still empty, so for a list such as [an IPv6 address, IPv4 A,
                    // IPv4 B] it keeps IPv4 A.
                    if (s_NetworkFirstIpV4 == string.Empty && ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        s_NetworkFirstIpV4 = ip.ToString();
                    }

                    // The addresses are joined with spaces, with a trailing space after the last
                    // one.
                    s_NetworkIp = s_NetworkIp + NormalizeNetworkString(ip.ToString()) + " ";
                }
                s_NetworkIpIsValid = true;
            }
        }

        /// <summary>
        /// Ließt den Freigabenamen für die TraceDir aus.
        /// </summary>
        private static void ReadNetworkDirNames()
        {
            // Builds administrative-share UNC paths by turning the drive colon into '$': for a
            // drive path D:\Trace and first IPv4 host H, the result is \\H\D$\Trace. With no IPv4
            // address found, the host part is empty.
            try
            {
                s_NetworkTraceDir = Settings.Directories.Trace.FullName;
                s_NetworkTraceDir = s_NetworkTraceDir.Replace(':', '$');
                s_NetworkTraceDir = @"\\" + s_NetworkFirstIpV4 + @"\" + s_NetworkTraceDir;

                s_NetworkDataDir = Settings.Directories.Data.FullName;
                s_NetworkDataDir = s_NetworkDataDir.Replace(':', '$');
                s_NetworkDataDir = @"\\" + s_NetworkFirstIpV4 + @"\" + s_NetworkDataDir;

                // The program directory is taken from the main module of the current process, not
                // from the assembly location.
                s_NetworkProgramDir = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                s_NetworkProgramDir = s_NetworkProgramDir.Replace(':', '$');
                s_NetworkProgramDir = @"\\" + s_NetworkFirstIpV4 + @"\" + s_NetworkProgramDir;


            }
            catch (Exception exp)
            {
                // Fields assigned before the exception keep their values; the rest stay empty, and
                // their property getters will try again.
                WriteLine2(TraceXLevel.Warning, TraceCategory.TraceX, "HandledException bei ReadNetworkDirNames", null, exp ,null);
            }
        }

        /// <summary>
        /// Liest alle Macs aus.
        /// </summary>
        public static void ReadMacAdresses()
        {
            string[] macs = null;

            try
            {
                macs = GetMacAddresses();
            }
            catch (Exception exp)
            {
                WriteLine2(TraceXLevel.Informational, TraceCategory.TraceX, "ReadMacAdresses wirft Exception", null, exp, null);

                s_NetworkMac = InvalidString;
                s_NetworkMac = s_NetworkMac + " read was not successful: " + exp.Message;
                s_NetworkMacs = new string[] { s_NetworkMac };
                s_NetworkMacIsValid = false;
                macs = null;
            }

            if (macs != null)
            {
                s_NetworkMacs = macs;
                s_NetworkMac = string.Empty;
                foreach (string mac in macs)
                {
                    // The addresses are joined with spaces and then normalized as a whole; ':' and
                    // '-' in MAC strings count as punctuation and are kept.
                    s_NetworkMac = s_NetworkMac + mac + " ";
                }

                s_NetworkMac = NormalizeNetworkString(s_NetworkMac);
                s_NetworkMacIsValid = true;
            }
        }

        /// <summary>
        /// Queries WMI network adapter configurations and stops at the first IP-enabled one, so the
        /// array holds at most one MAC. WMI errors propagate to the caller; ReadMacAdresses catches
        /// them.
        /// </summary>
        public static string[] GetMacAddresses()
        {
            List<string> macAddress = new List<string>();

            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                // Unboxing to bool throws if the property is null; that exception reaches
                // ReadMacAdresses as well.
                if ((bool)mo["IPEnabled"])
                {
                    macAddress.Add(mo["MacAddress"].ToString());
                    break;
                }
                mo.Dispose();
            }

            moc.Dispose();
            mc.Dispose();

            return macAddress.ToArray();
        }

        /// <summary>
        /// Ersetzt alle besonderen Chars mit '-'.
        /// </summary>
        private static string NormalizeNetworkString(string source)
        {
            StringBuilder sb = new StringBuilder();

            foreach (char c in source)
            {
                if (Char.IsLetterOrDigit(c) || Char.IsPunctuation(c) || (c == ' '))
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('-');
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Die Build-Nummer zählt die Tage seit dem 1.1.2000, jede Revisions-Einheit zwei Sekunden.
        /// </summary>
        public static string ConvertBuild2DateTime(Version version)
        {
            string str = "unkown";
            try
            {
                // Any exception, such as a null version or an out-of-range date, leaves the
                // "unkown" text as the result.
                DateTime buildDate = new DateTime(2000, 1, 1);
                {
                    int days = version.Build;
                    buildDate = buildDate.AddDays(days);
                }
                {
                    int sec = version.Revision;
                    buildDate = buildDate.AddSeconds(sec * 2);
                }
                // Uses the current culture's date format and strips dots and colons; a layout like
                // "dd.MM.yyyy HH:mm:ss" becomes "ddMMyyyy-HHmmss".
                str = buildDate.ToString().Replace(".", string.Empty).Replace(":", string.Empty).Replace(" ", "-");
            }
            catch
            {
            }
            return str;
        }

        public static string GetVersionStringWithTimeStamp(Version version)
        {
            return version.Major + "." + version.Minor + " Build: " + version.Build + "." + version.Revision + "/" + ConvertBuild2DateTime(version);
        }

        /// <summary>
        /// Liefert den VersionString der Anwendung.
        /// </summary>
        public static string ApplicationVersionString
        {
            get
            {
                int id = 0;
                string version = string.Empty;
                string nameS = string.Empty;
                string codebase = string.Empty;

                try
                {
                    Process cp = Process.GetCurrentProcess();
                    // The process ID stays 0 if it cannot be read.
                    id = cp.Id;
                }
                catch
                {
                }

                Assembly mainAssembly = null;
                // The entry assembly can be null, for example when the code is hosted from
                // unmanaged code; the chain below then tries MainAssemblyType, this assembly, and
                // finally the calling assembly.
                mainAssembly = Assembly.GetEntryAssembly();

                if (mainAssembly == null && MainAssemblyType != null)
                {
                    mainAssembly = Assembly.GetAssembly(MainAssemblyType);
                }

                if (mainAssembly == null)
                {
                    mainAssembly = Assembly.GetExecutingAssembly();
                }

                if (mainAssembly == null)
                {
                    mainAssembly = Assembly.GetCallingAssembly();
                }

                if (mainAssembly != null)
                {
                    AssemblyName aname = mainAssembly.GetName();
                    if (aname != null)
                    {
                        nameS = aname.Name;
                        codebase = aname.CodeBase;
                        Version v = aname.Version;
                        version = GetVersionStringWithTimeStamp(v);
                    }
                }

                // The placeholders are out of order: {2} is the name, {0} the version, {1} the
                // process ID and {3} the code base.
                return string.Format("Application {2}, Version: {0}, Process ID {1}, Filename {3}", version, id, nameS, codebase);
            }
        }

        /// <summary>
        /// Liefert den VersionString des Calling-Assembly.
        /// </summary>
        public static string CommonVersionString
        {
            get
            {
                // GetCallingAssembly resolves to the assembly that called this getter; when read
                // from inside TraceX, that is TraceX's own assembly. The result always starts with
                // "Common Version: ", so it is never empty when it returns.
                return "Common Version: " + GetVersionStringWithTimeStamp(Assembly.GetCallingAssembly().GetName().Version);
            }
        }

        public static string AddTraceFile()
        {
            var now = DateTime.Now;
            s_TimeStampLastTraceFile = now;
            // The file goes into the trace directory as "Trace <application name>
            // <timestamp>.csv", using the same time stored in TimeStampLastTraceFile.
            string fileName = string.Format(@"{0}\Trace {1} {2}.csv", Settings.Directories.Trace.FullName, Settings.Directories.ApplicationName, now.ToFileName());
            Console.WriteLine(fileName);

            // Opens the file with createNew true, so an existing file with that name is
            // overwritten and the name is remembered for SwitchListenerOnline.
            AddTraceFile(fileName);

            return fileName;
        }

        /// <summary>
        /// Fügt die Custom-Logfile hinzu.
        /// </summary>
        public static void AddTraceFile(string fileName)
        {
            // The file is created fresh, overwriting any existing file, and remembered so that
            // leaving TraceLevel None reopens it.
            AddTraceFileListener(fileName, true);
        }

        public static void RemoveTraceFileListeners()
        {
            // Every listener is removed from Trace before it is closed, so no write reaches a
            // closed writer; the remembered file names stay.
            foreach (var listener in s_OwnTraceListeners.Values)
            {
                Trace.Listeners.Remove(listener);
                listener.Close();
                listener.Dispose();
            }
            s_OwnTraceListeners.Clear();
        }

        /// <summary>
        /// Deaktiviert die eigene Logdatei.
        /// </summary>
        public static void SwitchListenerOffline()
        {
            // Does the same work as RemoveTraceFileListeners; the TraceLevel setter calls it when
            // the level becomes None.
            var list = s_OwnTraceListeners.Values;

            foreach (var file in list)
            {
                Trace.Listeners.Remove(file);
                file.Close();
                file.Dispose();
            }

            s_OwnTraceListeners.Clear();
        }

        /// <summary>
        /// Aktiviert die eigene Logdatei.
        /// </summary>
        public static void SwitchListenerOnline()
        {
            // Each remembered file is reopened with createNew false, which appends; files already
            // open are skipped by the dictionary check.
            foreach (var file in s_OwnTraceListenerFileNames)
            {
                AddTraceFileListener(file, false);
            }
        }


        /// <summary>
        /// Does nothing here; the StreamWriters created by AddTraceFileListener already flush after
        /// every write.
        /// </summary>
        public static void Flush()
        {
        }
        /// <summary>
        /// Schreibt, falls das Trace-Level erlaubt, eine Ausgabe.
        /// </summary>
        /// <param name="level">
        /// Trace-Level.
        /// </param>
        /// <param name="message">
        /// Die Message.
        /// </param>
        public static void WriteLine(TraceXLevel level, string message)
        {
            // All these overloads pass empty strings for a missing category or argument and reach
            // the six-parameter WriteLine with a null sender.
            WriteLine(level, message, string.Empty, String.Empty, null);
        }

        /// <summary>
        /// Schreibt, falls das Trace-Level erlaubt, eine Ausgabe.
        /// </summary>
        /// <param name="level">
        /// Trace-Level.
        /// </param>
        /// <param name="message">
        /// Die Message.
        /// </param>
        /// <param name="exp">
        /// Eine Exception.
        /// </param>
        public static void WriteLine(TraceXLevel level, string message, Exception exp)
        {
            WriteLine(level,  message, string.Empty, String.Empty, exp);
        }

        /// <summary>
        /// Schreibt, falls das Trace-Level erlaubt, eine Ausgabe.
        /// </summary>
        /// <param name="level">
        /// Trace-Level.
        /// </param>
        /// <param name="message">
        /// Die Message.
        /// </param>
        /// <param name="category">
        /// Eine Category.
        /// </param>
        public static void WriteLine(TraceXLevel level, string message, string category)
        {
            WriteLine(level,  message, category, String.Empty, null);
        }

        /// <summary>
        /// Schreibt, falls das Trace-Level erlaubt, eine Ausgabe.
        /// </summary>
        /// <param name="level">
        /// Trace-Level.
        /// </param>
        /// <param name="message">
        /// Die Message.
        /// </param>
        /// <param name="category">
        /// Eine Category.
        /// </param>
        /// <param name="argument">
        /// Ein Argument.
        /// </param>
        public static void WriteLine(TraceXLevel level, string message, string category, string argument)
        {
            WriteLine(level,  message, category, argument, null);
        }

        /// <summary>
        /// Schreibt, falls das Trace-Level erlaubt, eine Ausgabe.
        /// </summary>
        /// <param name="level">
        /// Trace-Level.
        /// </param>
        /// <param name="message">
        /// Die Message.
        /// </param>
        /// <param name="category">
        /// Eine Category.
        /// </param>
        /// <param name="exp">
        /// Eine Exception.
        /// </param>
        public static void WriteLine(TraceXLevel level, string message, string category, Exception exp)
        {
            WriteLine(level,  message, category, string.Empty, exp);
        }


        public static void WriteLine2(TraceXLevel level
            , TraceCategory category
            , string message
            , object argument = null
            , Exception exp = null
            , string sender = null)
        {
            // The category enum is written by its name through ToString.
            WriteLine(level, message, category.ToString(), argument, exp, null);
        }


        public static void WriteLine(TraceXLevel level, string message, string category, object argument, Exception exp, string sender = null)
        {
            var argumentString = string.Empty;
            // A null argument gives an empty column; anything else is written as its ToString
            // text.
            if (argument != null)
                argumentString = argument.ToString();

            try
            {
                // An explicit sender always wins; GetSenderFunc fills the gap only when
                // OutputSender is on.
                if (OutputSender && sender == null && GetSenderFunc != null)
                {
                    sender = GetSenderFunc.Invoke();
                }
            }
            catch
            {
            }

            // Trace output and mail are checked separately, so one message can reach the trace
            // file, the mail, both or neither.
            if (CheckDoOutput(level))
            {
                WriteTrace(level, message, category, argumentString, exp, sender);
            }

            if (s_SmtpSendTraceMails && CheckDoEmail(level))
            {
                SendTraceEmail(level, message, category, argumentString, exp);
            }
        }

        /// <summary>
        /// Each string becomes a MailAddress; a null array or an invalid address throws, and
        /// SendTraceEmail counts that as a send error.
        /// </summary>
        private static void AddReceipients(MailAddressCollection mailAddresses, string[] stringAdresses)
        {
            foreach (string address in stringAdresses)
            {
                mailAddresses.Add(new MailAddress(address));
            }
        }

        /// <summary>
        /// Sendet eine Trace-E-Mail.
        /// </summary>
        public static void SendTraceEmail(TraceXLevel level, string message, string category, string argument = "", Exception exp = null)
        {
            try
            {
                // On the very first call, MinValue plus the duration lies in the past, so a cycle
                // starts at once. With a four-hour duration, a call three hours after the start
                // stays in that cycle, while one four hours and one minute later starts a new one.
                if (s_LastSendEmailCycleStart + SendEmailCycleDuration < DateTime.Now)
                {
                    // a new cycle starts, because SendEmailCycleDuration has passed
                    s_LastSendEmailCycleStart = DateTime.Now;                    
                    s_SendEmailCycleMailCount = 0;
                    s_SmtpSendErrorCounter = 0;
                }

                // only send emails, if limits for a cycle are not hurted
                if (s_SendEmailCycleMailCount < SendEmailCycleMaximumMails && s_SmtpSendErrorCounter < s_SmtpMaxSendErrors)
                {
                    // The slot is counted before sending, so a mail that later fails still uses up
                    // part of the cycle limit.
                    s_SendEmailCycleMailCount++;

                    // Written with WriteTrace directly, which skips the level checks and the mail
                    // path, so logging here cannot trigger another mail.
                    WriteTrace(TraceXLevel.Informational,
                        "Start Mailsending",
                        typeof(TraceX).Name,
                        string.Empty,
                        null);

                    var mailMessage = new MailMessage();

                    if (level == TraceXLevel.Exception)
                    {
                        mailMessage.Priority = MailPriority.High;
                    }

                    mailMessage.From = new MailAddress(s_SmtpFrom);

                    // Exception and Warning each have their own recipient list; every other level
                    // goes to the info list.
                    if (level == TraceXLevel.Exception)
                    {
                        AddReceipients(mailMessage.To, s_SmtpReceipientsException);
                    }
                    else if (level == TraceXLevel.Warning)
                    {
                        AddReceipients(mailMessage.To, s_SmtpReceipientsWarning);
                    }
                    else
                    {
                        AddReceipients(mailMessage.To, s_SmtpReceipientsInfo);
                    }

                    mailMessage.Subject = string.Format(s_SmtpSubject, s_ApplicationName, level);

                    // The version parts are joined with an HTML break plus a newline so they show
                    // up in the HTML view.
                    string assemblyString = ApplicationVersionString;
                    if (!string.IsNullOrEmpty(CommonVersionString))
                    {
                        assemblyString = assemblyString + "<br /> " + Environment.NewLine + CommonVersionString;
                    }

                    if (!string.IsNullOrEmpty(TalentClientVersionString))
                    {
                        assemblyString = assemblyString + "<br /> " + Environment.NewLine + TalentClientVersionString;
                    }


                    // Client name, DNS name, IPs and MAC come from the values cached at startup,
                    // not from a new lookup.
                    string networkString = string.Empty; ;
                    networkString = networkString + s_NetworkClientName + ", ";
                    networkString = networkString + s_NetworkDnsName + "<br />";
                    networkString = networkString + s_NetworkIp + "<br />";
                    networkString = networkString + s_NetworkMac + "<br />";

                    // Environment.TickCount counts milliseconds since the system started; this
                    // value fills the {9} slot of the body.
                    TimeSpan uptime = TimeSpan.FromMilliseconds(Environment.TickCount);


                    // Reads the fields directly rather than the lazy properties, so the links stay
                    // empty unless ReadNetworkDirNames has already run, for example through
                    // WriteSystemDatas.
                    string directoryString = string.Empty;

                    directoryString += "<a href=\"file:///" + s_NetworkProgramDir + "\">" + s_NetworkProgramDir + "</a><br />";
                    directoryString += "<a href=\"file:///" + s_NetworkTraceDir + "\">" + s_NetworkTraceDir + "</a><br />";
                    directoryString += "<a href=\"file:///" + s_NetworkDataDir + "\">" + s_NetworkDataDir + "</a><br />";

                    string processes = GetProcesses();

                    // The template from the resources holds numbered slots {n} for values and {na}
                    // for German labels.
                    string htmlBody = Properties.Resources.TraceSmtpHtmlBody;

                    htmlBody = htmlBody.Replace("{0}", ApplicationName);

                    htmlBody = htmlBody.Replace("{1a}", "Adressen");
                    htmlBody = htmlBody.Replace("{1}", networkString);
                    htmlBody = htmlBody.Replace("{2a}", "TraceLevel");
                    htmlBody = htmlBody.Replace("{2}", level.ToString());
                    htmlBody = htmlBody.Replace("{3a}", "Kategorie");
                    htmlBody = htmlBody.Replace("{3}", category);
                    htmlBody = htmlBody.Replace("{4a}", "Nachricht");
                    // Message, argument and exception text are HTML-escaped; the network, assembly
                    // and directory strings are inserted as they are, because they carry their own
                    // markup.
                    htmlBody = htmlBody.Replace("{4}", NormalizeHtmlBody(message));
                    htmlBody = htmlBody.Replace("{5a}", "Argument");                  
                    htmlBody = htmlBody.Replace("{5}", NormalizeHtmlBody(argument));
                    htmlBody = htmlBody.Replace("{6a}", "Ausnahme");
                    htmlBody = htmlBody.Replace("{6}", exp != null ? NormalizeHtmlBody(exp.ToString()) : string.Empty);
                    htmlBody = htmlBody.Replace("{7a}", "Datum");
                    htmlBody = htmlBody.Replace("{7}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"));
                    htmlBody = htmlBody.Replace("{8a}", "Assembly");
                    htmlBody = htmlBody.Replace("{8}", assemblyString);
                    htmlBody = htmlBody.Replace("{9a}", "Exponatstart vor");
                    htmlBody = htmlBody.Replace("{9}", uptime.ToString());
                    htmlBody = htmlBody.Replace("{10a}", "Systemstart vor");
                    htmlBody = htmlBody.Replace("{10}", SystemUptimeString);
                    htmlBody = htmlBody.Replace("{11a}", "Verzeichnisse");
                    htmlBody = htmlBody.Replace("{11}", directoryString);
                    htmlBody = htmlBody.Replace("{12}", processes);
                    htmlBody = htmlBody.Replace("{12a}", "Prozesse");
                    htmlBody = htmlBody.Replace("{12}", processes);

                    // Slots 13 to 23 are blanked, so unused slots of the template do not show as
                    // raw braces.
                    for (int i = 13; i <= 23; i++)
                    {
                        htmlBody = htmlBody.Replace("{" + i + "a}", string.Empty);
                        htmlBody = htmlBody.Replace("{" + i + "}", string.Empty);
                    }

                    // The body is attached only as a UTF-8 HTML alternate view.
                    var htmlViev = AlternateView.CreateAlternateViewFromString(htmlBody, Encoding.UTF8, "text/html");
                    mailMessage.AlternateViews.Add(htmlViev);

                    // A new client is created for each mail; SendAsync returns at once, and the
                    // result arrives in TraceMailClient_SendCompleted with the message as the user
                    // token.
                    SmtpClient client = new SmtpClient(s_SmtpServer);
                    client.SendCompleted +=
                       new SendCompletedEventHandler(TraceMailClient_SendCompleted);

                    // Default credentials win; otherwise explicit credentials are set only when
                    // both the user and the password are non-empty.
                    if (s_SmtpUseDefaultCredentials.HasValue && s_SmtpUseDefaultCredentials.Value)
                    {
                        client.UseDefaultCredentials = true;
                    }
                    else if (!string.IsNullOrEmpty(s_SmtpAuthPassword) && !string.IsNullOrEmpty(s_SmtpAuthUser))
                    {
                        client.Credentials =
                            new NetworkCredential(
                                                 s_SmtpAuthUser,
                                                 s_SmtpAuthPassword);
                    }

                    client.SendAsync(mailMessage, mailMessage);

                }
            }
            catch (Exception e)
            {
                // increase counter for send errors and write traces
                s_SmtpSendErrorCounter++;

                // The inner exception message is added, because SMTP errors often carry the useful
                // detail there.
                string msg = e.Message;
                if (e.InnerException != null)
                    msg = msg + " | Inner: " + e.InnerException.Message;


                WriteTrace(TraceXLevel.Informational
                    , "SendTraceMail Exception nach SendAsync."
                    , typeof(TraceX).Name,
                    string.Format("Versuch: {0}, Msg: {1}",
                                  s_SmtpSendErrorCounter,
                                  msg),
                    null);

                // The "mail disabled" line is written when the counter reaches the limit in this
                // path; after that, the limit check above stops further attempts in the cycle.
                if (s_SmtpSendErrorCounter == s_SmtpMaxSendErrors)
                {
                    WriteTrace(TraceXLevel.Important,
                        "Mailversand deaktiviert (m_SmtpSendErrorCounter>=m_SmtpMaxSendErrors)",
                        typeof(TraceX).Name,
                        string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Alle besonderen HTML-Chars ersetzen.
        /// </summary>
        private static string NormalizeHtmlBody(string message)
        {
            // The ampersand is escaped first. Otherwise the ampersands introduced by "&lt;" and
            // "&gt;" would be escaped again. A null message would throw here.
            string result = message;
            result = result.Replace("&", "&amp;");
            result = result.Replace("<", "&lt;");
            result = result.Replace(">", "&gt;");

            return result;
        }

        /// <summary>
        /// Lists every process sorted by name as "name(title, ID n, memory KB, start time, CPU
        /// time)&lt;br /&gt;". For example, Id 42 gives "ID 42", and 12,345,678 private bytes give
        /// "12345 KB" by integer division.
        /// </summary>
        private static string GetProcesses()
        {
            string result = string.Empty;
            try
            {
                Process[] processes = Process.GetProcesses();

                var orderedByProcessName = processes.OrderBy(process => process.ProcessName);
                foreach (Process process in orderedByProcessName)
                {
                    string processName = string.Empty;
                    try
                    {
                        processName = process.ProcessName;
                        processName = processName + "(" + process.MainWindowTitle + ", " + process.Id.ToString("ID 0") + ", ";
                        processName = processName + (process.PrivateMemorySize64 / 1000).ToString("0 KB") + ", ";
                        processName = processName + process.StartTime + ", " + process.TotalProcessorTime;
                    }
                    catch (Exception exp)
                    {
                        // If the name itself could not be read, the line holds the error text; if
                        // a later property failed, the fields read so far are kept and no error
                        // text is added.
                        if (processName == string.Empty)
                        {
                            processName = processName + "Zugriffsfehler - " + exp.Message;
                        }
                    }

                    processName += ")<br />";

                    result += processName;
                }
            }
            catch (Exception exp)
            {
                // If listing the processes fails altogether, the exception text follows whatever
                // was collected.
                result += exp.ToString();
            }

            return result;
        }

        /// <summary>
        /// Runs when an asynchronous send completes. Failures raise the shared error counter,
        /// cancellations change nothing, and a success resets the counter to 0, so only failures
        /// without a success in between add up to the limit. For example, four failures followed by
        /// one success leave the counter at 0.
        /// </summary>
        private static void TraceMailClient_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // increase counter for send errors and write traces
                s_SmtpSendErrorCounter++;

                string msg = e.Error.Message;
                if (e.Error.InnerException != null)
                    msg = msg + " | Inner: " + e.Error.InnerException.Message;


                WriteTrace(TraceXLevel.Informational
                    , "SendTraceMail Exception nach TraceMailClient_SendCompleted"
                    , typeof(TraceX).Name,
                    string.Format("Versuch: {0}, Msg: {1}",
                                  s_SmtpSendErrorCounter,
                                  msg),
                    null);

                // Uses at-or-above, so the disabling line is also written for each failure past
                // the limit.
                if (s_SmtpSendErrorCounter >= s_SmtpMaxSendErrors)
                {
                    WriteTrace(TraceXLevel.Important,
                        "Mailversand deaktiviert (m_SmtpSendErrorCounter>=m_SmtpMaxSendErrors)",
                        typeof(TraceX).Name,
                        string.Empty, e.Error);

                    return;
                }
            }
            else
            {
                if (e.Cancelled)
                {
                    return;
                }
                else
                {
                    s_SmtpSendErrorCounter = 0;
                }
            }
        }

        /// <summary>
        /// Writes one line to the trace listeners, with the fields in this order: timestamp, level, category, message,
        /// argument, exception details, stack trace and, when OutputSender is set, sender. Each
        /// field ends with the separator, so empty fields still keep the column count.
        /// </summary>
        private static StringBuilder WriteTrace(TraceXLevel level, string message, string category, string argument, Exception exp, string sender = "")
        {
            // Worked example with no exception, no stack trace and OutputSender off:
            // "time;Level;cat;msg;arg;;;". Note that this method skips the level checks, so the
            // caller decides whether a line is written.
            StringBuilder sb = new StringBuilder();

            // Local time with a comma before the milliseconds.
            sb.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss,fff"));
            sb.Append(s_SeperatorChar);

            sb.Append(level.ToString());
            sb.Append(s_SeperatorChar);

            if (!string.IsNullOrEmpty(category))
            {
                sb.Append(category);
            }
            sb.Append(s_SeperatorChar);

            if (!string.IsNullOrEmpty(message))
            {
                NormalizeAndAppend(sb, message);
            }
            sb.Append(s_SeperatorChar);

            if (!string.IsNullOrEmpty(argument))
            {
                NormalizeAndAppend(sb, argument);
            }
            sb.Append(s_SeperatorChar);

            // With an exception, this column carries the exception text, an optional inner text
            // and, for PelranixException, an extra CodeLine column. The stack trace follows after
            // an added separator. Lines with exceptions therefore have more columns than lines
            // without.
            if (exp != null)
            {
                NormalizeAndAppend(sb, exp.ToString());
                if (exp.InnerException != null)
                    NormalizeAndAppend(sb, " <Inner: " + exp.InnerException.ToString() + ">");

                if (exp is PelranixException)
                {
                    var exception = (PelranixException)exp;
                    if (!string.IsNullOrWhiteSpace(exception.CodeLine))
                    {
                        sb.Append(s_SeperatorChar);
                        NormalizeAndAppend(sb, exception.CodeLine);
                    }
                }
                sb.Append(s_SeperatorChar);

                if (!string.IsNullOrEmpty(exp.StackTrace))
                {
                    NormalizeAndAppend(sb, exp.StackTrace);
                }
            }
            sb.Append(s_SeperatorChar);

            // The environment stack trace includes the TraceX frames of this call itself.
            if (s_WriteStackTrace || level >= s_StackTraceLevel)
            {
                NormalizeAndAppend(sb, Environment.StackTrace);
            }

            sb.Append(s_SeperatorChar);

            // The sender column exists only while OutputSender is on, so the column count changes
            // when that flag is switched.
            if (OutputSender)
            {
                if (!string.IsNullOrWhiteSpace(sender))
                {
                    sb.Append(sender);
                }

                sb.Append(s_SeperatorChar);
            }
            // Goes to every listener in Trace.Listeners, not only to the files opened here.
            Trace.WriteLine(sb.ToString());
            return sb;
        }

        /// <summary>
        /// Only the exact Environment.NewLine sequence becomes "__", and other line breaks pass
        /// through; both ';' and the separator become ','. A null text throws, so callers check for
        /// empty first.
        /// </summary>
        private static void NormalizeAndAppend(StringBuilder sb, string text)
        {
            sb.Append(text.Replace(Environment.NewLine, "__")
                .Replace(';', ',')
                .Replace(s_SeperatorChar, ','));
        }

        public static void WriteTraceHeader()
        {
        }

        public static void WriteSeperator(TraceXLevel level)
        {
            if (!CheckDoOutput(level))
            { return; }
        }

        public static void WriteSeperator(TraceXLevel level, string headline)
        {
            if (!CheckDoOutput(level))
            { return; }
        }

        /// <summary>
        /// A file name that is already registered is ignored. With createNew true the StreamWriter
        /// overwrites, otherwise it appends; Encoding.Default is used and AutoFlush writes through
        /// on every line. A missing directory or a locked file throws to the caller.
        /// </summary>
        private static void AddTraceFileListener(string fileName, bool createNew)
        {
            if (!s_OwnTraceListeners.ContainsKey(fileName))
            {
                var file = new StreamWriter(fileName, !createNew, Encoding.Default) { AutoFlush = true };

                TextWriterTraceListener ownLog = new TextWriterTraceListener(file);
                Trace.Listeners.Add(ownLog);
                s_OwnTraceListeners.Add(fileName, ownLog);

                // Only newly created files are remembered; reopened files are not added a second
                // time.
                if (createNew)
                    s_OwnTraceListenerFileNames.Add(fileName);
            }
        }

        /// <summary>
        /// Schreibt netzwerk-relevante Infos und alle System-Informationen in den
        /// Trace.
        /// </summary>
        public static void WriteSystemDatas(TraceXLevel traceXLevel)
        {
            // Every line uses Important, which CheckDoOutput lets through whenever TraceLevel is
            // anything but None. Reading the directory properties below builds the UNC paths if
            // they are still empty.
            WriteLine(TraceXLevel.Important, ApplicationVersionString, typeof(TraceX).Name);
            WriteLine(TraceXLevel.Important, CommonVersionString, typeof(TraceX).Name);

            WriteLine(TraceXLevel.Important, "PC Name: " + NetworkClientName
                                             + ", " + NetworkDnsName, typeof(TraceX).Name);
            WriteLine(TraceXLevel.Important, "IP: " + NetworkIp, typeof(TraceX).Name);
            WriteLine(TraceXLevel.Important, "MAC: " + NetworkMac, typeof(TraceX).Name);
            WriteLine(TraceXLevel.Important, "Systemstart vor: " + SystemUptimeString, typeof(TraceX).Name);

            WriteLine(TraceXLevel.Important, NetworkProgramDir, typeof(TraceX).Name);
            WriteLine(TraceXLevel.Important, NetworkTraceDir, typeof(TraceX).Name);
            WriteLine(TraceXLevel.Important, NetworkDataDir, typeof(TraceX).Name);
        }

        #region Hilfsmethoden
        private static bool CheckDoOutput(TraceXLevel level)
        {
            // Example: with TraceLevel Warning, a Warning passes through the first condition, and
            // Important passes through the second even if Warning ranks higher; a level below both
            // is dropped.
            if (level >= s_TraceLevel || (s_TraceLevel != TraceXLevel.None && level >= TraceXLevel.Important))
            {
                return true;
            }

            return false;
        }

        private static bool CheckDoEmail(TraceXLevel level)
        {
            // A plain at-or-above comparison with SmtpLevel; SmtpSendTraceMails is checked
            // separately by WriteLine.
            if (level >= s_SmtpLevel)
            {
                return true;
            }

            return false;
        }
        #endregion
    }    
}
