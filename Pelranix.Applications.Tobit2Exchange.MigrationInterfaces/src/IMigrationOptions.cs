/*
 * Declares the settings one migration runs with: a Convert switch for each kind of item, choices
 * for creating, deleting and including folders, a recipient limit, a mail date window, and
 * creation and change dates. Both migration tasks and migration executions expose it through their
 * Options property.
 */
using System;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Defines a collection of options for a migration SequenceTable
    /// </summary>
    public interface IMigrationOptions : IBase
    {
        bool OwnerIsMigrationSequence { get; set; }
        System.DateTime ChangeDate { get; set; }
        System.DateTime CreateDate { get; set; }
        bool ContactsSalutationBeforeTitle { get; set;}
        bool ContactReplacePlusFromPhoneNumbers { get; set; }
        bool ConvertAudio { get; set; }
        bool ConvertCalendar { get; set; }
        bool ConvertContact { get; set; }
        bool ConvertFax { get; set; }
        bool ConvertLink { get; set; }
        bool ConvertMail { get; set; }
        bool ConvertSms { get; set; }
        bool ConvertTask { get; set; }
        bool ConvertTMail { get; set; }
        bool ConvertTvProgram { get; set; }
        bool ConvertVideo { get; set; }
        bool ConvertVoice { get; set; }
        bool CreateEmptyFolders { get; set; }
        bool DeleteTargetFolderBefore { get; set; }
        /// <summary>
        /// If  true the migration before system time of current migration end automatically.
        /// </summary>
        bool IncrementalMigration { get; set; }
        /// <summary>
        /// Switch for the recipient limit whose value is held in LimitEmailsReceipientsCount.
        /// </summary>
        bool LimitEmailReceipients { get; set; }
        int LimitEmailsReceipientsCount { get; set; }
        bool MigrateSystemArchives { get; set; }
        bool MigrateTrashFolder { get; set; }
        bool MigrateSentObjectsFolder { get; set; }
        /// <summary>
        /// Switch for the date window given by MailFilter_StartDate and MailFilter_EndDate.
        /// </summary>
        bool CheckMailFilter { get; set; }
        DateTime MailFilter_StartDate { get; set; }
        DateTime MailFilter_EndDate { get; set; }
        bool MigrateAllCalItemsToStandardCal { get; set; }
    }
}
