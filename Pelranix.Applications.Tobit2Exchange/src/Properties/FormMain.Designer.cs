namespace Pelranix.Applications.Tobit2Exchange.Properties {
    /// <summary>Strongly typed access to the FormMain resources (generated style).</summary>
    internal static class FormMain {
        private static global::System.Resources.ResourceManager resourceMan;
        internal static global::System.Resources.ResourceManager ResourceManager { get { return resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Pelranix.Applications.Tobit2Exchange.Properties.FormMain", typeof(FormMain).Assembly)); } }
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        internal static string Active { get { return ResourceManager.GetString("Active", Culture); } }
        internal static string NotActive { get { return ResourceManager.GetString("NotActive", Culture); } }
        internal static string ControlCollectionTobitserver { get { return ResourceManager.GetString("ControlCollectionTobitserver", Culture); } }
        internal static string ControlCollectionSequence { get { return ResourceManager.GetString("ControlCollectionSequence", Culture); } }
        internal static string ControlCollectionTask { get { return ResourceManager.GetString("ControlCollectionTask", Culture); } }
        internal static string ControlCollectionMigratedElement { get { return ResourceManager.GetString("ControlCollectionMigratedElement", Culture); } }
        internal static string MultiControlTobitserverDetails { get { return ResourceManager.GetString("MultiControlTobitserverDetails", Culture); } }
        internal static string MultiControlSequenceName { get { return ResourceManager.GetString("MultiControlSequenceName", Culture); } }
        internal static string MultiControlSequenceDetails { get { return ResourceManager.GetString("MultiControlSequenceDetails", Culture); } }
        internal static string MultiControlTaskName { get { return ResourceManager.GetString("MultiControlTaskName", Culture); } }
        internal static string MultiControlTaskDetails { get { return ResourceManager.GetString("MultiControlTaskDetails", Culture); } }
        internal static string MultiControlExecutedTasksName { get { return ResourceManager.GetString("MultiControlExecutedTasksName", Culture); } }
        internal static string MultiControlExecutedTasksNameDetails { get { return ResourceManager.GetString("MultiControlExecutedTasksNameDetails", Culture); } }
        internal static string MultiControlMigratedElementsName { get { return ResourceManager.GetString("MultiControlMigratedElementsName", Culture); } }
        internal static string PanelMigratedElementsDeactivated { get { return ResourceManager.GetString("PanelMigratedElementsDeactivated", Culture); } }
        internal static string StartMigration_CurrentMigratedElementHeadline { get { return ResourceManager.GetString("StartMigration_CurrentMigratedElementHeadline", Culture); } }
        internal static string SaveChanges { get { return ResourceManager.GetString("SaveChanges", Culture); } }
        internal static string ThereAreChanges { get { return ResourceManager.GetString("ThereAreChanges", Culture); } }
        internal static string WhatShouldHappened { get { return ResourceManager.GetString("WhatShouldHappened", Culture); } }
        internal static string TaskBoxButtonsSaveChanges { get { return ResourceManager.GetString("TaskBoxButtonsSaveChanges", Culture); } }
        internal static string TaskBoxButtonsSaveChangesOrCloseProgram { get { return ResourceManager.GetString("TaskBoxButtonsSaveChangesOrCloseProgram", Culture); } }
        internal static string MigrationIsActive { get { return ResourceManager.GetString("MigrationIsActive", Culture); } }
        internal static string FinishMigration { get { return ResourceManager.GetString("FinishMigration", Culture); } }
        internal static string FinishMigrationPlease { get { return ResourceManager.GetString("FinishMigrationPlease", Culture); } }
        internal static string SequenceNotSelected { get { return ResourceManager.GetString("SequenceNotSelected", Culture); } }
        internal static string SelectSequence { get { return ResourceManager.GetString("SelectSequence", Culture); } }
        internal static string SelectSequencePlease { get { return ResourceManager.GetString("SelectSequencePlease", Culture); } }
        internal static string TaskNotSelected { get { return ResourceManager.GetString("TaskNotSelected", Culture); } }
        internal static string SelectTask { get { return ResourceManager.GetString("SelectTask", Culture); } }
        internal static string SelectTaskPlease { get { return ResourceManager.GetString("SelectTaskPlease", Culture); } }
        internal static string DeleteSequenceTitle { get { return ResourceManager.GetString("DeleteSequenceTitle", Culture); } }
        internal static string DeleteSequenceQuestion { get { return ResourceManager.GetString("DeleteSequenceQuestion", Culture); } }
        internal static string DeleteSequenceText { get { return ResourceManager.GetString("DeleteSequenceText", Culture); } }
        internal static string DeleteSequenceTaskBoxButtons { get { return ResourceManager.GetString("DeleteSequenceTaskBoxButtons", Culture); } }
        internal static string DeleteTaskQuestion { get { return ResourceManager.GetString("DeleteTaskQuestion", Culture); } }
        internal static string DeleteTaskText { get { return ResourceManager.GetString("DeleteTaskText", Culture); } }
        internal static string DeleteTaskTaskBoxButtons { get { return ResourceManager.GetString("DeleteTaskTaskBoxButtons", Culture); } }
        internal static string EndUserDataEnter { get { return ResourceManager.GetString("EndUserDataEnter", Culture); } }
        internal static string EndUserDataDescription { get { return ResourceManager.GetString("EndUserDataDescription", Culture); } }
        internal static string OverrideLicense { get { return ResourceManager.GetString("OverrideLicense", Culture); } }
        internal static string LicenseExist { get { return ResourceManager.GetString("LicenseExist", Culture); } }
        internal static string TaskBoxLicenseExist { get { return ResourceManager.GetString("TaskBoxLicenseExist", Culture); } }
        internal static string TaskBoxLicenseExistWarning { get { return ResourceManager.GetString("TaskBoxLicenseExistWarning", Culture); } }
        internal static string LicenseError { get { return ResourceManager.GetString("LicenseError", Culture); } }
        internal static string LicenseCanNotBeLoaded { get { return ResourceManager.GetString("LicenseCanNotBeLoaded", Culture); } }
        internal static string StartupUpdateCheckTitle { get { return ResourceManager.GetString("StartupUpdateCheckTitle", Culture); } }
        internal static string StartupUpdateCheckMainInstruction { get { return ResourceManager.GetString("StartupUpdateCheckMainInstruction", Culture); } }
        internal static string StartupUpdateCheckContent { get { return ResourceManager.GetString("StartupUpdateCheckContent", Culture); } }
        internal static string StartupUpdateCheckExpandedInfo { get { return ResourceManager.GetString("StartupUpdateCheckExpandedInfo", Culture); } }
        internal static string StartupUpdateCheckButtons { get { return ResourceManager.GetString("StartupUpdateCheckButtons", Culture); } }
        internal static string StatusBarLabelUpdateState { get { return ResourceManager.GetString("StatusBarLabelUpdateState", Culture); } }
        internal static string UpdateSearchUrl { get { return ResourceManager.GetString("UpdateSearchUrl", Culture); } }
        internal static string UpdateCheckNewerVersionExistTitle { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistTitle", Culture); } }
        internal static string UpdateCheckNewerVersionExistMainInstructions { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistMainInstructions", Culture); } }
        internal static string UpdateCheckNewerVersionExistExpandedInfo { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistExpandedInfo", Culture); } }
        internal static string UpdateCheckNewerVersionExistButtons { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistButtons", Culture); } }
        internal static string UpdateCheckNewerVersionExistContent_DownloadLink { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistContent_DownloadLink", Culture); } }
        internal static string UpdateCheckNewerVersionExistContent_1LicenseMatchDatabaseNotEqual { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistContent_1LicenseMatchDatabaseNotEqual", Culture); } }
        internal static string UpdateCheckNewerVersionExistContent_2LicenseMatchDatabaseEqual { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistContent_2LicenseMatchDatabaseEqual", Culture); } }
        internal static string UpdateCheckNewerVersionExistContent_3LicenseMatchDatabaseNotEqual { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistContent_3LicenseMatchDatabaseNotEqual", Culture); } }
        internal static string UpdateCheckNewerVersionExistContent_4LicenseNotMatchDatabaseEqual { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistContent_4LicenseNotMatchDatabaseEqual", Culture); } }
        internal static string UpdateCheckNewerVersionExistContent_5LicenseInvalidDatabaseNotEqual { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistContent_5LicenseInvalidDatabaseNotEqual", Culture); } }
        internal static string UpdateCheckNewerVersionExistContent_6LicenseInvalidDatabaseEqual { get { return ResourceManager.GetString("UpdateCheckNewerVersionExistContent_6LicenseInvalidDatabaseEqual", Culture); } }
    }
}
