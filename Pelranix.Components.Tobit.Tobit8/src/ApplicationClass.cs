/*
 * Connects to the Tobit server through the DvApi32 COM API and exposes the logged-on account and
 * server details. The constructor runs CheckPreRequisites, creates the DavidAPI object, checks its
 * major version and calls Logon. Any failed step throws a MapiNoConnectionException carrying every
 * collected check detail, so a constructed instance has a non-null CurrentAccount. Logon runs the
 * COM logon on a thread-pool worker; on success it wraps the account, reads company and product
 * data and fills the standard folder names through GetStandardName. Dispose releases the DavidAPI
 * COM object.
 */
using System;
using System.Collections.Generic;
using static Pelranix.Components.Tools.UserBreak;
using Pelranix.Diagnostics;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using DvApi32;
using Pelranix.Components.MapiInterface;

namespace Pelranix.Components.Tobit.Tobit8
{
    public class ApplicationClass : IApplicationClass, IDisposable
    {
        string m_Company = String.Empty;
        string m_TobitProductName =String.Empty;
        string m_TobitDescription = String.Empty;
        /// <summary>
        /// Written by TobitLogonThread on a pool thread and read by Logon and GetStandardName; it
        /// stays null while no logon has succeeded.
        /// </summary>
        DvApi32.Account m_InternalTobitAccount;

        /// <summary>
        /// Created in the constructor before Logon runs, because TobitLogonThread calls Logon on
        /// it; released by Dispose.
        /// </summary>
        internal DvApi32.DavidAPI m_DavidApi;
        IAccount m_CurrentAccount;
        readonly int m_VersionMajor;
        readonly int m_VersionMinor;
        /// <summary>
        /// Refers to the same exception object the constructor fills, so it also holds the logon
        /// detail added after this assignment.
        /// </summary>
        readonly MapiNoConnectionException m_VerifyMapiConnectionTest;

        string m_StandardNameInbox=string.Empty;
        public string StandardNameInbox
        {
            get
            {
                return m_StandardNameInbox;
            }
        }
        string m_StandardNameDraft=string.Empty;
        public string StandardNameDraft
        {
            get
            {
                return m_StandardNameDraft;
            }
        }
        string m_StandardNameSent=string.Empty;
        public string StandardNameSent
        {
            get
            {
                return m_StandardNameSent;
            }
        }
        string m_StandardNameOutbox=string.Empty;
        public string StandardNameOutbox
        {
            get
            {
                return m_StandardNameOutbox;
            }
        }
        string m_StandardNameContact=string.Empty;
        public string StandardNameContact
        {
            get
            {
                return m_StandardNameContact;
            }
        }
        string m_StandardNameCalendar=string.Empty;
        public string StandardNameCalendar
        {
            get
            {
                return m_StandardNameCalendar;
            }
        }
        string m_StandardNameNote=string.Empty;
        public string StandardNameNote
        {
            get
            {
                return m_StandardNameNote;
            }
        }
        string m_StandardNameTask=string.Empty;
        public string StandardNameTask
        {
            get
            {
                return m_StandardNameTask;
            }
        }
        string m_StandardNameJunk=string.Empty;
        public string StandardNameJunk
        {
            get
            {
                return m_StandardNameJunk;
            }
        }
        string m_StandardNameDeleted = string.Empty;
        public string StandardNameDeleted
        {
            get
            {
                return m_StandardNameDeleted;
            }
        }
        string m_StandardNameTrash = string.Empty;
        public string StandardNameTrash
        {
            get
            {
                return m_StandardNameTrash;
            }
        }

        /// <summary>
        /// Fills the calendar, contact, deleted, draft, inbox, sent and task names from the
        /// account's special archives. It needs m_InternalTobitAccount, so Logon calls it only
        /// after a successful logon; a name that cannot be read stays an empty string.
        /// </summary>
        private void SetStandardNames()
        {
            m_StandardNameCalendar = this.GetStandardName(DvArchiveTypes.dvaCalendar);
            m_StandardNameContact = this.GetStandardName(DvArchiveTypes.dvaContact);
            m_StandardNameDeleted = this.GetStandardName(DvArchiveTypes.dvaDeleted);
            m_StandardNameDraft = this.GetStandardName(DvArchiveTypes.dvaDraft);
            m_StandardNameInbox = this.GetStandardName(DvArchiveTypes.dvaInbox);
            m_StandardNameSent = this.GetStandardName(DvArchiveTypes.dvaSent);
            m_StandardNameTask = this.GetStandardName(DvArchiveTypes.dvaTask);
        }
        /// <summary>
        /// Any failure, such as a null account or a null archive, is swallowed and yields an empty
        /// string.
        /// </summary>
        private string GetStandardName(DvApi32.DvArchiveTypes folderType)
        {
            string archiveName = string.Empty;
            try
            {
                DvApi32.Archive archive = this.m_InternalTobitAccount.GetSpecialArchive(folderType);
                archiveName = archive.DisplayName;
                while ((archive != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(archive) > 0)) { };
                archive = null;
            }
            catch { }
            return archiveName;


        }

