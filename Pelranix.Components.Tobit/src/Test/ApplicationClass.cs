/*
 * Simulates the groupware application for test mode with one Account instance, created with the
 * object, which both Logon and CurrentAccount return, so every caller shares it. Dispose logs that
 * account off. Version numbers and standard folder names are fixed constants: Sent and Outbox
 * share one name, and Deleted and Trash share another. The connection-test exception is built once
 * in the constructor and handed out unchanged.
 */
using System;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.Tobit.Properties;

namespace Pelranix.Components.Tobit.Test
{
    /// <summary>
    /// The simulated groupware server of the developer test mode: one account over a generated
    /// archive tree with random mails.
    /// </summary>
    public class ApplicationClass : IApplicationClass
    {
        /// <summary>
        /// Logon performs no sign-in; repeated calls return this same instance.
        /// </summary>
        readonly Account m_Account = new Account();
        /// <summary>
        /// Created with an empty message; the detail added in the constructor carries the content.
        /// </summary>
        readonly MapiNoConnectionException m_VerifyMapiConnectionTest = new MapiNoConnectionException("");

        public ApplicationClass()
        {
            // VerifyMapiConnectionTest returns this one object on every read, so the detail added
            // here is visible to every caller.
            m_VerifyMapiConnectionTest.AddDetailException(Resources.ApplicationClassVerifyMapiConnectionTestHeadline, Resources.ApplicationClassVerifyMapiConnectionTestHeadlinenectionTestBodyText);
        }

        public MapiNoConnectionException VerifyMapiConnectionTest { get { return m_VerifyMapiConnectionTest; } }
        public int MajorVersion { get { return 8; } }
        public int MinorVersion { get { return 0; } }
        public IAccount Logon() { return m_Account; }
        public IAccount CurrentAccount { get { return m_Account; } }
        public string Company { get { return "Testfirma"; } }
        public string TobitProductName { get { return "Tobit Testserver"; } }
        public string TobitDescription { get { return "Simulierter Tobit-Server (Testmodus)"; } }
        public string StandardNameInbox { get { return "Eingang"; } }
        public string StandardNameDraft { get { return "Entwürfe"; } }
        public string StandardNameSent { get { return "Ausgang"; } }
        public string StandardNameOutbox { get { return "Ausgang"; } }
        public string StandardNameContact { get { return "Adressen"; } }
        public string StandardNameCalendar { get { return "Kalender"; } }
        public string StandardNameNote { get { return "Notizen"; } }
        public string StandardNameTask { get { return "Aufgaben"; } }
        public string StandardNameJunk { get { return "Spam"; } }
        public string StandardNameDeleted { get { return "Papierkorb"; } }
        public string StandardNameTrash { get { return "Papierkorb"; } }
        /// <summary>
        /// Logs off the shared account, which also affects anyone still holding the IAccount from
        /// Logon or CurrentAccount.
        /// </summary>
        public void Dispose() { m_Account.Logoff(); }
    }
}
