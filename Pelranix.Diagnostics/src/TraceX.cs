/*
 * Writes semicolon-separated trace lines through System.Diagnostics.Trace and can also send each
 * qualifying event as an HTML email. Every public WriteLine overload ends in the five-argument
 * WriteLine, which decides on its own whether to write the line and whether to send a mail.
 * WriteTrace formats the line, and SendTraceEmail fills the mail template. Host name, IP, MAC and
 * the UNC directory paths are cached in static fields by ReadNetworkParameters and then
 * ReadNetworkDirNames. That order matters because the directory paths embed the first IPv4
 * address. File listeners are tracked in two static collections, so SwitchListenerOffline and
 * SwitchListenerOnline can close and later reopen the same files.
 */
using Pelranix.GlobalInterfaces;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Reflection;
using System.IO;
using System.Management;

namespace Pelranix.Diagnostics
{
    public class TraceX
    {
        #region Const
        /// <summary>
        /// Category written on the lines this class logs about itself, such as level changes and
        /// mail failures.
        /// </summary>
        public const  string ConstCategoryTraceX               = "TraceX";
        // SeperatorChar
        private static readonly char TAB = ';';
        /// <summary>
        /// Separator placed between the columns of every trace line; TAB holds ';', so the output
        /// reads as CSV with semicolons.
        /// </summary>
        private static readonly char m_SeperatorChar = TAB;

        #endregion

        #region Variables
        // Trace output level
        private static Level                        m_TraceOutputLevel = Level.Debug;
        /// <summary>
        /// Maps each file name to the listener writing it, so one file never gets two listeners and
        /// all of them can be removed together.
        /// </summary>
        private static Dictionary<string, System.Diagnostics.TraceListener> m_OwnTraceListeners;
        /// <summary>
        /// Records only the files first created with createNew, so SwitchListenerOnline can reopen
        /// them in append mode after the map above is cleared.
        /// </summary>
        private static List<string>                     m_OwnTraceListenerFileNames; 

        // EMAIL
        private static Level m_SmtpSendEmailLevel = Level.Exception;

        // SMTP
        private static string   m_SmtpServer             = "mail.tracereport.example"; 
        private static string   m_SmtpAuthUser            = "";
        private static string   m_SmtpAuthPassword        = "";
        private static string[] m_SmtpReceipients         = {"support@tracereport.example"}; 
        private static bool     m_SmtpSendTraceMails      = false;
        private  static string   m_SmtpSubject             = "Trace Email {0} {1} ({2})";
        private  static string   m_SmtpFrom                = "debug@tracereport.example";
        /// <summary>
        /// Cap on counted mail failures; WriteLine stops sending once m_SmtpSendErrorCounter
        /// reaches it.
        /// </summary>
        private static int      m_SmtpMaxSendErrors       = 10;
        /// <summary>
        /// Raised by each synchronous or asynchronous send failure. Only a successful,
        /// non-cancelled asynchronous completion resets it to 0.
        /// </summary>
        private static int      m_SmtpSendErrorCounter    = 0;

        // Assembly
        private static string m_CompanyName     = string.Empty;
        private static string m_ApplicationName = string.Empty;

        // Network
        private static string m_NetworkDnsName      = string.Empty;

        /// <summary>
        /// Network values stay empty until ReadNetworkParameters or ReadNetworkDirNames fill them,
        /// and mails and WriteSystemDatas print them as they are.
        /// </summary>
        private static string m_NetworkMac          = string.Empty;
        private static string m_NetworkClientName   = string.Empty;
        private static string m_NetworkIp           = string.Empty;
        
        private static string m_NetworkTraceDir     = string.Empty;
        /// <summary>
        /// Only the first IPv4 address found is kept, and it becomes the host part of the UNC paths
        /// below.
        /// </summary>
        private static string m_NetworkFirstIpV4    = string.Empty;
        private static string m_NetworkProgramDir   = string.Empty;
        private static string m_NetworkDataDir      = string.Empty;

        // Stacktrace
        private static bool   m_WriteStackTrace    = false; // Stacktrace immer mitloggen
        /// <summary>
        /// When this or m_WriteStackTrace is set, WriteTrace appends Environment.StackTrace to
        /// every line, not only to Exception-level lines.
        /// </summary>
        private static bool   m_OutputStackTrace   = false; // Nur wenn Exception

        #endregion

        #region Events
        /// <summary>
        /// Raised from TraceMailClient_SendCompleted after the counter has been updated, so
        /// handlers see the post-send state.
        /// </summary>
        public static event  SendCompletedEventHandler SmtpSendCompleted;
        protected static void OnSmtpSendCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs args)
        {
            if (SmtpSendCompleted != null)
            {
                SmtpSendCompleted(sender, args);
            }
        }
        #endregion

        #region Properties
        public static  string SmtpSubject
        {
            get { return m_SmtpSubject; }
            set { m_SmtpSubject = value; }
        }

