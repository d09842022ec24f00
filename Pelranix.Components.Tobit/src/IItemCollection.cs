using System;
using System.Collections.Generic;
using Pelranix.Components.Tobit.Item;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// The items of an archive (address entries first, then messages); implementors are their own
    /// enumerator. An entry that cannot be read is an ErrorItem.
    /// </summary>
    public interface IItemCollection : IDisposable, IEnumerable<IBaseItem>, IEnumerator<IBaseItem>
    {
        IArchive Parent { get; }
        int Count { get; }
        IBaseItem this[int index] { get; }
    }
}
