/*
 * Splits a trade's filled quantity across the funds given at construction, each fund getting the
 * fill times its weighting.
 */
namespace BusinessLibrary
{
    public class FundAllocationCalculator
    {
        Funds fundsToAllocateTo = null;

        public FundAllocationCalculator(Funds fundsToAllocateTo)
        {
            this.fundsToAllocateTo = fundsToAllocateTo;            
        }

        public Allocations CreateAllocationsForTrade(Trade trade)
        {
            Allocations allocationsForTrade = new Allocations();

            // An empty fund set yields an empty result.
            foreach (Fund fund in this.fundsToAllocateTo)
            {
                Allocation allocation = new Allocation();
                allocation.Fund = fund;
                // For example, weighting 0.25 on 400 filled gives 100; weights are used as given,
                // not normalised.
                allocation.Quantity = fund.RelativeWeighting * trade.FilledQuantity;

                allocationsForTrade.Add(allocation);
            }

            return allocationsForTrade;
        }
    }
}
