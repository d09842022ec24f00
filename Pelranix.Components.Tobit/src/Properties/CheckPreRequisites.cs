/*
 * Gives typed access to the start-check texts stored in CheckPreRequisites.resx. Each static
 * property looks up its string by key in the embedded resource through one shared ResourceManager.
 */
namespace Pelranix.Components.Tobit.Properties {
    /// <summary>
    ///   The texts of the start checks of the groupware wrappers (Tobit66, Tobit8), from
    ///   CheckPreRequisites.resx.
    /// </summary>
    public class CheckPreRequisites {
        
        /// <summary>
        /// The base name must match the embedded resource's name, or every lookup throws
        /// MissingManifestResourceException.
        /// </summary>
        private static readonly global::System.Resources.ResourceManager resourceMan = new global::System.Resources.ResourceManager("Pelranix.Components.Tobit.Properties.CheckPreRequisites", typeof(CheckPreRequisites).Assembly);
        
        /// <summary>
        /// GetString uses the current UI culture and returns null for a key that the resource does
        /// not hold.
        /// </summary>
        private static string Get(string name) { return resourceMan.GetString(name); }
        
        public static string InfoCenterStart_Headline { get { return Get("InfoCenterStart_Headline"); } }
        public static string InfoCenterStart_Success { get { return Get("InfoCenterStart_Success"); } }
        public static string InfoCenterStart_NoSuccess { get { return Get("InfoCenterStart_NoSuccess"); } }
        public static string InfoCenterStart_DetailsTitle { get { return Get("InfoCenterStart_DetailsTitle"); } }
        public static string InfoCenterStart_DetailsBody { get { return Get("InfoCenterStart_DetailsBody"); } }
        /// <summary>
        /// The key is passed exactly as written, case included, so it must match the resource
        /// entry's spelling.
        /// </summary>
        public static string InfoCenterStarT_DetailsFooter { get { return Get("InfoCenterStarT_DetailsFooter"); } }
        public static string InfoCenterInstanz_Headline { get { return Get("InfoCenterInstanz_Headline"); } }
        public static string InfoCenterInstanz_Success { get { return Get("InfoCenterInstanz_Success"); } }
        public static string InfoCenterInstanz_NoSuccess { get { return Get("InfoCenterInstanz_NoSuccess"); } }
    }
}
