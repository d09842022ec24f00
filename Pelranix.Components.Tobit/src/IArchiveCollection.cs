using System;
using System.Collections.Generic;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// The sub archives of an archive; implementors are their own enumerator.
    /// </summary>
    public interface IArchiveCollection : IDisposable, IEnumerable<IArchive>, IEnumerator<IArchive>
    {
        IArchive Parent { get; }
        int Count { get; }
        IArchive this[int index] { get; }
    }
}
