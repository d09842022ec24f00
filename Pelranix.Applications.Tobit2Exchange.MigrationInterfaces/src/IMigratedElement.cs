using Pelranix.Components.Tobit;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Describes an element, that was migrated(/should be) from tobit to exchange 
    /// </summary>
    public interface IMigratedElement : IBase
    {
        /// <summary>
        /// Used to give a human readable description of this object (/element)
        /// </summary>
        string Subject { get; set; }

        /// <summary>
        /// Description of an occured error during migration
        /// </summary>
        string ErrorText { get; set; }

        /// <summary>
        /// Shows result of migration for this element.
        /// </summary>
        MigrationSuccessStateEnum MigrationSuccessState { get; set;}

        /// <summary>
        /// Used to determine the element type. It can be set to mail-, calendar-, contact- etc.
        /// The property is used to set counters for the elements - but also for writting the correct tobit api elements into 
        /// the exchange items
        /// </summary>
        DvItemTypes ElementTypeTobit { get; set; }

        /// <summary>
        /// Size of data object are included in element in bytes
        /// </summary>
        long TobitElementSize { get; set; }

        /// <summary>
        /// Counts the errors, that occured while migrating this element (for example if one attachment is missed)
        /// </summary>
        int PartialErrorCounter { get; set; }

        /// <summary>
        /// Counts errors for the migration process 
        /// </summary>
        int CompleteErrorItemCounter { get; set; }

        /// <summary>
        /// Counts items that wern't be imported to exchabge completly
        /// </summary>
        int PartialErrorItemCounter { get; set; }

        /// <summary>
        /// Returns this Tobit folderId
        /// </summary>
        int TobitFolderID { get; }

        /// <summary>
        /// Adds a text to the error counter for a migrated element
        /// </summary>
        /// <param name="errorText">Error to adding</param>
        void AddPartialError(string errorText);

        /// <summary>
        /// Returns the migration execution that created this row.
        /// </summary>
        IMigrationExecution MigratedExecution { get; }
 
        /// <summary>
        /// Returns the Tobit folder that this migrated element belongs to.
        /// </summary>
        ITobitFolder TobitFolder { get; }
    }
}
