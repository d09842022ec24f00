/*
 * Read-only view of a voice item with the same page count, status time, To, From and file name
 * members as IFaxItem, but without ErrorNo.
 */
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface IVoiceItem : IBaseItem, System.IDisposable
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

        #endregion
    }
}
