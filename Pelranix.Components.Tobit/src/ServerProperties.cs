/*
 * Holds six server identity fields set once by the constructor and exposed through read-only
 * properties. Equality compares all six fields, and the hash uses only the server name and site
 * id, so equal instances always hash alike.
 */
using System;

namespace Pelranix.Components.Tobit {
    [System.Serializable]
    public class ServerProperties : IEquatable<ServerProperties> {
        private int m_MajorVersion;
        private int m_MinorVersion;
        private string m_ServerDescription;
        private string m_ServerName;
        private string m_SiteId;
        private string m_Company;
        
        /// <summary>
        /// Built on each read; for example, major 3, minor 2 and description Core give "3.2 -
        /// Core".
        /// </summary>
        public string VersionString { get { return MajorVersion + "." + MinorVersion + " - " + ServerDescription; } }
        public int MajorVersion { get { return m_MajorVersion; } }
        public int MinorVersion { get { return m_MinorVersion; } }
        public string ServerDescription { get { return m_ServerDescription; } }
        public string ServerName { get { return m_ServerName; } }
        public string SiteId { get { return m_SiteId; } }
        public string Company { get { return m_Company; } }

        public ServerProperties(string siteId, string serverName, string description, int majorVersion, int minorVersion, string company) {
            m_MajorVersion = majorVersion; m_MinorVersion = minorVersion; m_SiteId = siteId; m_ServerName = serverName; m_ServerDescription = description; m_Company = company;
        }

        public bool Equals(ServerProperties other) {
            if (other == null) return false;
            // String operators compare by value, and two null strings count as equal.
            if (m_SiteId != other.m_SiteId)
                return false;
            if (m_ServerName != other.m_ServerName)
                return false;
            if (m_ServerDescription != other.m_ServerDescription)
                return false;
            if (m_MinorVersion != other.m_MinorVersion)
                return false;
            if (m_MajorVersion != other.m_MajorVersion)
                return false;
            if (m_Company != other.m_Company)
                return false;
            return true;
        }

        public override bool Equals(object obj) {
            // Null, or any object that is not a ServerProperties, becomes null here and so
            // compares unequal.
            return Equals(obj as ServerProperties);
        }

        public override int GetHashCode() {
            // Null parts concatenate as empty strings, so a null name or site id does not throw
            // here.
            return (m_ServerName + m_SiteId).GetHashCode();
        }
    }
}
