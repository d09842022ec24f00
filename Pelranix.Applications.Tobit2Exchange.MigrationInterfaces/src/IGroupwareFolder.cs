using System;
using System.Windows;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Basic Interface for all Folder Interfaces (Exchange, Groupware, TobitDasbhoard) 
    /// </summary>
    public interface IGroupwareFolder
    {
        /// <summary>
        /// Occures if the object is saved
        /// </summary>
        event EventHandler<GroupwareFolderEventArgs> Saved;

        /// <summary>
        /// Folder that is above this folder
        /// </summary>
        IGroupwareFolder FolderParent { get;}
       
        /// <summary>
        /// Returns all subfolders of this folder / object
        /// </summary>
        IGroupwareFolder[] GetSubFolders();
        
        /// <summary>
        /// Identifier of Exchange, Tobit or Vcard Folder
        /// </summary>
        GroupwareIdentifier Identifier { get; }

        /// <summary>
        /// Type of folder Exchange, Tobit or Vcard Folder
        /// </summary>
        GroupwareType GroupwareType { get; }

        /// <summary>
        /// Display Name of Folder Exchange, Tobit or Vcard Folder
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Id of this object in MigrationSqlite database
        /// </summary>
        int DatabaseFolderID { get; }

        /// <summary>
        /// Path od folder with DisplayName of each folder 
        /// </summary>
        string Path { get; }

        /// <summary>
        /// This folder / object is root folder in database /store
        /// </summary>
        bool IsRoot { get;}

        /// <summary>
        /// Number of containing subfolders
        /// </summary>
        int GroupwareSubFolderCount { get; }

        /// <summary>
        /// Number of items contained in this folder
        /// </summary>
        int GroupwareItemCount { get; }
        
        /// <summary>
        /// This object is load by this row of <see cref="IGroupwareFolderTable"/>
        /// </summary>
        bool RowIsInUpdate { get; }

        /// <summary>
        /// This object is slow installed Groupware or Tobit Directory
        /// </summary>
        bool FolderIsOnline { get; }

        /// <summary>
        /// Table contain this object
        /// </summary>
        IGroupwareFolderTable GroupwareFolderTableOfThisRow { get; }

        /// <summary>
        /// Read all subfolders of this folder
        /// </summary>
        /// <param name="depthLevel">Number of subfolder levels to read</param>
        /// <param name="progressFormOwner"><see cref="IWin32Window"/>(form) for progress bar</param>
        void InventorySubFolders(int depthLevel, IWin32Window progressFormOwner);
    }

    /// <summary>
    /// Basic interface for Folder tables (Exchange, Groupware)
    /// </summary>
    public interface IGroupwareFolderTable
    {
        /// <summary>
        /// InventorySubFolders was called and is in progress
        /// </summary>
        bool IsInInventorySubFolders { get; }
        
        /// <summary>
        /// Occures if inventorying a folder is finished
        /// </summary>
        event EventHandler<GroupwareFolderEventArgs> GroupwareFolderInventoryFinished;
        
        /// <summary>
        /// Occured if a row in Datatable of a tobit ot exchange folder changed.
        /// </summary>
        event EventHandler<GroupwareFolderEventArgs> GroupwareFolderRowChanged;
    }
}
