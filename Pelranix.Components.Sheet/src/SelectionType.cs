/*
 * Tells whether nothing, a whole record or a single field is selected, and NotSelected is 0, the
 * default value.
 */
namespace Pelranix.Components.Sheet {
    public enum SelectionType {
        NotSelected,
        SelectedRecord,
        SelectedField
    }
}
