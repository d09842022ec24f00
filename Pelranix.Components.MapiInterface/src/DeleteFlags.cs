using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Flags zum Löschen von Elementen.
    /// </summary>
    /// <!-- automatisch aus Namespace übernommen -->
    public enum DeleteFlags
    {
        /// <summary>
        /// Löschen
        /// </summary>
        dfSoftDelete = 0,

        /// <summary>
        /// Löschen + in den Unterordner "Gelöschte Elemente" verschieben
        /// </summary>
        dfMoveToDeletedItems = 1,

        /// <summary>
        /// Unwiederbringliches Löschen.
        /// </summary>
        dfHardDelete = 2
    }

}
