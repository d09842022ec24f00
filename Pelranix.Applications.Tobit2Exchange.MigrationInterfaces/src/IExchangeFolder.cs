using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Defines operations that can be performed on exchange folders
    /// </summary>
    public interface IExchangeFolder : IBase, IGroupwareFolder
    {
        /// <summary>
        /// Return folderID in database
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Returns the EntryID of this exchange folder object
        /// </summary>
        string EntryID { get;  }

        /// <summary>
        /// Returns the folder path for this folder (folder names delimited by '/')
        /// </summary>
        string FullFolderPath { get; }

        /// <summary>
        /// Stores the type of elements expected in this by the tool
        /// </summary>
        Pelranix.Components.MapiInterface.OlItemType DefaultItemType { get; set; }

        /// <summary>
        /// Returns or sets the flag, used during a load, to indicate if this folder caused an
        /// Exchange store/PST/OST to be loaded.
        /// </summary>
        bool StoreLoadedByThisRow { get; set; }

        /// <summary>
        /// Gets the original mapifolder object for this object.
        /// </summary>
        /// <returns>The IMapiFolder object that this interface represents.</returns>
        IMapiFolder GetOriginalMapiFolder();

        /// <summary>
        /// Looks up a direct subfolder by name together with an Outlook default folder type, so a
        /// target can be found by name or by its standard role.
        /// </summary>
        IExchangeFolder GetSubFolder(string folderName, OlDefaultFolders folderType);
    }
}
