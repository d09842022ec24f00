/*
 * Read-only description of one attachment (file name, path, description, display name) with a
 * single action, CopyOut, that writes it out to a chosen location.
 */
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface IAttachment : System.IDisposable
    {
        #region properties

        string FileName
        {
            get;
        }

        string Path
        {
            get;
        }

        string Description
        {
            get;
        }

        string DisplayName
        {
            get;
        }

        #endregion

        #region methods

        /// <summary>
        /// Takes the target folder and file name as separate arguments.
        /// </summary>
        void CopyOut(string path, string fileName);

        #endregion
    }
}
