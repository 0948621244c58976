/*
 * A trade in one investment, with its type and filled quantity.
 */
using System;

namespace BusinessLibrary
{
    public class Trade
    {
        public Investment Investment { get; set; }
        public TradeType Type { get; set; }
        public decimal FilledQuantity { get; set; }
    }
}
