namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Gives the type of recipient.
    /// <!-- Automatische Übernahme von PelranixWrapper-->
    /// </summary>
    /// <link>http://msdn2.microsoft.com/en-us/library/microsoft.office.interop.outlook.olmailrecipienttype(office.11).aspx</link>
    public enum OlMailRecipientType
    {
        /// <summary>
        /// The recipient is the original author of the item.
        /// </summary>
        olOriginator = 0,
        /// <summary>
        /// The recipient appears on the To line.
        /// </summary>
        olTo = 1,
        /// <summary>
        /// The recipient appears on the Cc line.
        /// </summary>
        olCC = 2,
        /// <summary>
        /// The recipient appears on the Bcc line.
        /// </summary>
        olBCC = 3
    }
}
