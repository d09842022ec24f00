using System;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Describes a migration task with what and how to migration.
    /// </summary>
    public interface IMigrationTask : IBase
    { 
        /// <summary>
        /// Returns <see cref="IMigrationSequence"/> that contains this task.
        /// </summary>
        IMigrationSequence MigrationSequenceOfThisTask { get; }

        /// <summary>
        /// Tobit Archive that is source for this migration task.
        /// </summary>
        ITobitFolder TobitFolder { get; set; }
        
        /// <summary>
        /// Exchange folder that is target for this migration task.
        /// </summary>
        IExchangeFolder ExchangeFolder { get; set; }

        /// <summary>
        /// Free text describing the task for the user.
        /// </summary>
        string Description { get; set; }
        DateTime CreateDate { get; set; }
        string NameOfTask { get; set; }
        /// <summary>
        /// Marks whether this task takes part when its sequence runs.
        /// </summary>
        bool Active { get; set; }
        
        /// <summary>
        /// Returns all options that are used in this task.
        /// </summary>
        IMigrationOptions Options { get;}

        /// <summary>
        /// used if display a folder wizard for selecting a exchange folder is needed
        /// </summary>
        /// <param name="owner">needed as a parent for folder browser</param>
        /// <returns><see cref="IExchangeFolder"/> if <see cref="IExchangeFolder"/> was not pick it returns null.</returns>
        IExchangeFolder PickExchangeFolder(IWin32Window owner);

        /// <summary>
        /// Used if display a folder wizard for selecting a tobit folder is needed
        /// </summary>
        /// <param name="owner">Needed as a parent for folder browser</param>
        /// <returns><see cref="ITobitFolder"/> if tobit folder was not select it return null</returns>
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
        /// Returns the license that applies to this task; the per-path check is made by
        /// GetIsCorrectLicensed.
        /// </summary>
        License GetCurrentLicense();
    }
}
