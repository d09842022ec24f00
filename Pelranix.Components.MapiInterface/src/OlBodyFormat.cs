namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Specifies the format of the body of the Outlook item.
    /// </summary>
    /// <link>http://msdn2.microsoft.com/en-us/library/microsoft.office.interop.outlook.olbodyformat(office.11).aspx</link>
    public enum OlBodyFormat
    {
        /// <summary>
        /// No body format is defined.
        /// </summary>
        olFormatUnspecified = 0,
        /// <summary>
        /// The body of the Outlook item is in plain-text format.
        /// </summary>
        olFormatPlain = 1,
        /// <summary>
        /// The body of the Outlook item is in HTML format.
        /// </summary>
        olFormatHTML = 2,
        /// <summary>
        /// The body of the Outlook item is in Microsoft Exchange Rich Text format.
        /// </summary>
        olFormatRichText = 3
    }
}
