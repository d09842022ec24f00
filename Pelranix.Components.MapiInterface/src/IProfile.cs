namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für ein MAPI-Profil.
    /// </summary>
    public interface IProfile
    {
        /// <summary>
        /// Gibt das Profil frei.
        /// </summary>
        void Dispose();

        /// <summary>
        /// Überprüft ob ein Pst im Filesystem im aktuellen Profil bekannt ist.
        /// </summary>
        /// <param name="pstFileName"></param>
        /// <returns></returns>
        bool GetPstExists(string pstFileName);

        /// <summary>
        /// Name des Profiles.
        /// </summary>
        string ProfileName { get; }
    }
}
