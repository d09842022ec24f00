/*
 * Stands in for an IStore that cannot be opened; NoConnectionApplication returns one from its
 * temporary-session add methods. The constructor builds a NoConnectionFolder root from the store's
 * display name, and GetRootFolder returns that same instance on each call. The properties describe
 * a store of unkown type that is closed, not cached, without full access and with empty Exchange
 * values.
 */
using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Klasse zum Ersetzen eines IStore der keine Verbindung zum mapiFolder aufbauen kann.
    /// </summary>
    public class NoConnectionStore : IStore
    {
        public NoConnectionStore(string storeName, Exception exp, IApplication application)
        {
            m_Application = application;
            m_StoreName = storeName;
            m_Exception = exp;
            // Must run after m_StoreName is set, because DisplayName reads it; for storeName
            // "Archiv" the root folder is named "Archiv - Zugriff auf den Store nicht möglich.",
            // while running it first would give just " - Zugriff auf den Store nicht möglich.".
            m_RootFolder = new NoConnectionFolder(this.DisplayName, exp, application);
        }


        /// <summary>
        /// Name des Stores.
        /// </summary>
        public const string NoStoreString = "Zugriff auf den Store nicht möglich.";


        private IApplication m_Application;
        private string m_StoreName;
        private Exception m_Exception;
        private NoConnectionFolder m_RootFolder;


        #region IDisposable Members

        public void Dispose()
        {
            // Nothing to do here
            return;            
        }

        #endregion



        #region IStore Members

        public OlExchangeStoreType ExchangeStoreType
        {
            get { return OlExchangeStoreType.unkown; }
        }

        public string DisplayName
        {
            // Concatenation treats a null storeName as empty, so null yields the suffix alone,
            // starting with " - ".
            get { return m_StoreName + " - Zugriff auf den Store nicht möglich."; }
        }

        public string FilePath
        {
            get { return NoStoreString; }
        }

        public string StoreId
        {
            get { return NoStoreString; }
        }

        public bool IsCachedExchange
        {
            get { return false ; }
        }

        /// <summary>
        /// False, so callers treat the store as not reachable in the current session.
        /// </summary>
        public bool IsOpen
        {
            get { return false; }
        }

        public IMapiFolder GetRootFolder()
        {
            // The same placeholder folder built in the constructor is returned on every call.
            return m_RootFolder;
        }

        public IApplication Application
        {
            get { return m_Application; }
        }

        public string LegacyExchangeServerDN
        {
            get { return String.Empty; }
        }

        public string LegacyExchangeOwnerAddress
        {
            get { return String.Empty; }
        }

        public string SmtpAddress
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Reports Unkown, which the enum also uses for the not-yet-known or offline state.
        /// </summary>
        public ExchangeStoreOnlineMode OnlineMode
        {
            get { return ExchangeStoreOnlineMode.Unkown; }
        }

        public bool HasFullAccess
        {
            get { return false; }
        }

        public string ExchangeServerName
        {
            get { return String.Empty; }
        }

        #endregion
    }
}
