/*
 * Declares the callback signature for data additions or removals, with the affected objects passed
 * as an array.
 */
namespace Pelranix.Components.Sheet {
    public delegate void SheetDataAddRemoveHandler(object sender, object[] references);
}
