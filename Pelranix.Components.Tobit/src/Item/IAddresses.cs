/*
 * Read-only, disposable collection of IAddress entries that can be enumerated or read by position.
 */
using System;
using System.Collections.Generic;

namespace Pelranix.Components.Tobit.Item
{
    public interface IAddresses : System.Collections.Generic.IEnumerable<IAddress>, System.IDisposable
    {
        #region properties

        int Count
        {
            get;
        }

        #endregion

        #region methods

        /// <summary>
        /// Positional access is a method here, where IAttachments uses an indexer instead.
        /// </summary>
        IAddress Item(int index);

        #endregion
    }
}