        public ApplicationClass()
        {

            // Starts with an empty message; the details from CheckPreRequisites are merged in, and
            // later steps add to the same object so one exception reports every step.
            MapiNoConnectionException tobitcheck = new MapiNoConnectionException("");
            tobitcheck.DetailList.AddRange(this.CheckPreRequisites());
            //Ausgänge und Fehler
            if (tobitcheck.HasError())
            {
                throw tobitcheck;
            }
            else
            {
                m_VerifyMapiConnectionTest = tobitcheck;

                m_DavidApi = new DvApi32.DavidAPIClass();
                // The version is read before the check below so WrongVersionException can report
                // what was found; for example 6.x throws while 7.0 or 8.x continue.
                m_VersionMajor = m_DavidApi.MajorVersion;
                m_VersionMinor = m_DavidApi.MinorVersion;
                m_TobitDescription = m_DavidApi.Description;

                if (m_VersionMajor < 7) { throw new WrongVersionException("Wrong Tobit Wrapper Assembly", 7, 0, m_VersionMajor, m_VersionMinor); }
                Exception logonex = null;

                // The detail is added with its success text and rewritten below only when logon
                // fails.
                MapiNoConnectionException.Details logonDetails =  tobitcheck.AddDetailException("Tobit Logon","Die Anmeldung am Tobit-Server verlief erfolgreich.");
                try
                {
                    m_CurrentAccount = this.Logon();
                }
                catch (UserBreakException exUserBreak)
                {
                    // User cancellation is passed on instead of being turned into a logon failure.
                    throw exUserBreak;
                }
                catch (Exception exGlobal)
                {
                    // Any other error is traced and kept so it can be attached to the logon
                    // detail; the account counts as missing.
                    Trace.WriteLine("MigrationDataSet.TobitServer;SetTobitServer;Fehler beim Login in Tobit;" + exGlobal.ToString());
                    logonex = exGlobal;
                    m_CurrentAccount = null;
                }
                // Logon also returns null without throwing when the worker produced no account, so
                // both paths end here and throw the collected check exception.
                if (m_CurrentAccount == null)
                {
                    logonDetails.SetDetails("Die Anmeldung am Tobit-Server verlief nicht erfolgreich.", "Verbindung zum Tobit-Server gestört", "Dieser Fehler tritt in der Regel nach einem erfolgreichen Start des Infocenters auf. Nach dem Start wurde aber die Verbindung zum David-Server getrennt, so dass ein neuer Login nicht erfolgreich durchgeführt werden kann.\n\nVersuchen Sie, das Infocenter erneut zu starten und testen Sie den vollen Zugriff auf Archive und Elemente.", "T2EX-Start-Kontrolle", logonex);
                    throw tobitcheck;
                }
            }
        }
        #region IDisposable Member

        /// <summary>
        /// Calls Release until the count reaches zero and clears the field, so a second Dispose
        /// does nothing.
        /// </summary>
        public void Dispose()
        {
            while ((m_DavidApi != null) && (Pelranix.GlobalInterfaces.ComRelease.Release(m_DavidApi) > 0)) { };
            m_DavidApi = null;
        }

