using System;
using System.Windows.Forms;
using Pelranix.Components.Tobit;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Executes a migration and holds the results of the execution
    /// </summary>
    public interface IMigrationExecution : IBase
    {
        /// <summary>
        /// Returns the options used in this migration execution
        /// </summary>
        IMigrationOptions Options{get;}

        /// <summary>
        /// used if display a folder wizard for selecting a exchange folder is needed
        /// </summary>
        /// <param name="owner">needed as a parent for folder browser</param>
        /// <returns><see cref="IExchangeFolder"/> selected</returns>
        IExchangeFolder PickExchangeFolder(IWin32Window owner);
        
        /// <summary>
        /// Used if display a folder wizard for selecting a tobit folder is needed
        /// </summary>
        /// <param name="owner">Needed as a parent for folder browser</param>
        /// <returns><see cref="ITobitFolder"/> selected</returns>
        ITobitFolder PickTobitFolder(IWin32Window owner);
        
        /// <summary>
        /// Used to validate that current license is valid for a tobit folder with this path
        /// </summary>
        /// <param name="tobitFolderPath">Path to tobit folder that must be checked</param>
        bool GetIsCorrectLicensed(string tobitFolderPath);

        /// <summary>
        /// Returns true if current loaded Tobit version is Tobit Classic or Tobit Server 6 (incl. 6.6)
        /// </summary>
        /// <returns>true if current loaded Tobit version is Tobit Classic or Tobit Server 6 (incl. 6.6)</returns>
        bool GetIsTobit66OrLess();

        /// <summary>
        /// Counts all migrated folders
        /// </summary>
        int MigratedFolders { get; set; }

        /// <summary>
        /// Counts all migrated elements
        /// </summary>
        int MigratedElements{ get; set; }

        /// <summary>
        /// Sum of migrated bytes
        /// </summary>
        long MigratedBytes { get; set; } 
        
        /// <summary>
        /// Counter of folders, where error occured.
        /// </summary>
        int ErrorCounterFolder { get; set; }

        /// <summary>
        /// Counts all migrated elements, where a complete error occured 
        /// </summary>
        int ErrorCounterItemsComplete { get; set; }

        /// <summary>
        /// Counts all migrated elements, where at least one error occured
        /// </summary>
        int ErrorCounterItemsPartial { get; set; }

        /// <summary>
        /// Counter of each elements that are recognized from conversion and was not be imported in exchange (for any reason) 
        /// </summary>
        int SkippedCounterItems { get; }

        /// <summary>
        /// Time when Migration is finished
        /// </summary>
        DateTime MigrationFinished { get; set; }
 
        /// <summary>
        /// Returns a new form of the <see cref="IMigratedElement"/> interface
        /// </summary>
        /// <param name="tobitElementId">Contains Folderid/Elementid 9XXXXX/5656E (tobitOracleFolderId, ElementId)</param>
        /// <param name="subject">Element subject</param>
        /// <param name="tobitFolder">Source tobit folder of the element</param>
        /// <param name="exchangeFolder">Target exchange folder of the element</param>
        IMigratedElement CreateMigratedElement(
            string tobitElementId,
            string subject,
            ITobitFolder tobitFolder,
            IExchangeFolder exchangeFolder);
    }
}