        public static Level SmtpSendEmailLevel
        {
            get { return m_SmtpSendEmailLevel; }
            set { m_SmtpSendEmailLevel = value; }
        }
        public static bool SmtpSendTraceMails
        {
            get { return m_SmtpSendTraceMails; }
            set { m_SmtpSendTraceMails = value; }
        }

        public static string SmtpAuthUser
        {
            get { return m_SmtpAuthUser; }
            set { m_SmtpAuthUser = value; }
        }

        public static string SmtpAuthPassword
        {
            get { return m_SmtpAuthPassword; }
            set { m_SmtpAuthPassword = value; }
        }

        public static bool WriteStackTrace
        {
            get { return m_WriteStackTrace; }
            set { m_WriteStackTrace = value; }
        }

        /// <summary>
        /// Splits the TimeSpan into components; for example, 26 hours, 3 minutes and 4 seconds
        /// gives "1d 2h 3m 4s".
        /// </summary>
        public static string SystemUptimeString
        {
            get
            {
                TimeSpan ts = SystemUptime;
                return string.Format("{0}d {1}h {2}m {3}s", ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
            }
        }

        /// <summary>
        /// Returns a zero TimeSpan when WMI fails, when no instance exists, or when no boot time
        /// parses. Exceptions from the query and from ParseCimDateTime are swallowed here.
        /// </summary>
        public static TimeSpan SystemUptime
        {
            get
            {
                TimeSpan ret = new TimeSpan();
                try
                {
                    ManagementClass mgntClass = new ManagementClass("Win32_OperatingSystem");
                    ManagementObjectCollection mgntObject = mgntClass.GetInstances();
                    foreach (ManagementObject obj in mgntObject)
                    {
                        string WMIBootTime = obj["LastBootUpTime"].ToString();
                        DateTime BootTime = ParseCimDateTime(WMIBootTime);
                        // Uses the first instance whose boot time parses and stops there; MinValue
                        // marks a boot time that could not be parsed.
                        if (BootTime != DateTime.MinValue)
                        {
                            ret = DateTime.Now - BootTime;
                            ret.Add(TimeSpan.FromDays(1)); 
                            break;
                        }
                    }
                }
                catch
                { }//Ignore Exceptions ;)
                return ret;
            }  
        }

        /// <summary>
        /// Parses a CIM datetime string from WMI, whose form is fourteen digits, a dot, fractional
        /// digits and a UTC offset. The offset is dropped, so the value is treated as local time.
        /// Returns MinValue for a null string or one without a dot.
        /// </summary>
        private static DateTime ParseCimDateTime(string wmiDate)
        {
            DateTime dt = DateTime.MinValue;
            if (wmiDate != null && wmiDate.IndexOf('.') != -1)
            {
                // Keeps the fourteen digits, the dot and three fractional digits, which makes 18
                // characters. Substring throws if fewer than three characters follow the dot, and
                // SystemUptime catches that.
                string removeKomma = wmiDate.Substring(0, wmiDate.IndexOf('.') + 4);
                if (removeKomma.Length == 18)
                {
                    int year = Convert.ToInt32(removeKomma.Substring(0, 4));
                    int month = Convert.ToInt32(removeKomma.Substring(4, 2));
                    int day = Convert.ToInt32(removeKomma.Substring(6, 2));
                    int hour = Convert.ToInt32(removeKomma.Substring(8, 2));
                    int minute = Convert.ToInt32(removeKomma.Substring(10, 2));
                    int second = Convert.ToInt32(removeKomma.Substring(12, 2));
                    // Characters 15 to 17 are the first three fractional digits, which is
                    // milliseconds; character 14 is the dot.
                    int millisecond = Convert.ToInt32(removeKomma.Substring(15, 3));
                    dt = new System.DateTime(year, month, day, hour, minute, second, millisecond);
                }
            }
            return dt;
        }

        public static string ApplicationName
        {
            get { return m_ApplicationName; }
            set
            {
                if (value != m_ApplicationName)
                {
                    m_ApplicationName = value;
                }
            }
        }
        public static string NetworkDnsName
        {
            get { return m_NetworkDnsName; }
        }

        public static string NetworkIp
        {
            get { return m_NetworkIp; }
        }

        public static string NetworkClientName
        {
            get { return m_NetworkClientName; }
        }

        public static string CompanyName
        {
            get { return m_CompanyName; }
            set { m_CompanyName = value; }
        }

        public static string SmtpFrom
        {
            get { return m_SmtpFrom; }
            set { m_SmtpFrom = value; }
        }

        /// <summary>
        /// Turns Build and Revision into a timestamp: Build counts days from the base date and
        /// Revision counts two-second steps. For example, Build 10 and Revision 100 give the base
        /// date plus 10 days plus 200 seconds. Any exception, such as a null version, yields the
        /// fallback text.
        /// </summary>
        public static string ConvertBuild2DateTime(Version version)
        {
            string ret = "unkown";
            try
            {
                // http://en.csharp-online.net/Date_and_Time%E2%80%94Converting_between_an_Assembly_Version_and_a_Timestamp
                DateTime dt = new DateTime(2000, 1, 1);
                // BUILD  - Kalendarisch codiert (Startwert 01.01.2000, Additionswert Tage)
                int Value_1 = version.Build;
                dt = dt.AddDays(Value_1);
                // REVISION  - Bintäre Addition (jede 2. Sekunde)
                int Value_2 = version.Revision;
                dt = dt.AddSeconds(Value_2 * 2);
                // The result depends on the current culture's date format. Dots and colons are
                // removed and spaces become '-', so the text is usable in a file name.
                ret = dt.ToString().Replace(".", string.Empty).Replace(":", string.Empty).Replace(" ", "-");
            }
            catch { }
            return ret;
        }

        public static string GetVersionStringWithTimeStamp(Version version)
        {
            return version.Major + "." + version.Minor + " Build: " + version.Build + "." + version.Revision + "/" + ConvertBuild2DateTime(version);
        }

        public static string ApplicationVersionString
        {
            get
            {
                try
                {
                    System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();
                    int id = process.Id;
                }
                catch { }
                // Uses the entry assembly's version, so the text describes the host application
                // rather than this library.
                return string.Format("{0} {1}", ApplicationName, GetVersionStringWithTimeStamp(Assembly.GetEntryAssembly().GetName().Version));
            }
        }
        #endregion

       

        /// <summary>
        /// Replaces every character that is not a letter, digit, punctuation or space with '-', so
        /// "a\tb" becomes "a-b". Dots, colons and '%' count as punctuation, so IP and MAC text
        /// survives.
        /// </summary>
        private static string NormalizeNetworkString(string source)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in source)
            {
                if (char.IsLetterOrDigit(c) || char.IsPunctuation(c) || c == ' ')
                {
                    sb.Append(c);
                } else
                {
                    sb.Append('-');
                }
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Must run before ReadNetworkDirNames, which needs m_NetworkFirstIpV4. Any exception stops
        /// the method, leaving the fields filled so far.
        /// </summary>
        public static void ReadNetworkParameters()
        {
            try
            {
                m_NetworkDnsName = NormalizeNetworkString(Dns.GetHostName());
                // The DNS lookup starts here, the machine name is read while it runs, and
                // EndGetHostAddresses then waits for the result.
                System.IAsyncResult asyncres = Dns.BeginGetHostAddresses(m_NetworkDnsName, null, null);
                m_NetworkClientName = NormalizeNetworkString(System.Environment.MachineName);
                IPAddress[] ips = Dns.EndGetHostAddresses(asyncres);
                foreach (IPAddress ip in ips)
                {
                    if (m_NetworkFirstIpV4 == string.Empty && ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        m_NetworkFirstIpV4 = ip.ToString();
                    }
                    // Appends to the existing value without resetting it, so each address is
                    // followed by a space, and a second call adds the addresses again.
                    m_NetworkIp = m_NetworkIp + NormalizeNetworkString(ip.ToString())+ " ";
                }

                string macAddresses = string.Empty;
                // GetMACAddresses returns at most one address, so this normally yields that
                // address plus a trailing space.
                foreach (string macAdress in GetMACAddresses())
                {
                    macAddresses += macAdress + " ";
                }
                m_NetworkMac = NormalizeNetworkString(macAddresses);
            }
            catch { }
        }

        /// <summary>
        /// Turns local paths into administrative-share UNC paths on the first IPv4 address. For
        /// example, C:\Trace on host H becomes \\H\C$\Trace. If ReadNetworkParameters has not run,
        /// the host part is empty.
        /// </summary>
        public static void ReadNetworkDirNames()
        {
            m_NetworkTraceDir = Directories.Trace.FullName;
            // DosPath zu UNC
            m_NetworkTraceDir = m_NetworkTraceDir.Replace(':', '$');
            m_NetworkTraceDir = "\\\\" + m_NetworkFirstIpV4 + "\\" + m_NetworkTraceDir;

            m_NetworkDataDir = Directories.Data.FullName;
            m_NetworkDataDir = m_NetworkDataDir.Replace(':', '$');
            m_NetworkDataDir = "\\\\" + m_NetworkFirstIpV4 + "\\" + m_NetworkDataDir;

            // The program directory is the folder of the current process's main module.
            m_NetworkProgramDir = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            m_NetworkProgramDir = m_NetworkProgramDir.Replace(':', '$');
            m_NetworkProgramDir ="\\\\" + m_NetworkFirstIpV4 + "\\" + m_NetworkProgramDir;

        }

        /// <summary>
        /// Returns the MAC address of the first IP-enabled adapter only, or an empty array if none
        /// is found or WMI throws.
        /// </summary>
        public static string[] GetMACAddresses()
        {
            System.Collections.Generic.List<string> ret = new System.Collections.Generic.List<string>();
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"])
                    {
                        ret.Add(mo["MacAddress"].ToString());
                        break;
                    }
                    // Only adapters passed over are disposed here; the matching one is left by the
                    // break above.
                    mo.Dispose();
                }
            }
            catch {
                // nix tun, nur keine exceptionsu erzeugen
            }
            return ret.ToArray();
        }

        public static bool OutputStackTrace
        {
            set { m_OutputStackTrace = value; }
            get { return m_OutputStackTrace; }
        }

        public static bool OwnTraceListenerExist
        {
            get
            {
                // Counts every listener in Trace.Listeners, not only those added here. A process
                // with the default listener plus any one other listener also returns true.
                return System.Diagnostics.Trace.Listeners.Count>1;
            }
        }

        // .NET Trace Ausgabe einschalten
        public static Level TraceOutputLevel
        {
            get { return m_TraceOutputLevel; }
            set
            {
                // Moving to None closes all file listeners, and leaving None reopens the recorded
                // files in append mode. A change between two non-None levels touches no listener.
                if (value != m_TraceOutputLevel)
                {
                    if (value == Level.None)
                    {
                        SwitchListenerOffline();
                    }
                    else if (m_TraceOutputLevel == Level.None)
                    {
                        SwitchListenerOnline();
                    }
                    m_TraceOutputLevel = value;
                    // Logged through the normal WriteLine path, so CheckDoOutput and the mail
                    // rules still decide whether this line appears or is mailed.
                    WriteLine(Level.Important, ConstCategoryTraceX, "TraceOutputLevel changed", value.ToString() );
                }
            }
        }

        /// <summary>
        /// Produces year-month-day, a space, then hour-minute-second-millisecond, every part
        /// zero-padded and joined by dashes, so the text has no colons or dots.
        /// </summary>
        public static string DateTimeToFileName(DateTime date)
        {
            return date.Year.ToString("0000") + "-"
            + date.Month.ToString("00") + "-"
            + date.Day.ToString("00") + " "
            + date.Hour.ToString("00") + "-"
            + date.Minute.ToString("00") + "-"
            + date.Second.ToString("00") + "-"
            + date.Millisecond.ToString("000");
        }

        #region Construktor
        /// <summary>
        /// Resets all state, then reads the title and company from the entry assembly. If that
        /// fails, the exception message goes only to Debug output and both names stay empty.
        /// </summary>
        static TraceX()
        {
            m_OwnTraceListeners = new Dictionary<string, System.Diagnostics.TraceListener>();
            m_OwnTraceListenerFileNames = new List<string>();

            // Assembly
            m_CompanyName = string.Empty;
            m_ApplicationName = string.Empty;

            // Network
            m_NetworkDnsName = string.Empty;
            m_NetworkMac = string.Empty;
            m_NetworkClientName = string.Empty;
            m_NetworkIp = string.Empty;

            m_NetworkTraceDir = string.Empty;
            m_NetworkFirstIpV4 = string.Empty;
            m_NetworkProgramDir = string.Empty;
            m_NetworkDataDir = string.Empty;

            // Stacktrace
            m_WriteStackTrace = false; // Stacktrace immer mitloggen
            m_OutputStackTrace = false; // Nur wenn Exception
            try
            {
                Assembly assembly = Assembly.GetEntryAssembly();
                foreach (Attribute attr in Attribute.GetCustomAttributes(assembly))
                {
                    // dann noch Applikationsabhängig 
                    // wenn attr == AssemblyTitleAttribute
                    if (attr.GetType() == typeof(System.Reflection.AssemblyTitleAttribute))
                    {
                        AssemblyTitleAttribute titleAttr = (AssemblyTitleAttribute)attr;
                        m_ApplicationName = titleAttr.Title;
                    }
                    // wenn attr == AssemblyCompanyAttribute
                    if (attr.GetType() == typeof(System.Reflection.AssemblyCompanyAttribute))
                    {
                        AssemblyCompanyAttribute titleAttr = (AssemblyCompanyAttribute)attr;
                        m_CompanyName = titleAttr.Company;
                    }
                }
            } catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine (ex.Message);
            }
        }

        ~TraceX()
        {
        }
        #endregion

      
        #region AddingListeners

        // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemDiagnosticsTraceClassTopic.asp
        public static void AddTraceFileListener()
        {
            // The default file is a .csv in the Trace directory named from ApplicationName and the
            // current time, so each call normally starts a new file.
            AddTraceFileListener(String.Format("{0}\\{1}-{2}.csv",Directories.Trace.FullName,ApplicationName, DateTimeToFileName(DateTime.Now)));
        }

        public static void AddTraceFileListener(string fileName)
        {
            AddTraceFileListener(fileName, true);
        }

        /// <summary>
        /// A createNew value of true opens the file for overwrite and records its name; false
        /// appends and records nothing. Either way, a file name already in the map is ignored, so a
        /// file never gets two listeners.
        /// </summary>
        private static void AddTraceFileListener(string fileName, bool createNew)
        {
            if (!m_OwnTraceListeners.ContainsKey(fileName))
            {
            // neue Datei wenn vorher noch nichts war

                // File Parameter einrichten
                StreamWriter file = new StreamWriter(fileName, !createNew, System.Text.Encoding.Default);
                // AutoFlush writes each line to disk at once, so the file stays complete if the
                // process ends unexpectedly.
                file.AutoFlush = true;

                // zusätzliche Ausgabe in File
                System.Diagnostics.TextWriterTraceListener fileListener = new System.Diagnostics.TextWriterTraceListener(file);
                System.Diagnostics.Trace.Listeners.Add(fileListener);
                m_OwnTraceListeners.Add(fileName, fileListener);
                if (createNew)
                {
                    m_OwnTraceListenerFileNames.Add(fileName);
                }
            }
        }

        /// <summary>
        /// Detaches, closes and disposes every own listener. The recorded file names are kept, so a
        /// later SwitchListenerOnline reopens them.
        /// </summary>
        public static void RemoveOwnTraceFileListeners()
        {
            // Listeners löschen
            foreach (System.Diagnostics.TraceListener tl in m_OwnTraceListeners.Values)
            {
                System.Diagnostics.Trace.Listeners.Remove(tl);
                tl.Close();
                tl.Dispose();
            }
            m_OwnTraceListeners.Clear();
        }

        /// <summary>
        /// Performs the same steps as RemoveOwnTraceFileListeners; TraceOutputLevel calls it when
        /// the level becomes None.
        /// </summary>
        public static void SwitchListenerOffline()
        {
            foreach (System.Diagnostics.TraceListener tl in m_OwnTraceListeners.Values)
            {
                System.Diagnostics.Trace.Listeners.Remove(tl);
                tl.Close(); 
                tl.Dispose();  
            }
            m_OwnTraceListeners.Clear();
        }
        public static void SwitchListenerOnline()
        {
            foreach (string fileName in m_OwnTraceListenerFileNames)
            {
                // Reopens each recorded file in append mode, so earlier lines are kept and no new
                // names are recorded.
                AddTraceFileListener(fileName, false);
            }
        }
        #endregion

        #region WriteLine
        public static bool CheckDoOutput(Level level)
        {
            // A line passes when it is at or above TraceOutputLevel, or when it is at least
            // Important and the level is not None. Important lines therefore get through a
            // stricter non-None level.
            return level >= m_TraceOutputLevel || (m_TraceOutputLevel != Level.None && level >= Level.Important);
        }

        /// <summary>
        /// Written directly through Trace with no level check, so it appears whenever any listener
        /// is attached.
        /// </summary>
        public static void WriteTraceHeader()
        {
            System.Diagnostics.Trace.WriteLine("Date" + m_SeperatorChar + "Level" + m_SeperatorChar + "Category" + m_SeperatorChar + "Message" + m_SeperatorChar + "Argument" + m_SeperatorChar + "StackTrace" + m_SeperatorChar + "Exception");
        }
        /// <summary>
        /// No CSV columns are produced; the line is only a timestamp in the culture's default
        /// format, one separator and a row of asterisks.
        /// </summary>
        public static void WriteSeperator(Level level)
        {
            if (CheckDoOutput(level))
            {
                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + TAB + "**************************************************************");
            }
        }

        public static void WriteSeperator(Level level, string headline)
        {
            if (CheckDoOutput(level))
            {
                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + TAB + "**************** " + headline + " ***************************");
            }
        }

        /// <summary>
        /// Each line goes through WriteLine at Information level, so it is filtered by
        /// TraceOutputLevel. The network values are empty unless ReadNetworkParameters and
        /// ReadNetworkDirNames ran first.
        /// </summary>
        public static void WriteSystemDatas()
        {
            // Systemdaten
            TraceX.WriteLine(Level.Information, "Start", ApplicationVersionString);
            TraceX.WriteLine(Level.Information, "Start", "PC Name: " + NetworkClientName + ", " + NetworkDnsName);
            TraceX.WriteLine(Level.Information, "Start", "IP: " + NetworkIp);
            TraceX.WriteLine(Level.Information, "Start", "MAC: " + m_NetworkMac);
            TraceX.WriteLine(Level.Information, "Start", "Systemstart vor: " + SystemUptimeString);
            TraceX.WriteLine(Level.Information, "Start", m_NetworkProgramDir);
            TraceX.WriteLine(Level.Information, "Start", m_NetworkTraceDir);
            TraceX.WriteLine(Level.Information, "Start", m_NetworkDataDir);
        }

        public static void Flush()
        {
            System.Diagnostics.Trace.Flush();
        }

        // Verschiedene Fehlermeldungen
        public static void WriteLine_old(Level level, string message, string category)
        {
            // The _old overloads take the message before the category and swap them into the order
            // WriteLine expects.
            WriteLine(level, category, message, null, null);
        }

        public static void WriteLine_old(Level level, string message, string argument, string category)
        {
            WriteLine(level, category, message, argument, null);
        }

        public static void WriteLine_old(Level level, string message, string argument, string category, Exception exp)
        {
            WriteLine(level, category, message, argument, exp);
        }

        public static void WriteLine(Level level, string message)
        {
            WriteLine(level, "", message, "", null);
        }

        public static void WriteLine(Level level, string category, string message)
        {
            WriteLine(level, category, message, "", null);
        }

        public static void WriteLine(Level level, string category, string message, string argument)
        {
            WriteLine(level, category, message, argument, null);
        }

        public static void WriteLine(Level level, string category, string message, Exception exp)
        {
            WriteLine(level, category, message, "", exp);
        }

        /// <summary>
        /// Writing and mailing are decided independently, so an event filtered out of the trace can
        /// still be mailed when its level reaches SmtpSendEmailLevel.
        /// </summary>
        public static void WriteLine(Level level, string category, string message, string argument, Exception exp)
        {
            StringBuilder sb = new StringBuilder();
            // Nur Verarbeiten wenn OutputLevel gesetzt ist
            if (CheckDoOutput(level))
            {
                WriteTrace(level, message, category, argument, exp);
            }   

            // min 1 Fehlermeldung die gesendet werden soll
            if (m_SmtpSendTraceMails && m_SmtpSendErrorCounter < m_SmtpMaxSendErrors )
            { 

                // Send Email if Email was enabled and level is greater or eual than SendEmailLevel
                if (CheckDoEmail(level))
                {
                    // A mail is sent only when mails are enabled, fewer than m_SmtpMaxSendErrors
                    // failures are counted, and CheckDoEmail passes. With the cap of 10, the tenth
                    // failure stops further mails from WriteLine.
                    SendTraceEmail(level, message, category, argument, exp);
                }
            }
        }

        /// <summary>
        /// Mail threshold: level at or above SmtpSendEmailLevel, which is Exception by default.
        /// </summary>
        private static bool CheckDoEmail(Level level)
        {
            return level>=m_SmtpSendEmailLevel;
        }
        #endregion

        // http://msdn2.microsoft.com/en-us/library/1995x0ye.aspx
        // http://www.esreality.com/index.php?a=post&id=843826
        // http://www.microsoft.com/MSDN/TechEvents/NETOnline/otherEvents/EmailNotifications.asp
        public static bool SendTraceEmail(Level level, string message, string category, string argument, Exception exp, string argument2nd = "", string postSubject = "", bool sendAsync=false)
        {
            // Can be called directly, and it checks neither m_SmtpSendTraceMails nor the failure
            // cap. Null message, category or argument2nd throws and is handled below as a send
            // failure, while a null argument is replaced with empty text.
            try
            {
                message = message.Replace(Environment.NewLine, "<br />");
                category = category.Replace(Environment.NewLine, "<br />");
                argument = (argument ?? string.Empty).Replace(Environment.NewLine, "<br />");
                argument2nd = argument2nd.Replace(Environment.NewLine, "<br />");

                // Uses WriteTrace directly, so this progress line is written regardless of
                // TraceOutputLevel.
                WriteTrace(Level.Informational, "Start Mailsending", ConstCategoryTraceX, string.Empty, null);
                // http://www.codeproject.com/cs/guestbooks/sendemailsmtp_SmtpClient.asp

                MailMessage msg = new MailMessage();
                msg.From = new MailAddress(m_SmtpFrom);
                foreach (string to in m_SmtpReceipients)
                {
                    msg.To.Add(new MailAddress(to));
                }

                // AssemblyInfo
                string assemblyInfo = ApplicationVersionString;

                // PC-Info
                string pcInfo = string.Empty;
                pcInfo += m_NetworkClientName + ", ";
                pcInfo += m_NetworkDnsName + "<br />";
                pcInfo += m_NetworkIp + "<br />";
                pcInfo += m_NetworkMac + "<br />";

                // Application uptime
                TimeSpan processUptime = TimeSpan.FromMilliseconds(System.Environment.TickCount);

                // Verzeichnisse
                string dirInfo = string.Empty;
                dirInfo += "<a href=\"file:///" + m_NetworkProgramDir + "\">" + m_NetworkProgramDir + "</a><br />";
                dirInfo += "<a href=\"file:///" + m_NetworkTraceDir + "\">" + m_NetworkTraceDir + "</a><br />";
                dirInfo += "<a href=\"file:///" + m_NetworkDataDir + "\">" + m_NetworkDataDir + "</a><br />";

                // Benutzer
                string userInfo = string.Format("{0}\\{1}", Environment.UserDomainName, Environment.UserName);

                // The subject gets ApplicationName, postSubject, level, client name and user info
                // as arguments 0 to 4. The default subject format uses only the first three.
                msg.Subject = string.Format(m_SmtpSubject, ApplicationName, postSubject, level, m_NetworkClientName, userInfo);

                // nachricht erstellen
                string messageBody = Pelranix.GlobalInterfaces.Properties.Resources.TraceSmtpHtmlBody;

                // Benutzerdaten
                messageBody = messageBody.Replace("{0a}", "Application");
                // Each label placeholder such as "{0a}" and its value placeholder such as "{0}"
                // are replaced separately. "{1}" does not match inside "{10}", because its closing
                // brace must follow the 1 directly.
                messageBody = messageBody.Replace("{0}", ApplicationName);

                messageBody = messageBody.Replace("{1a}", "Adressen");
                messageBody = messageBody.Replace("{1}", pcInfo);
                messageBody = messageBody.Replace("{2a}", "TraceLevel");
                messageBody = messageBody.Replace("{2}", level.ToString());
                messageBody = messageBody.Replace("{3a}", "Kategorie");
                messageBody = messageBody.Replace("{3}", category);
                messageBody = messageBody.Replace("{4a}", "Nachricht");
                messageBody = messageBody.Replace("{4}", message);
                messageBody = messageBody.Replace("{5a}", "Argument");
                messageBody = messageBody.Replace("{5}", argument);
                messageBody = messageBody.Replace("{6a}", "Ausnahme");
                messageBody = messageBody.Replace("{6}", (exp != null) ? exp.ToString().Replace(Environment.NewLine, "<br />") : string.Empty);
                messageBody = messageBody.Replace("{7a}", "Datum");
                messageBody = messageBody.Replace("{7}", System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"));
                messageBody = messageBody.Replace("{8a}", "Assembly");
                messageBody = messageBody.Replace("{8}", assemblyInfo);
                messageBody = messageBody.Replace("{9a}", "Programmstart vor");
                messageBody = messageBody.Replace("{9}", processUptime.ToString());
                messageBody = messageBody.Replace("{10a}", "Systemstart vor");
                messageBody = messageBody.Replace("{10}", SystemUptimeString.ToString());
                messageBody = messageBody.Replace("{11a}", "Verzeichnisse");
                messageBody = messageBody.Replace("{11}", dirInfo);
                messageBody = messageBody.Replace("{12a}", "Benutzer");
                messageBody = messageBody.Replace("{12}", userInfo);
                messageBody = messageBody.Replace("{13a}", "zweites Argument");
                messageBody = messageBody.Replace("{13}", argument2nd);

                // alles löschen was übrig blieb
                for (int i = 14; i <= 23; i++)
                {
                    // Clears placeholders 14 to 23 that the template may contain, so no unfilled
                    // markers reach the recipient.
                    messageBody = messageBody.Replace("{" + i.ToString() + "a}", string.Empty);
                    messageBody = messageBody.Replace("{" + i.ToString() + "}", string.Empty);
                }


                // http://stackoverflow.com/questions/7255041/sending-email-using-c-sharp-asynchronously-using-smtpclient-sendasync

                AlternateView html = AlternateView.CreateAlternateViewFromString(messageBody, System.Text.Encoding.UTF8, "text/html");

                msg.AlternateViews.Add(html);

                SmtpClient smtpClient = new SmtpClient(m_SmtpServer);
                // SmtpClient raises SendCompleted only for SendAsync, so this handler tracks
                // asynchronous results only. Synchronous failures are counted in the catch below.
                smtpClient.SendCompleted += new SendCompletedEventHandler(TraceMailClient_SendCompleted);
                // Authentification
                if (!string.IsNullOrEmpty(m_SmtpAuthPassword) && !string.IsNullOrEmpty(m_SmtpAuthUser))
                {
                    // Explicit credentials are used only when both user and password are set;
                    // otherwise the client uses the default credentials of the process.
                    smtpClient.Credentials = new NetworkCredential(m_SmtpAuthUser, m_SmtpAuthPassword);
                } else
                {
                    smtpClient.UseDefaultCredentials = true;
                }

                // Send or SendAsync
                if (sendAsync) smtpClient.SendAsync(msg, msg);
                else smtpClient.Send(msg);
                    
                // For an asynchronous send, true means only that sending started; later failures
                // reach TraceMailClient_SendCompleted.
                return true;
            }
            catch (Exception ex)
            {
                // LastException is set only here, for synchronous or setup failures, and
                // asynchronous errors do not update it.
                m_LastException = ex;
                m_SmtpSendErrorCounter++;
                WriteTrace(Level.Exception, "SendTraceMail Exception nach SendAsync.", ConstCategoryTraceX, "Versuch: " + m_SmtpSendErrorCounter.ToString(), ex);
                // This only reports reaching the cap; the stop itself comes from WriteLine's
                // counter check.
                if (m_SmtpSendErrorCounter >= m_SmtpMaxSendErrors)
                {
                    WriteTrace(Level.Important, "Mailversand deaktiviert (m_SmtpSendErrorCounter>=m_SmtpMaxSendErrors)", ConstCategoryTraceX, string.Empty, ex);
                }
                return false;
            }
        }
        /// <summary>
        /// Holds the latest exception caught while building or synchronously sending a mail, and
        /// stays null until one occurs.
        /// </summary>
        private static Exception m_LastException;
        public static Exception LastException
        {
            get { return m_LastException; }
        }

        // http://stackoverflow.com/questions/5984337/how-to-check-whether-an-exception-is-due-to-lost-internet-or-network-connectivi
        private static void TraceMailClient_SendCompleted(Object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // An error adds to the counter and a successful completion resets it to 0, which lets
            // WriteLine send again. A cancelled send changes nothing.
            if (e.Error != null)
            {
                m_SmtpSendErrorCounter++;
                WriteTrace(Level.Exception, "SendTraceMail Exception nach SendAsync.", ConstCategoryTraceX, "Versuch: " + m_SmtpSendErrorCounter.ToString(), e.Error);
                if (m_SmtpSendErrorCounter >= m_SmtpMaxSendErrors)
                {
                    WriteTrace(Level.Important, "Mailversand deaktiviert (m_SmtpSendErrorCounter>=m_SmtpMaxSendErrors)", ConstCategoryTraceX, string.Empty, e.Error);
                }
                
            } 
            else if (!e.Cancelled)
            {
                // OK
                // http://support.microsoft.com/kb/320426
                m_SmtpSendErrorCounter = 0;
            }
         
            // Events weiterleiten
            OnSmtpSendCompleted(sender, e);
        }

        /// <summary>
        /// Writes one line whatever the level, so callers must filter with CheckDoOutput first.
        /// Columns are date, level, category, message, argument, then exception text and exception
        /// stack trace only when exp is set, then the current stack trace. An exception line
        /// therefore has one more column than other lines. Empty or null fields leave empty
        /// columns.
        /// </summary>
        private static StringBuilder WriteTrace(Level level, string message, string category, string argument, Exception exp)
        {
            StringBuilder tmp = new StringBuilder();
            tmp.Append(System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss,fff"));
            tmp.Append(m_SeperatorChar); 
            
            
            
            tmp.Append(level.ToString());
            tmp.Append(m_SeperatorChar); 
            
            if (category != null && category != string.Empty)
            {
                tmp.Append(category);
            }
            tmp.Append(m_SeperatorChar); 
            
            if (message != null && message != string.Empty)
            {
                NormalizeAndAppend(tmp, message);
            }
            tmp.Append(m_SeperatorChar); 
            
            if (argument != null && argument != string.Empty)
            {
                NormalizeAndAppend(tmp, argument);
            }
            tmp.Append(m_SeperatorChar); 
            
            if (exp != null)
            {
                // Exception text and its own stack trace are each cleaned of newlines and
                // semicolons so they stay inside their columns.
                NormalizeAndAppend(tmp, exp.ToString());
                tmp.Append(m_SeperatorChar); 

                if (!string.IsNullOrEmpty(exp.StackTrace))
                { 
                    NormalizeAndAppend(tmp, exp.StackTrace);
                }
            }
            tmp.Append(m_SeperatorChar); 
            
            // StackTrace nur im Fehlerfall und wenn nichts da ist
            if (m_WriteStackTrace || m_OutputStackTrace || level >= Level.Exception)
            {
                // Written for every Exception-level line or when WriteStackTrace or
                // OutputStackTrace is set. It includes this method's own frames.
                NormalizeAndAppend(tmp, Environment.StackTrace);
            }
            // Environment.StackTrace includes the frames of this method and of the WriteLine chain
            // above it.
            tmp.Append(m_SeperatorChar);
            
            System.Diagnostics.Trace.WriteLine(tmp.ToString());
            
            // Exception lines are flushed at once, so they reach listeners without AutoFlush even
            // if the process ends right after.
            if (level == Level.Exception)
            {
                System.Diagnostics.Trace.Flush();
            }
            // Every caller here ignores the returned builder; the line has already gone to Trace.
            return tmp;
        }
        private static void NormalizeAndAppend(StringBuilder sb, string text)
        {
            // Keeps free text from breaking the one-line CSV layout. For example, "a;b" followed
            // by a newline and "c" becomes "a,b__c".
            sb.Append(text.Replace(Environment.NewLine, "__").Replace(';', ','));
        }
    }


}
