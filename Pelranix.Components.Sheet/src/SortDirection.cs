/*
 * Sets the sort order, where Lower is an alias of Ascending (0) and None is 2.
 */
namespace Pelranix.Components.Sheet {
    public enum SortDirection {
        Ascending,
        Descending,
        Lower = Ascending,
        None = 2
    }
}
