using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// This enum is used for communication between tobit2exchange application and dashboard (T2EX Proxy).
    /// Dashboard start migration process per several application if it is licensed.
    /// This enum is used for sending license and setting information.
    /// </summary>
    [Serializable]
    [Flags]
    public enum LicensingPropertiesEnum
    {
        /// <summary>
        /// Flags value for "no property"; combine the other values with bitwise OR, since each one
        /// is a distinct power of two.
        /// </summary>
        NoLicensingProperty = 0,

        /// <summary>
        /// <see cref="License"/>
        /// </summary>
        DateBuy = 1,

        /// <summary>
        /// <see cref="License"/>
        /// </summary>
        DateExpire = 2,

        /// <summary>
        /// <see cref="License"/>
        /// </summary>
        TobitSiteId = 4,
        /// <summary>
        /// Source folder, allowed source folder count and target folder sent along with the license
        /// data.
        /// </summary>
        TobitSourceFolder = 8,
        TobitSourceFolderMaxCount = 16,
        OutlookTargetFolder = 32,

        /// <summary>
        /// <see cref="License"/>
        /// </summary>
        ClientMachine=64,
        /// <summary>
        /// The Tobit version is sent so the receiver can pick between the T66 and non-T66 license
        /// types.
        /// </summary>
        TobitVersion=128,
        /// <summary>
        /// Tells the receiver to check one or two Tobit folders; both bits can be set at the same
        /// time.
        /// </summary>
        CheckOneTobitFolder=256,
        CheckTwoTobitFolders=512
    }

    /// <summary>
    /// Stored and exchanged as an int, so keep the existing numeric values; the T66 entries are the
    /// Tobit 6.6 or older counterparts of the plain types.
    /// </summary>
    public enum LicensingTypeEnum : int
    {

        /// <summary>
        /// Zero, so an uninitialised value counts as Demo.
        /// </summary>
        Demo = 0,
        SingleServer = 1, 
        SingleServerT66=2,
        SingleServerPro=3,
        SingleServerProT66 = 4, 
        SingleUserSync = 5,
        SingleUserSyncT66 = 6,
        SingleUser = 7,
        DoubleUser = 8,
        /// <summary>Not chosen yet (a licence request before the user picks a type).</summary>
        Unset = -1
    }


    /// <summary>
    /// How the application starts: the full UI, the wizard, or a conversion with no interaction.
    /// </summary>
    public enum StartModeEnum
    {
        ShowApplication,
        ShowWizard,
        StartConvertDirect
    }

    /// <summary>
    /// Used when automatic updates always will be started.
    /// </summary>
    public enum UpdateStartUpSettingsEnum
    {
        /// <summary>
        /// Determines whether updates run by themselves or the user is asked first.
        /// </summary>
        AutomaticUpdate,
        AlwaysAsk,
        /// <summary>
        /// There will be no automatic update and never be asked for update / news.
        /// </summary>
        NoAutomaticNeverAsk,
        // Names the option dialog and the start-up check use for the same values.
        Online = AutomaticUpdate, DownloadAutomatic = AutomaticUpdate, Question = AlwaysAsk,
        NoOnlineCheck = NoAutomaticNeverAsk, Never = NoAutomaticNeverAsk
    }

    /// <summary>
    /// Describes the migration results of a migrated element
    /// </summary>
    public enum MigrationSuccessStateEnum
    {
        /// <summary>
        /// Defaultwert: Unknown
        /// </summary>
        Unkown = -1,

        /// <summary>
        /// Success - i.e. Element has been migrated completly without issues
        /// </summary>
        Success = 0,

        /// <summary>
        /// minor issue during migration occured
        /// </summary>
        ItemWarning = 1,

        /// <summary>
        /// Some minor issue, but all attachments have been migrated
        /// </summary>
        ItemErrorComplete = 2,

        /// <summary>
        /// Some serious issue occured during migration
        /// </summary>
        ItemErrorPartOnly = 3,

        /// <summary>
        /// Migration has been skipped because of license issue
        /// </summary>
        SkippedNoLicense = 4,
        
        /// <summary>
        /// Complete error occured during migration
        /// </summary>
        FolderErrorComplete=5,

        /// <summary>
        /// at least one element had issues
        /// </summary>
        FolderErrorPartOnly=6,

        /// <summary>
        /// Exception occured during folder migration
        /// </summary>
        FolderErrorException=7,

        // Names used by the converter and the element sheet
        NotSet = Unkown, UNKNOWN = Unkown, Sucess = Success, SUCCESS = Success, CompleteError = ItemErrorComplete, PartialSucess2 = ItemErrorPartOnly,
        MissingLicenseError = SkippedNoLicense, SKIPPED = SkippedNoLicense, AllComplete = FolderErrorComplete, PartialSucess = FolderErrorPartOnly, Fails = FolderErrorException

    }
}
