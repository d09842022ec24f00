namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Specifies the type of the default folder.
    /// </summary>
    public enum OlDefaultFolders
    {
        /// <summary>
        /// The Deleted Items folder.
        /// </summary>
        olFolderDeletedItems = 3,
        /// <summary>
        /// The Outbox folder.
        /// </summary>
        olFolderOutbox = 4,
        /// <summary>
        /// The Sent Mail folder.
        /// </summary>
        olFolderSentMail = 5,
        /// <summary>
        /// The Inbox folder.
        /// </summary>
        olFolderInbox = 6,
        /// <summary>
        /// The Calendar folder.
        /// </summary>
        olFolderCalendar = 9,
        /// <summary>
        /// The Contacts folder.
        /// </summary>
        olFolderContacts = 10,
        /// <summary>
        /// The Journal folder.
        /// </summary>
        olFolderJournal = 11,
        /// <summary>
        /// The Notes folder.
        /// </summary>
        olFolderNotes = 12,
        /// <summary>
        /// The Tasks folder.
        /// </summary>
        olFolderTasks = 13,
        /// <summary>
        /// The Drafts folder.
        /// </summary>
        olFolderDrafts = 16,
        /// <summary>
        /// All Public Folders folder.
        /// </summary>
        olPublicFoldersAllPublicFolders = 18,
        /// <summary>
        /// The Conflicts folder.
        /// </summary>
        olFolderConflicts = 19,
        /// <summary>
        /// The Sync Issues folder. Only available for primary Mailbox.
        /// </summary>
        olFolderSyncIssues = 20,
        /// <summary>
        /// The folder that contains sync issues inside the primnary Mailbox.
        /// </summary>
        olFolderLocalFailures = 21,
        /// <summary>
        /// The folder that contains sync issues caused by server failures inside the primnary Mailbox.
        /// </summary>
        olFolderServerFailures = 22,
        /// <summary>
        /// The Junk folder.
        /// </summary>
        olFolderJunk = 23,
        /// <summary>
        /// The folder that contains RSS news channels inside the primnary Mailbox.
        /// </summary>
        olFolderRssFeeds = 25,
        /// <summary>
        /// The folder that contains to do folder.
        /// </summary>
        olFolderToDo = 28,
        /// <summary>
        /// The folder that contains the Managed Email.
        /// </summary>
        olFolderManagedEmail = 29
    }
}
