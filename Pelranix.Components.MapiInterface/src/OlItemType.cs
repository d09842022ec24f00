namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Specifies the type of the Outlook item.
    /// </summary>
    /// <link>http://msdn2.microsoft.com/en-us/library/microsoft.office.interop.outlook.olitemtype(office.11).aspx</link>
    public enum OlItemType
    {
        /// <summary>
        /// Unkown item type.
        /// </summary>
        unkown = -1,
        /// <summary>
        /// MailItem. (e.g., email objects)
        /// </summary>
        olMailItem = 0,
        /// <summary>
        /// AppointmentItem. (e.g., appointment objects)
        /// </summary>
        olAppointmentItem = 1,
        /// <summary>
        /// ContactItem. (e.g., contact objects)
        /// </summary>
        olContactItem = 2,
        /// <summary>
        /// TaskItem. (e.g., task objects)
        /// </summary>
        olTaskItem = 3,
        /// <summary>
        /// JournalItem. (e.g., journal objects)
        /// </summary>
        olJournalItem = 4,
        /// <summary>
        /// NoteItem. (e.g., note objects)
        /// </summary>
        olNoteItem = 5,
        /// <summary>
        /// PostItem. (e.g., post objects)
        /// </summary>
        olPostItem = 6,
        /// <summary>
        /// DistListItem. (e.g., Distribution List objects)
        /// </summary>
        olDistributionListItem = 7
    }
}
