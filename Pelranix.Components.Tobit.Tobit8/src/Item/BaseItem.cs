/*
 * Declares an empty internal class with only a parameterless constructor.
 */
namespace Pelranix.Components.Tobit.Tobit8.Item
{
    class BaseItem
    {
        public BaseItem()
        {
        }
    }
}
