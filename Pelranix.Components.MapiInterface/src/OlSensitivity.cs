namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Defines the sensitivity levels available for an Outlook item.
    /// <!-- Automatische Übernahme von PelranixWrapper-->
    /// </summary>
    public enum OlSensitivity
    {
        /// <summary>
        /// Normal.
        /// </summary>
        olNormal = 0,
        /// <summary>
        /// Personal.
        /// </summary>
        olPersonal = 1,
        /// <summary>
        /// Private.
        /// </summary>
        olPrivate = 2,
        /// <summary>
        /// Confidential.
        /// </summary>
        olConfidential = 3
    }
}
