/*
 * Allocations looked up by their fund's name.
 */
using System.Collections.ObjectModel;

namespace BusinessLibrary
{
    public class Allocations : KeyedCollection<string, Allocation>
    {
        protected override string GetKeyForItem(Allocation item)
        {
            // With a null key the item is still stored but cannot be found by key.
            if (item.Fund == null) return null;

            return item.Fund.Name;
        }
    }
}
