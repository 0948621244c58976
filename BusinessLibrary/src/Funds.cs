/*
 * Funds indexed by name; adding a second fund with an existing name throws.
 */
using System.Collections.ObjectModel;

namespace BusinessLibrary
{
    public class Funds : KeyedCollection<string, Fund>
    {
        protected override string GetKeyForItem(Fund item)
        {
            return item.Name;
        }
    }
}
