/*
 * Declares a collection of standard folder assignments, with the tasks, sequences and executions
 * linked to it and its creation and change dates. Each IStandardFolderAssignment points back to
 * its collection through SfaCollectionOfThisSfa.
 */
using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Defines a collection of SFAs
    /// </summary>
    public interface ISFACollection : IBase
    {
        bool OwnerIsMigrationSequence { get; set; }
        IMigrationTask[] MigrationTasksOfThisSfaCollection { get; }
        IMigrationSequence[] MigrationSequencesOfThisSfaCollection { get; }
        IMigrationExecution[] MigrationExecutionsOfThisSfaCollection { get; }
        IStandardFolderAssignment[] StandardFolderAssignmentsOfThisSfaCollection { get; }
        DateTime CreateDate { get; set; }
        DateTime ChangeDate { get; set; }

    }
}
