/*
 * Pairs a fund with the trade quantity assigned to it.
 */
namespace BusinessLibrary
{
    public class Allocation
    {
        public Fund Fund { get; set; }
        public decimal Quantity { get; set; }
    }
}
