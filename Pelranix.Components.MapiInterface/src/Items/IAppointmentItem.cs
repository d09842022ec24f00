using System;

namespace Pelranix.Components.MapiInterface.Items
{
    /// <summary>
    /// Masterinterface für ein Termin Element in einem MAPI Store.
    /// </summary>
    /// <!-- automatisch von IPelranixWrapper übernommen-->
    public interface IAppointmentItem : IBaseItem
    {


        /// <summary>
        /// Liefert den Ort des Termins.
        /// </summary>
        string Location { get; set; }

        /// <summary>
        /// Liefert den Actualstartpunkt des Termins.
        /// </summary>
        DateTime Start { get; set; }

        /// <summary>
        /// Liefert den Actualendpunkt des Termins.
        /// </summary>
        DateTime End { get; set; }

        /// <summary>
        /// Liefert zurück ob ein Wiederholungstermin
        /// </summary>
        bool IsRecurring { get; }
    }
}
