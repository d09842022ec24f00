/*
 * Immutable pair of an e-mail address and a display name implementing IAddress, with nothing to
 * release on dispose.
 */
using System;

namespace Pelranix.Components.Tobit.Item
{
    public class SimpleAddress : IAddress
    {
        public string Email
        {
            get { return m_EmailAddress; }
        }

        public string DisplayName
        {
            get { return m_DisplayName; }
        }

        /// <summary>
        /// Constructor arguments overwrite these initial values as given, so a null passed in is
        /// returned as null.
        /// </summary>
        protected string m_EmailAddress = String.Empty;
        protected string m_DisplayName = String.Empty;

        public SimpleAddress(string emailAddress, string displayName)
        {
            m_EmailAddress = emailAddress;
            m_DisplayName = displayName;
        }

        #region IDisposable Member

        public void Dispose()
        {

        }

        #endregion
    }
}
