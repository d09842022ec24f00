using System;

namespace Pelranix.Components.RedemptionWrapper
{

    /// <summary>
    /// Managed wrapper around one Redemption attachment. It owns the interop reference from
    /// construction until Dispose, and every member reads or writes straight through to that
    /// object.
    /// </summary>
    public class MapiAttachment : IDisposable
    {

        #region Member

        /// <summary>
        /// Never null between construction and Dispose. Dispose sets it to null, and after that
        /// every member throws NullReferenceException.
        /// </summary>
        private Redemption.RDOAttachment m_RDOAttachment;

        #endregion

        #region Properties

        /// <summary>
        /// Gives other wrapper classes in this assembly the raw interop object. The caller must not
        /// release it, because this wrapper still owns it and releases it in Dispose.
        /// </summary>
        internal Redemption.RDOAttachment ComObject { get { return this.m_RDOAttachment; } }

        /// <value>
        /// Module m_RDOAttachment.Parent.Value
        /// Retourniere MapiMail
        /// </value>
        public MapiMail Parent
        {
            // Each read builds a new MapiMail around the parent, so two reads give two distinct
            // wrappers. Each one owns its own reference and needs disposing.
            get { return MapiMail.CreateMapiMail(m_RDOAttachment.Parent); }
        }

        /// <value>
        /// Module m_RDOAttachment.DisplayName.Value
        /// Retourniere String
        /// Module m_RDOAttachment.DisplayName.Set(value)
        /// </value>
        public string DisplayName
        {
            get { return m_RDOAttachment.DisplayName; }
            set
            {
                // Writes go through only when the value differs. This keeps an unchanged value
                // from being pushed back into the store, which the same check does for every
                // setter below. The comparison is ordinal string equality.
                if (value != m_RDOAttachment.DisplayName)
                {
                    m_RDOAttachment.DisplayName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOAttachment.FileName.Value
        /// Retourniere String
        /// Module m_RDOAttachment.FileName.Set(value)
        /// </value>
        public string FileName
        {
            get { return m_RDOAttachment.FileName; }
            set
            {
                if (value != m_RDOAttachment.FileName)
                {
                    m_RDOAttachment.FileName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOAttachment.PathName.Value
        /// Retourniere String
        /// Module m_RDOAttachment.PathName.Set(value)
        /// </value>
        public string PathName
        {
            get { return m_RDOAttachment.PathName; }
            set
            {
                if (value != m_RDOAttachment.PathName)
                {
                    m_RDOAttachment.PathName = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOAttachment.Position.Value
        /// Retourniere Integer
        /// Module m_RDOAttachment.Position.Set(value)
        /// </value>
        public int Position
        {
            get { return m_RDOAttachment.Position; }
            set
            {
                // Integer comparison, so setting the current position again makes no call into the
                // store.
                if (value != m_RDOAttachment.Position)
                {
                    m_RDOAttachment.Position = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOAttachment.Type.Value
        /// Retourniere RdoAttachmentType
        /// </value>
        public RdoAttachmentType Type
        {
            // Direct numeric cast from the library enum. RdoAttachmentType must keep the same
            // underlying values, or the result is misread without any error.
            get { return (RdoAttachmentType)m_RDOAttachment.Type; }
        }

        /// <value>
        /// Module m_RDOAttachment.AsText.Value
        /// Retourniere String
        /// Module m_RDOAttachment.AsText.Set(value)
        /// </value>
        public string AsText
        {
            get { return m_RDOAttachment.AsText; }
            set
            {
                if (value != m_RDOAttachment.AsText)
                {
                    m_RDOAttachment.AsText = value;
                }
            }
        }

        /// <summary>
        /// Size in bytes.
        /// </summary>
        /// <value>
        /// Module m_RDOAttachment.Size.Value
        /// </value>
        public int Size
        {
            // Size as reported by the store. It can differ from FileSize, which is the length
            // written to disk.
            get { return m_RDOAttachment.Size; }
        }

        /// <summary>
        /// Returns the length of the file when saved. This value can differ slighty from the Size property.
        /// Does not work for embedded items.
        /// </summary>
        public int FileSize
        {
            // Not meaningful for embedded items, as the summary above states.
            get { return m_RDOAttachment.FileSize; }
        }

        /// <summary>
        /// If the attachment was an embedded item, returns the object, else returns Nothing
        /// </summary>
        /// <value>
        /// Module m_RDOAttachment.EmbeddedMsg.Value
        /// Retourniere MapiMail
        /// </value>
        public MapiMail EmbeddedMsg
        {
            // Returns a fresh wrapper on every read. What it holds for a non-embedded attachment
            // depends on MapiMail.CreateMapiMail and the library.
            get { return MapiMail.CreateMapiMail(m_RDOAttachment.EmbeddedMsg); }
        }

        /// <summary>
        /// True will hide the selected attachment from Outlook.
        /// </summary>
        /// <value>
        /// Module m_RDOAttachment.Hidden.Value
        /// Retourniere Boolean
        /// Module m_RDOAttachment.Hidden.Set(value)
        /// </value>
        public bool Hidden
        {
            get { return m_RDOAttachment.Hidden; }
            set
            {
                // Unchanged flags are not written back, so reading Hidden and assigning it again
                // touches nothing.
                if (value != m_RDOAttachment.Hidden)
                {
                    m_RDOAttachment.Hidden = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOAttachment.CreationTime.Value
        /// Retourniere Date
        /// </value>
        public DateTime CreationTime
        {
            get { return m_RDOAttachment.CreationTime; }
        }

        /// <value>
        /// Module m_RDOAttachment.LastModificationTime.Value
        /// Retourniere Date
        /// </value>
        public DateTime LastModificationTime
        {
            get { return m_RDOAttachment.LastModificationTime; }
        }

        /// <value>
        /// Module m_RDOAttachment.ContentLocation.Value
        /// Retourniere String
        /// Module m_RDOAttachment.ContentLocation.Set(value)
        /// </value>
        public string ContentLocation
        {
            get { return m_RDOAttachment.ContentLocation; }
            set
            {
                if (value != m_RDOAttachment.ContentLocation)
                {
                    m_RDOAttachment.ContentLocation = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOAttachment.ContentID.Value
        /// Retourniere String
        /// Module m_RDOAttachment.ContentID.Set(value)
        /// </value>
        public string ContentID
        {
            get { return m_RDOAttachment.ContentID; }
            set
            {
                if (value != m_RDOAttachment.ContentID)
                {
                    m_RDOAttachment.ContentID = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOAttachment.MimeSequence.Value
        /// Retourniere Integer
        /// Module m_RDOAttachment.MimeSequence.Set(value)
        /// </value>
        public int MimeSequence
        {
            get { return m_RDOAttachment.MimeSequence; }
            set
            {
                if (value != m_RDOAttachment.MimeSequence)
                {
                    m_RDOAttachment.MimeSequence = value;
                }
            }
        }

        /// <value>
        /// Module m_RDOAttachment.MimeTag.Value
        /// Retourniere String
        /// Module m_RDOAttachment.MimeTag.Set(value)
        /// </value>
        public string MimeTag
        {
            get { return m_RDOAttachment.MimeTag; }
            set
            {
                if (value != m_RDOAttachment.MimeTag)
                {
                    m_RDOAttachment.MimeTag = value;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Internal, so only this assembly creates attachment wrappers, and always from an existing
        /// interop object.
        /// </summary>
        internal MapiAttachment(Redemption.RDOAttachment attachment)
        {
            if (attachment == null)
            {
                // Rejecting null here lets every member below use the field without a null check.
                throw new ArgumentNullException("attachment", "darf nicht null sein bei new RdoAttachment");
            }
            m_RDOAttachment = attachment;
        }

        #endregion

        /// <summary>
        /// Writes the attachment to disk through the library. Any exception the library throws is
        /// replaced by the ArgumentNullException in the catch block.
        /// </summary>
        public void SaveAsFile(string path)
        {
            if(!string.IsNullOrEmpty(path) && System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path))))
            {
                // The library's own exception and its message are discarded. Callers see only the
                // exception thrown below.
                try
                {
                    this.m_RDOAttachment.SaveAsFile(path);
                }
                catch
                {
                    throw new ArgumentNullException("Ungültiger Pfad");
                }
            }
        }

        #region IDisposable Support

        /// <summary>
        /// Gibt Speicherresourcen frei.
        /// </summary>
        public void Dispose()
        {
            while (m_RDOAttachment != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDOAttachment) > 0) ;
            // Clearing the field makes a second Dispose call a no-op, because the loop condition
            // fails on null.
            m_RDOAttachment = null;
        }

        #endregion

    }

}
