namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Bitmask of option flags used to restrict choices in the Select Folder dialog box.
    /// </summary>
    public enum PickFolderFlags
    {
        /// <summary>
        /// No flag.
        /// </summary>
        pffNoFlag			= 0x00000000,
        /// <summary>
        /// Same as flag value SHPWHF_NONEWFOLDERBUTTON. Prevents a New Folder button from being added to the Select Folder dialog box. Unused.
        /// </summary>
        pffHideNewButton	= 0x00000001,
        /// <summary>
        /// Same as flag value SHPWHF_NOTALLOWPARENTSELECT. Prevents the user from selecting any parents of the folders contained in the allowable folders list. Unused.
        /// </summary>
        pffHideParentFolders= 0x00000002,
        /// <summary>
        /// Same as flag value SHPWHF_NOSIZING. Do not allow sizing of the Select Folder dialog box.
        /// </summary>
        pffNoSizing			= 0x00000004
    }
}
