/*
 * An item whose only addition to IBaseItem is a Target string.
 */
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface ILinkItem : IBaseItem, System.IDisposable
    {
        #region properties

        string Target
        {
            get;
        }

        #endregion
    }
}
