namespace Pelranix.Applications.Tobit2Exchange.Properties {
    /// <summary>Strongly typed access to the Resources resources (generated style).</summary>
    internal static class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        internal static global::System.Resources.ResourceManager ResourceManager { get { return resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Pelranix.Applications.Tobit2Exchange.Properties.Resources", typeof(Resources).Assembly)); } }
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        internal static string FormRequestLicenseSingleServer { get { return ResourceManager.GetString("FormRequestLicenseSingleServer", Culture); } }
        internal static string FormRequestLicenseSingleServerPro { get { return ResourceManager.GetString("FormRequestLicenseSingleServerPro", Culture); } }
        internal static string FormRequestLicenseSingleUser { get { return ResourceManager.GetString("FormRequestLicenseSingleUser", Culture); } }
        internal static string FormRequestLicenseDoubleUser { get { return ResourceManager.GetString("FormRequestLicenseDoubleUser", Culture); } }
        internal static string FormRequestLicenseSingleUserSync { get { return ResourceManager.GetString("FormRequestLicenseSingleUserSync", Culture); } }
        internal static string FormRequestLicenseTobit66Postfix { get { return ResourceManager.GetString("FormRequestLicenseTobit66Postfix", Culture); } }
        internal static string ConverterBasicItem_ItemTypeMismatch_InsertStringBetween { get { return ResourceManager.GetString("ConverterBasicItem_ItemTypeMismatch_InsertStringBetween", Culture); } }
        internal static global::System.Drawing.Bitmap Save { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Save", Culture); } }
        internal static global::System.IO.Stream fertig { get { return new global::System.IO.MemoryStream((byte[])ResourceManager.GetObject("fertig", Culture)); } }
    }
}