        #endregion
        /// <summary>
        /// Runs two checks and returns their detail entries for the constructor to merge. The first
        /// checks whether a process named dvwin32 is running, and the second checks whether the
        /// DavidAPI COM class can be created. The caller decides through HasError whether to throw.
        /// </summary>
        List<MapiNoConnectionException.Details> CheckPreRequisites()
        {
            MapiNoConnectionException tobitcheck = new MapiNoConnectionException("");

            ///##########################################################################################
            /// Prüfung ob Tobit.DAVID.Infocenter ausgeührt wird
            /// 
            MapiNoConnectionException.Details DetailInfoCenterStart =  tobitcheck.AddDetailException(true, Properties.CheckPreRequisites.InfoCenterStart_Headline,Properties.CheckPreRequisites.InfoCenterStart_Success);
            // The detail is created with the error flag set and cleared only when a process name,
            // lower-cased, equals dvwin32; with no match the failure texts are filled in below.
            Process[] PL = Process.GetProcesses();
            foreach (Process pr in PL)
            {
                if (pr.ProcessName.ToLower() == "dvwin32")
                {
                    DetailInfoCenterStart.HasError = false;
                    break;
                }

            }
            if (DetailInfoCenterStart.HasError)
            {
                DetailInfoCenterStart.SetDetails(Properties.CheckPreRequisites.InfoCenterStart_NoSuccess, Properties.CheckPreRequisites.InfoCenterStart_DetailsTitle, Properties.CheckPreRequisites.InfoCenterStart_DetailsBody, Properties.CheckPreRequisites.InfoCenterStarT_DetailsFooter, null);
            }

            /// 
            ///##########################################################################################
            /// Prüfung ob InfoCenter richtig durch T2EX instanziert werden kann
            ///2. Prüfung Instanziert
            ///
            MapiNoConnectionException.Details DetailInfoCenterInstanz =  tobitcheck.AddDetailException(Properties.CheckPreRequisites.InfoCenterInstanz_Headline,Properties.CheckPreRequisites.InfoCenterInstanz_Success);
            try
            {
                // The created object is discarded; only whether construction throws matters.
                new DvApi32.DavidAPIClass();
            }
            catch (UserBreakException exUB)
            {
                throw exUB;
            }
            catch (Exception exGlobal)
            {
                Trace.WriteLine("Tobit8.ApplicationClass.CheckPreRequisites;InfoCenterInstanz_NoSuccess;Exception: "+exGlobal.ToString());
                // The failure reuses the InfoCenterStart detail texts together with the caught
                // exception.
                DetailInfoCenterInstanz.SetDetails(Properties.CheckPreRequisites.InfoCenterInstanz_NoSuccess, Properties.CheckPreRequisites.InfoCenterStart_DetailsTitle, Properties.CheckPreRequisites.InfoCenterStart_DetailsBody, Properties.CheckPreRequisites.InfoCenterStarT_DetailsFooter, exGlobal);
            }
            ///############################################################################################
            return tobitcheck.DetailList;
        }

        #region IApplicationClass Member

        public Pelranix.Components.MapiInterface.MapiNoConnectionException VerifyMapiConnectionTest
        {
            get { return m_VerifyMapiConnectionTest; }
        }

        public int MajorVersion
        {
            get { return m_VersionMajor; }
        }

        public int MinorVersion
        {
            get { return m_VersionMinor; }
        }

        /// <summary>
        /// Runs the COM logon on a thread-pool worker and waits on an AutoResetEvent for at most
        /// 10000 ms. Once the wait returns, whether by signal or by timeout, the method reads
        /// m_InternalTobitAccount as it stands and returns null if it is still null. Otherwise it
        /// wraps the account, reads Company and ServerDescription from the server properties and
        /// fills the standard folder names.
        /// </summary>
        public IAccount Logon()
        {
            #region Den Logon in einem Thread ausführen
            //Den Logon-Vorgang in einem Thread ausführen
            WaitCallback threadLogon = new WaitCallback(TobitLogonThread);
            AutoResetEvent autoEvent = new AutoResetEvent(false);

            ThreadPool.QueueUserWorkItem(threadLogon, autoEvent);

            WaitHandle[] waitHandles = new WaitHandle[] { autoEvent };
            WaitHandle.WaitAll(waitHandles, 10000, false);

            #endregion
            if (m_InternalTobitAccount != null)
            {
                DvApi32.Account dvAccount = m_InternalTobitAccount;

                Account t8Account = new Account(dvAccount,this);
                m_Company = t8Account.ServerProperties.Company;
                m_TobitProductName = t8Account.ServerProperties.ServerDescription;
                // Placed here because m_InternalTobitAccount is known to be non-null at this
                // point, and GetStandardName reads it.
                this.SetStandardNames();
                return t8Account;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Worker for Logon that runs at lowest thread priority and logs on with five empty strings
        /// and AUTH. It stores the account in the shared field. Exceptions are only traced and
        /// leave the field unchanged. The finally block signals the event so Logon stops waiting
        /// even after a failure.
        /// </summary>
        void TobitLogonThread(object stateInfo)
        {
            AutoResetEvent ae = stateInfo as AutoResetEvent;
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;
            try
            {
                m_InternalTobitAccount = m_DavidApi.Logon(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "AUTH");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Tobit8.ApplicationClass;TobitLogonThread;Thread meldet endlich den Fehler: " + ex.ToString());
            }
            finally
            {
                ae.Set();
            }
        }


        public IAccount CurrentAccount
        {
            get { return m_CurrentAccount; }
        }

        public string Company
        {
            get
            {
                return m_Company;
            }
        }

        public string TobitProductName
        {
            get {
                return m_TobitProductName;
            }
        }

        public string TobitDescription
        {
            get
            {
                return m_TobitDescription;
            }
        }
        #endregion


    }
}
