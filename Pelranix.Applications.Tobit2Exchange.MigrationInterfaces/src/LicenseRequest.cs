/*
 * A serializable license request built by copying an existing License, whose state lives in m_
 * fields inherited from the base class. Most license values are exposed read-only, while
 * TobitVersion, TobitSiteId and EndUser can be replaced after construction. Instances are restored
 * with BinaryFormatter either from a file or from a string loaded into a memory stream.
 */
using System;

using System.Runtime.Serialization;
using System.IO;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    [Serializable()]
    public class LicenseRequest : License
    {
        #region license overrides
        public override Version LicenseVersion { get { return this.m_LicenseVersion; } }
        public override LicensingTypeEnum LicensingType { get { return this.m_LicensingType; } }
        public override LicensingPropertiesEnum LicensingProperties { get { return this.m_LicensingProperties; } }
        public override DateTime DateBuy { get { return this.m_DateBuy; } }
        public override DateTime DateCreate { get { return this.m_DateCreate; } }
        public override DateTime DateExpire { get { return this.m_DateExpire; } }
        public override string TobitVersion { get { return this.m_TobitVersion; }
            set 
            {
                // Null and unchanged values are ignored, so assigning null keeps the previous
                // version instead of clearing it.
                if (value != null && value != this.m_TobitVersion)
                {
                    m_TobitVersion = value;
                }
            } }
        public override string TobitSiteId { get { return this.m_TobitSiteId;}
            set 
            {
                if (value != null && value != this.m_TobitSiteId)
                {
                    m_TobitSiteId = value;
                }
            } }
        public override GroupwareUserAccount TobitArchiveId1 { get { return this.m_TobitArchiveId1; } }
        public override GroupwareUserAccount TobitArchiveId2 { get { return this.m_TobitArchiveId2; } }
        public override GroupwareUserAccount TobitArchiveId3 { get { return this.m_TobitArchiveId3; } }
        public override GroupwareUserAccount TobitArchiveId4 { get { return this.m_TobitArchiveId4; } }

        public override string ClientMachineUniqueIdentifier { get { return this.m_ClientMachineUniqueIdentifier; } }

        public override EndUser EndUser { get { return this.m_EndUser; }
            set 
            {
                // This setter skips null, so only SetEndUser can set the end user to null.
                if (value != null && value!= this.m_EndUser)
                {
                    m_EndUser = value;
                }
            } }
        #endregion license overrides

        /// <summary>
        /// All license state is copied through the base constructor.
        /// </summary>
        public LicenseRequest(License license) : base(license) { }
    
        #region Serialization
        /// <summary>
        /// The formatter calls this constructor during deserialization, and it hands the stored
        /// state to the base class.
        /// </summary>
        private LicenseRequest(SerializationInfo info, StreamingContext context) : base(info,context)
        {}
  
        public static LicenseRequest Deserialize(string fileName)
        {
            LicenseRequest license = null;

            Stream s = null;

            try
            {
                // FileMode.Open throws if the file does not exist; the finally block closes the
                // stream even when opening succeeds but deserialization or the cast fails.
                s = File.Open(fileName, FileMode.Open);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The cast throws InvalidCastException if the stored object is not a
                // LicenseRequest.
                license = (LicenseRequest)formatter.Deserialize(s);
            }
            finally
            {
                if (s != null) s.Close();
            }

            return license;
        }

        public static LicenseRequest DeserializeFromString(string content)
        {
            LicenseRequest license = null;

            MemoryStream s = null;

            try
            {
                s = new MemoryStream();
                // The string is written as text with the writer's default encoding, followed by a
                // line terminator, and the stream is then rewound to position 0 so the formatter
                // reads from the start.
                StreamWriter writer = new StreamWriter(s);
                writer.WriteLine(content);
                writer.Flush();
                s.Position = 0;

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                license = (LicenseRequest)formatter.Deserialize(s);
            }
            finally
            {
                if (s != null) s.Close();
            }

            return license;
        }

        #endregion Serialization

        /// <summary>
        /// Unlike the EndUser setter, this assigns the value directly, including null.
        /// </summary>
        public void SetEndUser(EndUser endUser)
        {
            m_EndUser = endUser;
        }
    }
}
