namespace Pelranix.Applications.Tobit2Exchange.Properties {
    using global::System.Configuration;
    using global::System.Linq;

    /// <summary>The program's user settings (generated style, written as code).</summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));
        public static Settings Default { get { return defaultInstance; } }
        [UserScopedSetting, DefaultSettingValue("True")] public bool CallSettingsUpgrade { get { return ((bool)(this["CallSettingsUpgrade"])); } set { this["CallSettingsUpgrade"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")] public bool BtnMigratedFolderShowMigratedElementsSheet { get { return ((bool)(this["BtnMigratedFolderShowMigratedElementsSheet"])); } set { this["BtnMigratedFolderShowMigratedElementsSheet"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool BtnMigratedFolderShowOnlyElementsWithErrors { get { return ((bool)(this["BtnMigratedFolderShowOnlyElementsWithErrors"])); } set { this["BtnMigratedFolderShowOnlyElementsWithErrors"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")] public bool BtnMigratedFolderShowSubFolders { get { return ((bool)(this["BtnMigratedFolderShowSubFolders"])); } set { this["BtnMigratedFolderShowSubFolders"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool CbDebuggingStoreTraceIntoMigratedElement { get { return ((bool)(this["CbDebuggingStoreTraceIntoMigratedElement"])); } set { this["CbDebuggingStoreTraceIntoMigratedElement"] = value; } }
        [UserScopedSetting, DefaultSettingValue("60000")] public int CleanDeletedItemsTimeout { get { return ((int)(this["CleanDeletedItemsTimeout"])); } set { this["CleanDeletedItemsTimeout"] = value; } }
        [UserScopedSetting, DefaultSettingValue("30")] public int ConvertCalendarStartEndTimeEqualAddOnInMinutes { get { return ((int)(this["ConvertCalendarStartEndTimeEqualAddOnInMinutes"])); } set { this["ConvertCalendarStartEndTimeEqualAddOnInMinutes"] = value; } }
        [UserScopedSetting, DefaultSettingValue("100")] public int DeletedItemsCountBeforeClean { get { return ((int)(this["DeletedItemsCountBeforeClean"])); } set { this["DeletedItemsCountBeforeClean"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Ex2013Password { get { return ((string)(this["Ex2013Password"])); } set { this["Ex2013Password"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string Ex2013Username { get { return ((string)(this["Ex2013Username"])); } set { this["Ex2013Username"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")] public bool FirstStartGuideWizardShowAtStart { get { return ((bool)(this["FirstStartGuideWizardShowAtStart"])); } set { this["FirstStartGuideWizardShowAtStart"] = value; } }
        [UserScopedSetting, DefaultSettingValue("1180, 800")] public global::System.Drawing.Size FormMainSize { get { return ((global::System.Drawing.Size)(this["FormMainSize"])); } set { this["FormMainSize"] = value; } }
        [UserScopedSetting, DefaultSettingValue("T2EX - ")] public string FormMainTitleText { get { return ((string)(this["FormMainTitleText"])); } set { this["FormMainTitleText"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Normal")] public global::System.Windows.Forms.FormWindowState FormMainWindowState { get { return ((global::System.Windows.Forms.FormWindowState)(this["FormMainWindowState"])); } set { this["FormMainWindowState"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool IsEx2013 { get { return ((bool)(this["IsEx2013"])); } set { this["IsEx2013"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ReportEmailAuthenticationRequired { get { return ((bool)(this["ReportEmailAuthenticationRequired"])); } set { this["ReportEmailAuthenticationRequired"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ReportEmailIfCanceled { get { return ((bool)(this["ReportEmailIfCanceled"])); } set { this["ReportEmailIfCanceled"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ReportEmailIfFailed { get { return ((bool)(this["ReportEmailIfFailed"])); } set { this["ReportEmailIfFailed"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ReportEmailIfFinished { get { return ((bool)(this["ReportEmailIfFinished"])); } set { this["ReportEmailIfFinished"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string ReportEmailPassword { get { return ((string)(this["ReportEmailPassword"])); } set { this["ReportEmailPassword"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string ReportEmailReceiver { get { return ((string)(this["ReportEmailReceiver"])); } set { this["ReportEmailReceiver"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string ReportEmailSender { get { return ((string)(this["ReportEmailSender"])); } set { this["ReportEmailSender"] = value; } }
        [UserScopedSetting, DefaultSettingValue("25")] public int ReportEmailSmtpPort { get { return ((int)(this["ReportEmailSmtpPort"])); } set { this["ReportEmailSmtpPort"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string ReportEmailSmtpServer { get { return ((string)(this["ReportEmailSmtpServer"])); } set { this["ReportEmailSmtpServer"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ReportEmailUseSsl { get { return ((bool)(this["ReportEmailUseSsl"])); } set { this["ReportEmailUseSsl"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string ReportEmailUsername { get { return ((string)(this["ReportEmailUsername"])); } set { this["ReportEmailUsername"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")] public bool TraceXOutputStackTrace { get { return ((bool)(this["TraceXOutputStackTrace"])); } set { this["TraceXOutputStackTrace"] = value; } }
        [UserScopedSetting, DefaultSettingValue("Info")] public global::Pelranix.Diagnostics.Level TraceXTraceOutputLevel { get { return ((global::Pelranix.Diagnostics.Level)(this["TraceXTraceOutputLevel"])); } set { this["TraceXTraceOutputLevel"] = value; } }
        // Without a proxy Mono yields an empty relative Uri; the callers test for null.
        [UserScopedSetting] public global::System.Uri UpdateSearchProxyServerUri { get { global::System.Uri uri = (global::System.Uri)this["UpdateSearchProxyServerUri"]; return uri != null && uri.IsAbsoluteUri ? uri : null; } set { this["UpdateSearchProxyServerUri"] = value; } }
        [UserScopedSetting, DefaultSettingValue("AlwaysAsk")] public global::Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.UpdateStartUpSettingsEnum UpdateStartUpSettings { get { return ((global::Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.UpdateStartUpSettingsEnum)(this["UpdateStartUpSettings"])); } set { this["UpdateStartUpSettings"] = value; } }
        // No default value: Mono cannot build a CultureInfo from an empty string; none means the invariant culture (the system UI culture stays).
        [UserScopedSetting] public global::System.Globalization.CultureInfo UserCultureInfo { get { return ((global::System.Globalization.CultureInfo)(this["UserCultureInfo"])) ?? global::System.Globalization.CultureInfo.InvariantCulture; } set { this["UserCultureInfo"] = value; } }
        [UserScopedSetting, DefaultSettingValue("280")] public int m_NavigationPaneWidth { get { return ((int)(this["m_NavigationPaneWidth"])); } set { this["m_NavigationPaneWidth"] = value; } }
        // Mono's provider saves a property at its default as an empty value: every property is read, those at their default are left out.
        public override void Save() {
            foreach (SettingsProperty property in Properties) { object value = this[property.Name]; }
            global::System.Collections.Generic.List<SettingsPropertyValue> defaults = PropertyValues.Cast<SettingsPropertyValue>().Where(v => v.UsingDefaultValue).ToList();
            defaults.ForEach(v => PropertyValues.Remove(v.Name));
            base.Save();
            defaults.ForEach(PropertyValues.Add);
        }
    }
}
