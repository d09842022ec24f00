namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Constanten für den Mapi Wrapper.
    /// </summary>
    public class Const
    {

        /// <summary>
        /// Markierung für die Löschung in einem Mapi Element.
        /// </summary>
        public const string MarkupStringForObjectsToBeDelete = "this_element_can_be_deleted";   

    }
}
