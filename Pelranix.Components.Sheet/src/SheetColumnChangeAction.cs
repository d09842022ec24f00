/*
 * Names the kind of column change: changed, added, removed, or a full refresh.
 */
namespace Pelranix.Components.Sheet {
    public enum SheetColumnChangeAction {
        Change,
        Add,
        Remove,
        Refresh
    }
}
