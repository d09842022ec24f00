using System;
using Pelranix.Components.MapiInterface;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// A session with a groupware server: version, logged-on account, the result of the connection
    /// check and the localized names of the standard folders.
    /// </summary>
    public interface IApplicationClass : IDisposable
    {
        MapiNoConnectionException VerifyMapiConnectionTest { get; }
        int MajorVersion { get; }
        int MinorVersion { get; }
        IAccount Logon();
        IAccount CurrentAccount { get; }
        string Company { get; }
        string TobitProductName { get; }
        string TobitDescription { get; }
        string StandardNameInbox { get; }
        string StandardNameDraft { get; }
        string StandardNameSent { get; }
        string StandardNameOutbox { get; }
        string StandardNameContact { get; }
        string StandardNameCalendar { get; }
        string StandardNameNote { get; }
        string StandardNameTask { get; }
        string StandardNameJunk { get; }
        string StandardNameDeleted { get; }
        string StandardNameTrash { get; }
    }
}
