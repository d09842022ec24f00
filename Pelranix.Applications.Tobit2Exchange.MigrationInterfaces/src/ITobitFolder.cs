using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Definition of the Tobit root folder an its subfolders
    /// 
    /// A Tobit task should consist of one or more source (tobit) folders and one target (mapi) folder.
    /// The tobit folders should be stored in objects, that implement this interface.
    /// </summary>
    public interface ITobitFolder : IBase, IGroupwareFolder
    {
        /// <summary>
        /// Row id of this folder in the database, as opposed to TobitId, which is the server-side
        /// id.
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Returns the parent tobit folder
        /// </summary>
        ITobitFolder ParentTobitFolder { get; }

        /// <summary>
        /// Returns an array of child tobit folders
        /// </summary>
        ITobitFolder[] ChildrenTobitFolders { get; }

        /// <summary>
        /// Returns the Tobit server, where this tobit folder belongs to 
        /// </summary>
        ITobitServer TobitServer { get; }
 
        /// <summary>
        /// Returns the full path to this tobit folder, delimited with '/'
        /// </summary>       
        string TobitPath { get; }

        /// <summary>
        /// Returns the Outlook default folder type that matches this folder
        /// </summary>
        Pelranix.Components.MapiInterface.OlDefaultFolders OutlookDefaultFolderType { get;}

        /// <summary>
        /// Returns the item count of this tobit folder
        /// </summary>
        int ItemCount { get; }

        /// <summary>
        /// Returns the Tobit id of this tobit folder
        /// It has the form E&lt;Oracle-Id of the Tobit server&gt;_&lt;Tobit Folder Id&gt;
        /// </summary>
        string TobitId { get; }

        /// <summary>
        /// Number of this folder to root folder
        /// </summary>
        int FolderDepth { get; }

        /// <summary>
        /// Number of subfolders from all kind
        /// </summary>
        int SubFolderCount { get; }

        /// <summary>
        /// Get all items inclouded in this folder and all subfolders
        /// </summary>
        int GetTotalItemCount();

        /// <summary>
        /// Get count of subfolders
        /// </summary>
        /// <param name="depth">Number of subfolders, with 0 all subfolders</param>
        /// <param name="countEmptyFolders">Include empty folders if true</param> 
        /// <param name="countSystemFolders">Include system folders if true</param> 
        /// <returns>Count of subfolders</returns>
        int GetSubFolderCount(int depth, bool countEmptyFolders, bool countSystemFolders);

        /// <summary>
        /// Returns a form of the Tobit api library Archive interface
        /// </summary>
        /// <returns>Form of the Tobit api library Archive interface</returns>
        Pelranix.Components.Tobit.IArchive GetOriginalArchive();

        /// <summary>
        /// Returns true if this folder is a public folder 
        /// </summary>
        bool IsPublicFolder { get; }

        /// <summary>
        /// Return true if this folder is the root folder of a user 
        /// </summary>
        bool IsUserRoot { get; }

        /// <summary>
        /// Returns true, if this folder is a folder of the first level of a user 
        /// </summary>
        bool IsUserFirstLevel { get; }

        /// <summary>
        /// Returns true if this folder is a system folder
        /// Normally the offer folder (Kopierkorb) is such a folder
        /// </summary>
        bool IsSystem { get; }

        /// <summary>
        /// Returns true if this folder has been deleted
        /// </summary>
        bool IsDeleted { get; }

        /// <summary>
        /// Returns true if this folder is the root folder of all users
        /// </summary>
        bool IsAllUsersRoot { get; }

        /// <summary>
        /// Is containing deleted elements.
        /// </summary>
        bool IsTrashFolder { get; }
    }
}
