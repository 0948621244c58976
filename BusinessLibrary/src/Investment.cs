/*
 * An investment identified only by its symbol.
 */
namespace BusinessLibrary
{
    public class Investment
    {
        public string Symbol { get; set; }
    }
}
