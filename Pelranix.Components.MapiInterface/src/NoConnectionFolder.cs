/*
 * Stands in for an IMapiFolder that cannot be reached; NoConnectionStore creates one as its root
 * folder. It keeps the display name and application it is given and returns them through Name and
 * Application, while the path and both ids return the fixed NoFolderString. Counts are zero and
 * the item type is unkown. Members that would return subfolders, items, a COM object, a new folder
 * or serialized data return null, so callers that navigate into this folder must check each result
 * for null.
 */
using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Klasse zum Ersetzen eines IMapiFolder der keine Verbindung zum mapiFolder aufbauen kann.
    /// </summary>
    public class NoConnectionFolder : IMapiFolder
    {

        /// <summary>
        /// Internal, so only code in this assembly, such as NoConnectionStore, can create one.
        /// </summary>
        internal NoConnectionFolder(string displayName, Exception exp, IApplication application)
        {
            m_Application = application;
            m_FolderName = displayName;
            m_Exception = exp;
        }


        /// <summary>
        /// Text des Ordners.
        /// </summary>
        public const string NoFolderString = "Zugriff auf den Folder nicht möglich.";


        private IApplication m_Application;
        private string m_FolderName;
        private Exception m_Exception;


        public IApplication Application
        {
            get { return m_Application; }
        }

        public string FullFolderPath
        {
            get { return NoFolderString; }
        }

        public string Name
        {
            get { return m_FolderName; }
        }

        /// <summary>
        /// Reports zero items and zero subfolders, consistent with GetItems and SubFolders
        /// returning null.
        /// </summary>
        public int ItemCount
        {
            get { return 0; }
        }

        public int SubFolderCount
        {
            get { return 0; }
        }

        /// <summary>
        /// EntryId and StoreId carry the message text, not MAPI ids.
        /// </summary>
        public string EntryId
        {
            get { return NoFolderString; }
        }

        public string StoreId
        {
            get { return NoFolderString; }
        }

        public Pelranix.Components.MapiInterface.OlItemType DefaultItemType
        {
            get { return OlItemType.unkown; }
        }

        public bool IsShortcut
        {
            get { return false; }
        }

        public IMapiFolderCollection SubFolders
        {
            get { return null; }
        }

        public object GetOriginalPelranixMapiFolderUnlinkedAsObject()
        {
            return null;
        }

        public object GetOriginalOutlookMapiFolderCom()
        {
            return null;
        }

        /// <summary>
        /// Does nothing, since there are no items to delete.
        /// </summary>
        public void DeleteItems()
        {
            // Nothing to do here
            return;
        }

        public IItemCollection GetItems()
        {
            return null;
        }

        /// <summary>
        /// Neither AddFolder overload creates a folder; both return null for any name and type.
        /// </summary>
        public IMapiFolder AddFolder(string folderName, OlDefaultFolders folderType)
        {
            return null;
        }

        public IMapiFolder AddFolder(string folderName, OlItemType itemType)
        {
            return null;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Nothing to do here
            return;           
        }

        #endregion

        /// <summary>
        /// Returns false for any subfolder name.
        /// </summary>
        public bool SubFolderExist(string subFolderName)
        {
            return false;
        }


        /// <summary>
        /// Returns null instead of serialized folder data.
        /// </summary>
        public MapiFolderSerializable GetMapiFolderSerializable()
        {
            return null;
        }
    }
}
