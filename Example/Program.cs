/*
 * Builds a buy trade from the first argument and funds from the remaining NAME=WEIGHT arguments,
 * then prints each allocation the calculator returns as a name and quantity.
 */
using System;
using System.Globalization;

namespace BusinessLibrary
{
    public class Program
    {
        /// <summary>
        /// Arguments: the filled quantity, then NAME=WEIGHT for each fund, in order.
        /// </summary>
        public static int Main(string[] args)
        {
            // Invariant culture makes "2.5" parse as two and a half on any machine locale.
            Trade trade = new Trade() { Type = TradeType.Buy, FilledQuantity = decimal.Parse(args[0], CultureInfo.InvariantCulture) };

            Funds funds = new Funds();
            try
            {
                for (int i = 1; i < args.Length; i++)
                {
                    // For example "A=0.5" splits into "A" and "0.5", giving fund A a weighting of
                    // 0.5.
                    string[] nameAndWeight = args[i].Split('=');
                    funds.Add(new Fund() { Name = nameAndWeight[0], RelativeWeighting = decimal.Parse(nameAndWeight[1], CultureInfo.InvariantCulture) });
                }
            }
            catch (ArgumentException e)
            {
                // An ArgumentException reports its message and exits with code 1 before any
                // allocation is printed.
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            FundAllocationCalculator calc = new FundAllocationCalculator(funds);
            foreach (Allocation allocation in calc.CreateAllocationsForTrade(trade))
            {
                Console.WriteLine(allocation.Fund.Name + " " + allocation.Quantity.ToString(CultureInfo.InvariantCulture));
            }

            return 0;
        }
    }
}
