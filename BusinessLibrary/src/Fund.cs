/*
 * A named fund whose relative weighting scales its share of each trade.
 */
namespace BusinessLibrary
{
    public class Fund
    {
        public string Name { get; set; }
        public decimal RelativeWeighting { get; set; }
    }
}
