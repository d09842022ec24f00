/*
 * Read-only view of a fax item: page count, status time, sender and recipient, a file name and an
 * error number, on top of the IBaseItem members.
 */
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface IFaxItem : IBaseItem, System.IDisposable
    {
        #region properties

        int PageCount
        {
            get;
        }

        System.DateTime StatusTime
        {
            get;
        }

        /// <summary>
        /// The recipient and sender are single strings here, unlike the IAddresses collections used
        /// by IMailItem.
        /// </summary>
        string To
        {
            get;
        }

        string From
        {
            get;
        }

        string FileName
        {
            get;
        }

        string ErrorNo
        {
            get;
        }

        #endregion
    }
}
