/*
 * Defines a disposable item contract: the wrapped COM object, an identifier, editable subject and
 * body, deletion, display in a window, and an access-problem event.
 */
using System;
using System.Windows.Forms;

namespace Pelranix.Components.MapiInterface.Items {
    public interface IBaseItem : IDisposable {
        event EventHandler<AccessProblemEventArgs> AccessProblemEvent;
        object OriginalComItem { get; }
        string EntryId { get; }
        string Subject { get; set; }
        string Body { get; set; }
        void Delete(DeleteFlags deleteFlags);
        void Display(bool modal, IWin32Window owner);
    }
}
