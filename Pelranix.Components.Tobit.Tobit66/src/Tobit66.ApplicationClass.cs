/*
 * Sets up the connection to a running David InfoCenter and creates the logged-on Account. The
 * constructor first runs CheckPreRequisites and throws the collected MapiNoConnectionException if
 * any check failed, then creates the DavidAPI object, demands version 6.6 and calls Logon. Logon
 * runs the David logon on a thread-pool thread, waits up to ten seconds, then logs into the
 * Tobit66Libary DLL, reads the standard folder names and wraps the account. m_InternalTobitAccount
 * is the state shared between the pool thread, which writes it, and Logon, which reads it after
 * the wait.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UserBreak = Pelranix.Components.Tools.UserBreak;

namespace Pelranix.Components.Tobit.Tobit66
{
    public class ApplicationClass : IApplicationClass
    {
        #region Fields (14) 

        /// <summary>
        /// Written by TobitLogonThread on a pool thread and read by Logon and GetStandardName; it
        /// stays null if the David logon fails or has not finished.
        /// </summary>
        private DvApi32.Account m_InternalTobitAccount = null;
        /// <summary>
        /// Internal so Account can read its description and version; released in Dispose.
        /// </summary>
        internal DvApi32.DavidAPI m_DavidApi = null;
        private IAccount m_CurrentAccount = null;
        private int m_VersionMajor;
        private int m_VersionMinor;
        /// <summary>
        /// Both values come from the constructor and are passed to Tobit66Libary during Logon.
        /// </summary>
        private bool m_Tobit66LibaryDebugOutput;
        private string m_T2ex66LogFileName;
        private string m_TobitDescription = string.Empty;
        #region Standard folder names
        /// <summary>
        /// Folder display names stay empty until a Logon reaches SetStandardNames.
        /// </summary>
        private string m_StandardNameInbox = string.Empty;
        private string m_StandardNameDraft = string.Empty;
        private string m_StandardNameSent = string.Empty;
        private string m_StandardNameOutbox = string.Empty;
        private string m_StandardNameContact = string.Empty;
        private string m_StandardNameCalendar = string.Empty;
        private string m_StandardNameNote = string.Empty;
        private string m_StandardNameTask = string.Empty;
        private string m_StandardNameJunk = string.Empty;
        private string m_StandardNameDeleted = string.Empty;
        private string m_StandardNameTrash = string.Empty;
        #endregion Standard folder names
        /// <summary>
        /// Collects the outcome of every startup check and of the logon step; it is also the
        /// exception object thrown when one of them fails, so callers can read the details from
        /// VerifyMapiConnectionTest or from the caught exception.
        /// </summary>
        private MapiInterface.MapiNoConnectionException m_VerifyMapiConnectionTest;

        #endregion Fields 

        #region Properties (12) 

        public string StandardNameInbox
        {
            get { return m_StandardNameInbox; }
        }

        public string StandardNameDraft
        {
            get { return m_StandardNameDraft; }
        }

        public string StandardNameSent
        {
            get { return m_StandardNameSent; }
        }

        public string StandardNameOutbox
        {
            get { return m_StandardNameOutbox; }
        }

        public string StandardNameContact
        {
            get { return m_StandardNameContact; }
        }

        public string StandardNameCalendar
        {
            get { return m_StandardNameCalendar; }
        }

        public string StandardNameNote
        {
            get { return m_StandardNameNote; }
        }

        public string StandardNameTask
        {
            get { return m_StandardNameTask; }
        }

        public string StandardNameJunk
        {
            get { return m_StandardNameJunk; }
        }

        public string StandardNameDeleted
        {
            get { return m_StandardNameDeleted; }
        }

        public string StandardNameTrash
        {
            get { return m_StandardNameTrash; }
        }

        #endregion Properties 

        #region Methods (7) 

        /// <summary>
        /// Reads display names from the account's special archives; the task name is a fixed
        /// literal and is not queried. Any folder whose lookup fails keeps an empty name.
        /// </summary>
        private void SetStandardNames()
        {
            //We find our specific standard archives
            m_StandardNameCalendar = GetStandardName(DvApi32.DvArchiveTypes.dvatCalendar);
            m_StandardNameContact = GetStandardName(DvApi32.DvArchiveTypes.dvatAddresses);
            m_StandardNameDeleted = GetStandardName(DvApi32.DvArchiveTypes.dvatDeleted);
            m_StandardNameDraft = GetStandardName(DvApi32.DvArchiveTypes.dvatDrafts);
            m_StandardNameInbox = GetStandardName(DvApi32.DvArchiveTypes.dvatInbox);
            m_StandardNameSent = GetStandardName(DvApi32.DvArchiveTypes.dvatSentMail);
            m_StandardNameTask = "Aufgaben";
        }

        /// <summary>
        /// Uses m_InternalTobitAccount, so it must run after a successful David logon. Any
        /// exception is swallowed and yields an empty string; the archive object is released once
        /// its name is read.
        /// </summary>
        private string GetStandardName(DvApi32.DvArchiveTypes folderType)
        {
            var standardName = string.Empty;
            
            try
            {
                var standardFolder = m_InternalTobitAccount.GetSpecialArchive(folderType);
                standardName = standardFolder.DisplayName;
                while (standardFolder != null && Pelranix.GlobalInterfaces.ComRelease.Release(standardFolder) > 0);
                standardFolder = null;
            }
            catch
            {
            }

            return standardName;
        }



        public MapiInterface.MapiNoConnectionException VerifyMapiConnectionTest
        {
            get { return m_VerifyMapiConnectionTest; }
        }

        /// <summary>
        /// The order matters: prerequisites are checked before any DavidAPI object is kept, the
        /// version check comes before Logon, and a failed or null logon throws, so a constructed
        /// object always has CurrentAccount set.
        /// </summary>
        public ApplicationClass(bool tobit66LibaryDebugOutput, string t2ex66LogFileName)
        {
            this.m_VerifyMapiConnectionTest = new MapiInterface.MapiNoConnectionException(string.Empty);
            // Details produced by CheckPreRequisites on a separate exception are copied into this
            // one, so HasError sees them.
            m_VerifyMapiConnectionTest.DetailList.AddRange(CheckPreRequisites());

            if (m_VerifyMapiConnectionTest.HasError())
            {
                throw m_VerifyMapiConnectionTest;
            }

            this.m_Tobit66LibaryDebugOutput = tobit66LibaryDebugOutput;
            this.m_T2ex66LogFileName = t2ex66LogFileName;
            m_DavidApi = new DvApi32.DavidAPIClass();
            m_VersionMajor = m_DavidApi.MajorVersion;
            m_VersionMinor = m_DavidApi.MinorVersion;
            this.m_TobitDescription = m_DavidApi.Description;
            // Only major 6 with minor 6 is accepted; 6.5 or 7.0 throws WrongVersionException
            // carrying the expected and actual numbers.
            if (m_VersionMajor != 6 || m_VersionMinor != 6)
            {
                throw new MapiInterface.WrongVersionException("Wrong Tobit Wrapper Assembly", 6, 6, m_VersionMajor, m_VersionMinor);
            }
            else
            {
                Exception ex = null;

                // The logon detail is added with its success text and overwritten with failure
                // text below only when no account results.
                MapiInterface.MapiNoConnectionException.Details details = 
                    m_VerifyMapiConnectionTest.AddDetailException("Tobit Logon", "Die Anmeldung am Tobit-Server verlief erfolgreich.");
                try
                {
                    m_CurrentAccount = Logon();
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex1)
                {
                    // Failures inside Logon, including the Tobit66Exceptions it throws, are traced
                    // and kept as the inner exception of the logon detail instead of being thrown
                    // directly.
                    System.Diagnostics.Trace.WriteLine("MigrationDataSet.TobitServer;SetTobitServer;Fehler beim Login in Tobit;" + ex1.ToString());
                    ex = ex1;
                    m_CurrentAccount = null;
                }
                if (m_CurrentAccount == null)
                {
                    details.SetDetails("Die Anmeldung am Tobit-Server verlief nicht erfolgreich.",
                        "Verbindung zum Tobit-Server gestört",
                        "Dieser Fehler tritt in der Regel nach einem erfolgreichen Start des Infocenters auf. Nach dem Start wurde aber die Verbindung zum David-Server getrennt, so dass ein neuer Login nicht erfolgreich durchgeführt werden kann.\n\nVersuchen Sie, das Infocenter erneut zu starten und testen Sie den vollen Zugriff auf Archive und Elemente.",
                        "T2EX-Start-Kontrolle",
                        ex);
                    throw m_VerifyMapiConnectionTest;
                }
            }
        }

        /// <summary>
        /// Releases only the DavidAPI object; the account returned by Logon is not released here.
        /// </summary>
        public void Dispose()
        {
            while (m_DavidApi != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_DavidApi) > 0) ;
            m_DavidApi = null;
        }

        /// <summary>
        /// Runs two checks and returns their details. The first detail starts in error and is
        /// cleared only when a process whose name lower-cased equals dvwin32 is found; the second
        /// succeeds if a DavidAPIClass instance can be created, and that instance is not kept. A
        /// failed creation is traced and recorded with the exception, reusing the first check's
        /// title, body and footer texts.
        /// </summary>
        private List<MapiInterface.MapiNoConnectionException.Details> CheckPreRequisites()
        {
            var tobitNoConnectionException = new MapiInterface.MapiNoConnectionException(string.Empty);
            MapiInterface.MapiNoConnectionException.Details checkDetails = null;

            checkDetails = tobitNoConnectionException.AddDetailException(true, 
                Properties.CheckPreRequisites.InfoCenterStart_Headline,
                Properties.CheckPreRequisites.InfoCenterStart_Success
                );
            // Test 1; Ist InfoCenter gestartet?
            var processList = System.Diagnostics.Process.GetProcesses();
            foreach (var singleProcess in processList)
            {
                if (singleProcess.ProcessName.ToLower() == "dvwin32")
                {
                    checkDetails.HasError = false;
                    break;
                }
            }
            if (checkDetails.HasError)
            {
                checkDetails.SetDetails(Properties.CheckPreRequisites.InfoCenterStart_NoSuccess,
                    Properties.CheckPreRequisites.InfoCenterStart_DetailsTitle,
                    Properties.CheckPreRequisites.InfoCenterStart_DetailsBody,
                    Properties.CheckPreRequisites.InfoCenterStarT_DetailsFooter,
                    null);
            }

            // Test 2; Kann Objekt (Instanz erzeugt werden)
            checkDetails = tobitNoConnectionException.AddDetailException(Properties.CheckPreRequisites.InfoCenterInstanz_Headline,
                Properties.CheckPreRequisites.InfoCenterInstanz_Success);
            try
            {
                var connection = new DvApi32.DavidAPIClass();
            }
            catch(UserBreak.UserBreakException uber)
            {
                throw uber;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Tobit6.ApplicationClass.CheckPreRequisites;InfoCenterInstanz_NoSuccess;Exception: " + ex.ToString());
                checkDetails.SetDetails(Properties.CheckPreRequisites.InfoCenterInstanz_NoSuccess,
                    Properties.CheckPreRequisites.InfoCenterStart_DetailsTitle,
                    Properties.CheckPreRequisites.InfoCenterStart_DetailsBody,
                    Properties.CheckPreRequisites.InfoCenterStarT_DetailsFooter,
                    ex);
            }

            return tobitNoConnectionException.DetailList;
        }

        public int MajorVersion
        {
            get { return this.m_VersionMajor; }
        }

        public int MinorVersion
        {
            get { return this.m_VersionMinor; }
        }

        /// <summary>
        /// Queues TobitLogonThread with an AutoResetEvent and waits at most 10000 ms; the wait's
        /// result is ignored, so a logon still running after that time looks the same as a failed
        /// one and Logon returns null. Otherwise it checks the Tobit66Libary DLL version, sets its
        /// debug flag before calling Login with the log file name, reads the standard names and
        /// returns a new Account.
        /// </summary>
        public IAccount Logon()
        {
            System.Threading.WaitCallback waitCallBack = TobitLogonThread;
            AutoResetEvent resetEvent = new AutoResetEvent(false);
            ThreadPool.QueueUserWorkItem(waitCallBack, resetEvent);
            WaitHandle.WaitAll(new WaitHandle[] { resetEvent }, 10000, false);

            if (m_InternalTobitAccount == null)
            {
                return null;
            }
            else
            {
                #region Logon an die Dll tobit66libary.dll
                var isLogon = false;
                try
                {
                    // A DLL reporting less than 112 is rejected, so 111 fails and 112 passes. This
                    // exception and the failed-login one are caught by the general catch below and
                    // rewrapped into a new Tobit66Exception with the generic logon message plus
                    // the inner text.
                    if (Tobit66Libary.Common.CheckDll() < 112)
                    {
                        throw new Tobit66Libary.Tobit66Exception("Die spezielle DLL (tobit66libary.dll), die die Kommunikation mit Tobit 6.6 übernimmt, hat eine falsche Version (" +
                                                     Tobit66Libary.Common.CheckDll() +
                                                     "). Installieren Sie bitte T2EX erneut oder kontaktieren den Hersteller (000/000000-0)");
                    }
                    Tobit66Libary.Common.SetDebugOutput(m_Tobit66LibaryDebugOutput);
                    isLogon = Tobit66Libary.Common.Login(m_T2ex66LogFileName);
                    if (!isLogon)
                    {
                        throw new Tobit66Libary.Tobit66Exception("Login war nicht erfolgreich" + Tobit66Libary.Common.GetErrorText());
                    }
                }
                catch (DllNotFoundException e)
                {
                    throw new Tobit66Libary.Tobit66Exception("Die spezielle DLL (tobit66libary.dll), die die Kommunikation mit Tobit 6.6 übernimmt, konnte nicht gefunden werden. Installieren Sie bitte T2EX erneut oder kontaktieren den Hersteller (000/000000-0)" + e.ToString());
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception e)
                {
                    throw new Tobit66Libary.Tobit66Exception("Der Login auf den Tobit 6.6 Server war nicht erfolgreich. Bitte Kontakt mit dem Hersteller aufnehmen (000/000000-0)" + e.ToString());
                }

                // Standard names are read only after both logons succeeded, since GetStandardName
                // needs m_InternalTobitAccount.
                SetStandardNames();

                var outputAccount = new Tobit66.Account(m_InternalTobitAccount, this);
                return outputAccount;
                #endregion Logon an die Dll tobit66libary.dll
            }
        }

        /// <summary>
        /// Runs at lowest priority on a pool thread. A logon exception is only traced and leaves
        /// m_InternalTobitAccount unchanged; Set in finally always ends Logon's wait early,
        /// whatever the outcome.
        /// </summary>
        private void TobitLogonThread(object stateInfo)
        {
            AutoResetEvent myReset = stateInfo as AutoResetEvent;
            System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Lowest;
            try
            {
                m_InternalTobitAccount = m_DavidApi.Logon("", "", "", "", "", "AUTH");
                
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Tobit66.ApplicationClass;TobitLogonThread;Thread meldet endlich den Fehler: " + ex.ToString());
            }
            finally
            {
                myReset.Set();
            }
        }

        /// <summary>
        /// Company and TobitProductName return the same fixed text.
        /// </summary>
        public string Company
        {
            get { return "Tobit Version 6.6"; }
        }

        public string TobitProductName
        {
            get { return "Tobit Version 6.6"; }
        }

        public string TobitDescription
        {
            get { return this.m_TobitDescription; }
        }

        public IAccount CurrentAccount
        {
            get { return m_CurrentAccount; }
        }

        #endregion Methods 
    }
}
