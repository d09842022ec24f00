using System;

namespace Pelranix.Components.Tobit.Item
{
    /// <summary>
    /// A sender or a recipient.
    /// </summary>
    public interface IAddress : IDisposable
    {
        string Email { get; }
        string DisplayName { get; }
    }
}
