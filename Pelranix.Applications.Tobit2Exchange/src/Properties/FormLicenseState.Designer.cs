namespace Pelranix.Applications.Tobit2Exchange.Properties {
    /// <summary>Strongly typed access to the FormLicenseState resources (generated style).</summary>
    internal static class FormLicenseState {
        private static global::System.Resources.ResourceManager resourceMan;
        internal static global::System.Resources.ResourceManager ResourceManager { get { return resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Pelranix.Applications.Tobit2Exchange.Properties.FormLicenseState", typeof(FormLicenseState).Assembly)); } }
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        internal static string DateCreate { get { return ResourceManager.GetString("DateCreate", Culture); } }
        internal static string License { get { return ResourceManager.GetString("License", Culture); } }
        internal static string LicenseIsCorrupt { get { return ResourceManager.GetString("LicenseIsCorrupt", Culture); } }
        internal static string LicenseIsNotValid { get { return ResourceManager.GetString("LicenseIsNotValid", Culture); } }
        internal static string LicenseIsValid { get { return ResourceManager.GetString("LicenseIsValid", Culture); } }
        internal static string LicenseUnkown { get { return ResourceManager.GetString("LicenseUnkown", Culture); } }
        internal static string LicensingProperties { get { return ResourceManager.GetString("LicensingProperties", Culture); } }
        internal static string LicensingType { get { return ResourceManager.GetString("LicensingType", Culture); } }
    }
}
