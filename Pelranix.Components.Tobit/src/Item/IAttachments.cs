/*
 * Disposable, enumerable set of IAttachment objects with a count and an integer indexer; mail and
 * calendar items expose it through their Attachments property.
 */
using Pelranix.Components.Tobit;
using System;
using System.Collections.Generic;

namespace Pelranix.Components.Tobit.Item
{
    public interface IAttachments : System.IDisposable, System.Collections.Generic.IEnumerable<IAttachment>
    {
        #region properties

        int Count
        {
            get;
        }

        IAttachment this[int index]
        {
            get;
        }

        #endregion
    }
}
