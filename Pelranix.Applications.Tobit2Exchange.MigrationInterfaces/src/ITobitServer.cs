namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Definition of the Tobit server connection
    /// </summary>
    public interface ITobitServer : IBase
    {
        /// <summary>
        /// Return the license, that is used in current execution.
        /// A license contains license features.
        /// </summary>
        /// <returns><see cref="License"/></returns> 
        License GetLicense();

        /// <summary>
        /// Sets the license that GetLicense returns and that later license checks run against.
        /// </summary>
        void SetLicense(License license);

        /// <summary>
        /// Used to validate if the current connected tobit server is licensed.
        /// </summary>
        /// <param name="tobitFolderPath">Path to compare where the source folder is.</param>
        bool GetIsCorrectLicensed(string tobitFolderPath);


        /// <summary>
        /// Get state if tobit WebDirectory is connected. Used before any operation to prevent errors.
        /// </summary>
        bool ConnectedToTobit { get; }


        /// <summary>
        /// Returns the root folder of the whole tobit directory
        /// </summary>
        ITobitFolder RootFolder { get; }

        /// <summary>
        /// Returns an tobit archive interface by a given tobit id
        /// </summary>
        Pelranix.Components.Tobit.IArchive GetArchiveById(string tobitId);
    }
}
