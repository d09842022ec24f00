using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Exception zum Anzeigen einer falschen Version der Interopt-Dll.
    /// </summary>
    public class WrongVersionException : MapiException
    {

        /// <summary>
        /// The four version numbers are set once in the constructor and are read-only afterwards.
        /// </summary>
        private int m_ExpectedVersionMajor;
        private int m_ExpectedVersionMinor;
        private int m_CurrentVersionMajor;
        private int m_CurrentVersionMinor;

        /// <summary>
        /// Erwartete Basisversion der Zieldll.
        /// </summary>
        public int ExpectedVersionMajor
        {
            get { return m_ExpectedVersionMajor; }
        }

        /// <summary>
        /// Erwartete Spätversion der Zieldll.
        /// </summary>
        public int ExpectedVersionMinor
        {
            get { return m_ExpectedVersionMinor; }
        }

        /// <summary>
        /// Vorhandene Basisversion der Zieldll.
        /// </summary>
        public int CurrentVersionMajor
        {
            get { return m_CurrentVersionMajor; }
        }

        /// <summary>
        /// Vorhandene Spätversion der Zieldll.
        /// </summary>
        public int CurrentVersionMinor
        {
            get { return m_CurrentVersionMinor; }
        }


        /// <summary>
        /// Neue Instanz.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="expectedVersionMajor">erwartete Basisversion.</param>
        /// <param name="expectedVersionMinor">erwartete Spätversion.</param>
        /// <param name="currentVersionMajor">vorhandene Basisversion.</param>
        /// <param name="currentVersionMinor">vorhandene Spätversion.</param>
        public WrongVersionException(string message, int expectedVersionMajor, int expectedVersionMinor, int currentVersionMajor, int currentVersionMinor)
            :
            base(message)
        {
            m_CurrentVersionMajor = currentVersionMajor;
            m_CurrentVersionMinor = currentVersionMinor;
            m_ExpectedVersionMajor = expectedVersionMajor;
            m_ExpectedVersionMinor = expectedVersionMinor;
        }

    }
}
