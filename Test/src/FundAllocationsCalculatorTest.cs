/*
 * Unit tests for splitting a filled trade quantity across funds by each fund's relative weighting,
 * plus checks on the Funds and Allocations collections. BaseTestClass gives tests a helper that
 * reads a multi-line text table of fund names and quantities and asserts each row against the
 * calculator's allocations. Tests either assert each quantity directly or pass such a table.
 */
using System;
using NUnit.Framework;
using BusinessLibrary;
using System.Text.RegularExpressions;

namespace Test
{
    public class BaseTestClass
    {
        /// <summary>
        /// Each non-blank line must hold a fund name, whitespace, then a whole number, optionally
        /// negative, such as "FUND1   75". A line that doesn't match throws, so a typo in the table
        /// fails the test instead of being skipped.
        /// </summary>
        public void ExpectFundAllocations(Allocations allocs, string matchLinesOneString)
        {
            Regex regex = new Regex(@"^(\w+)\s+(-?\d+)$");
            string[] fundExpectations = Regex.Split(matchLinesOneString, Environment.NewLine);
            foreach(string lineOriginal in fundExpectations)
            {
                // Trimming removes the indentation of the verbatim table, and the blank first and
                // last lines that the table carries are skipped.
                string line = lineOriginal.Trim();
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }

                Match m = regex.Match(line);
                if(!m.Success)
                    throw new Exception("Unable to match " + line);

                string fundName = m.Groups[1].Value;
                decimal quantity = Convert.ToDecimal(m.Groups[2].Value);

                // The allocation is looked up by fund name. If the lookup yields null, the next
                // assertion reports which fund is missing.
                Allocation allocationUnderTest = allocs[fundName];

                Assert.IsNotNull(allocationUnderTest, "No allocation for " + fundName);
                Assert.AreEqual(fundName, allocationUnderTest.Fund.Name);
                Assert.AreEqual(quantity, allocationUnderTest.Quantity);
            }
        }
    }

    [TestFixture]
    public class FundAllocationsCalculatorTest : BaseTestClass
    {
        [Test]
        public void TradeAllocatesEvenlyToMultipleFunds1()
        {
            Trade trade = new Trade() { Investment = new Investment() { Symbol = "IBM" }, Type = TradeType.Buy, FilledQuantity = 100 };

            Funds funds = new Funds()
            {
                new Fund() { Name="FUND1", RelativeWeighting = .75M},
                new Fund() { Name = "FUND2", RelativeWeighting = .15M},
                new Fund() { Name = "FUND3", RelativeWeighting = .1M}
            };

            FundAllocationCalculator calc = new FundAllocationCalculator(funds);
            Allocations allocs = calc.CreateAllocationsForTrade(trade);

            // With a fill of 100, the shares are 100 × .75 = 75, 100 × .15 = 15 and 100 × .1 = 10.
            Assert.AreEqual(75, allocs["FUND1"].Quantity);
            Assert.AreEqual(15, allocs["FUND2"].Quantity);
            Assert.AreEqual(10, allocs["FUND3"].Quantity);
        }

        [Test]
        public void TradeAllocatesEvenlyToMultipleFunds2()
        {
            Trade trade = new Trade() { Investment = new Investment() { Symbol = "IBM" }, Type = TradeType.Buy, FilledQuantity = 100 };

            Funds funds = new Funds()
            {
                new Fund() { Name="FUND1", RelativeWeighting = .75M},
                new Fund() { Name = "FUND2", RelativeWeighting = .15M},
                new Fund() { Name = "FUND3", RelativeWeighting = .1M}
            };

            FundAllocationCalculator calc = new FundAllocationCalculator(funds);
            Allocations allocs = calc.CreateAllocationsForTrade(trade);

            // This checks the same expectations as the previous test, written as a table.
            ExpectFundAllocations(allocs, @"
                FUND1   75
                FUND2   15
                FUND3   10
            ");
        }

        [Test]
        public void SellSplitsLikeBuyWithWeightingsUsedAsTheyAre()
        {
            Trade trade = new Trade() { Investment = new Investment() { Symbol = "IBM" }, Type = TradeType.Sell, FilledQuantity = 33 };

            Funds funds = new Funds()
            {
                new Fund() { Name = "FUND1", RelativeWeighting = .5M},
                new Fund() { Name = "FUND2", RelativeWeighting = .3M}
            };

            Allocations allocs = new FundAllocationCalculator(funds).CreateAllocationsForTrade(trade);

            // The weightings sum to .8 and are used unscaled: 33 × .5 = 16.5 and 33 × .3 = 9.9,
            // together 26.4 of the 33. The quantities are positive, as they would be for a buy.
            Assert.AreEqual(16.5M, allocs["FUND1"].Quantity);
            Assert.AreEqual(9.9M, allocs["FUND2"].Quantity);
        }

        [Test]
        public void FundsRefusesASecondFundWithTheSameName()
        {
            Funds funds = new Funds() { new Fund() { Name = "FUND1", RelativeWeighting = .5M} };

            // Only the second add, with a name already present, is expected to throw
            // ArgumentException. The first add, in the initializer, succeeds.
            Assert.Throws<ArgumentException>(() => funds.Add(new Fund() { Name = "FUND1", RelativeWeighting = .5M}));
        }

        [Test]
        public void AllocationsKeepsAnAllocationWithNoFund()
        {
            // An allocation with no Fund set is still accepted, and it can be reached by position
            // as well as by name.
            Allocations allocs = new Allocations() { new Allocation() { Quantity = 5 } };

            Assert.AreEqual(1, allocs.Count);
            Assert.AreEqual(5, allocs[0].Quantity);
        }
    }
}
