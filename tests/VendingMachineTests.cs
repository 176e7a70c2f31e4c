/*
 * Exercises Vending_Machine, Transaction and Logging, with Output capturing what they print and
 * the assertions reading Log.txt, vendingmachine12.csv and the sales report from the current
 * directory. Select mirrors one purchase, so each test builds a fresh machine and transaction,
 * then sequences feeds, selections and change. The assembly attribute below turns off parallel
 * test runs for the whole assembly, because its tests swap Console input and output and delete or
 * rewrite shared files such as Log.txt, test.txt and tags.txt.
 */
using System;
using System.IO;
using System.Linq;
using Capstone.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Capstone.Tests
{
    // Calls Vending_Machine, Transaction and Logging as Menu does, in the current directory.
    public class VendingMachineTests
    {
        static string Output(Action action)
        {
            // Console output is restored in finally so a throwing action does not leave later
            // tests writing into this StringWriter.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { action(); } finally { Console.SetOut(console); }
            return output.ToString();
        }

        // Menu's Select Product: message first, then dispense and charge.
        static string Select(Vending_Machine machine, Transaction transaction, string selection)
        {
            return Output(() =>
            {
                // Upper-casing lets tests pass lowercase slot codes such as "a1".
                selection = selection.ToUpper();
                Console.WriteLine(machine.PrintMessage(transaction.currentAmount, selection));
                // Whatever DispenseItem returns is charged; the refusal test checks that refused
                // sales leave the balance as it was.
                transaction.ChargeCustomer(machine.DispenseItem(transaction.currentAmount, selection));
            });
        }

        [Fact]
        public void DisplayShowsEverySlotFull()
        {
            string[] lines = Output(() => new Vending_Machine().DisplayVendingMachineItems())
                .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            // A fresh machine prints one line per line of the stock file, each ending with a
            // quantity of 5.
            Assert.Equal(File.ReadAllLines("vendingmachine12.csv").Length, lines.Length);
            Assert.Contains("(A1) Potato Crisps 3.05  Chip 5", lines);
            Assert.All(lines, line => Assert.EndsWith(" 5", line));
        }

        [Fact]
        public void FeedMoneyTakesWholeBillsOnly()
        {
            Transaction transaction = new Transaction();
            foreach (decimal bill in new[] { 1m, 2m, 5m, 10m }) transaction.FeedMoney(bill);

            // A 3 dollar bill is refused with a message, and the balance stays at 1 + 2 + 5 + 10 =
            // 18.
            string refused = Output(() => transaction.FeedMoney(3m));

            Assert.Contains("Please enter either $1 $2 $5 or $10", refused);
            Assert.Equal(18m, transaction.currentAmount);
        }

        [Fact]
        public void SelectProductSellsLogsAndLowersStock()
        {
            File.Delete("Log.txt");
            Vending_Machine machine = new Vending_Machine();
            Transaction transaction = new Transaction();
            transaction.FeedMoney(5m);

            string message = Select(machine, transaction, "a1");

            Assert.Contains("Potato Crisps 3.05\nCrunch Crunch, Yum!", message);
            // The 5.00 fed minus the 3.05 price leaves 1.95, and the A1 count drops from 5 to 4.
            Assert.Equal(1.95m, transaction.currentAmount);
            Assert.Contains("(A1) Potato Crisps 3.05  Chip 4", Output(() => machine.DisplayVendingMachineItems()));
            Assert.Contains(File.ReadAllLines("Log.txt"), line => line.Contains("Potato Crisps A1"));
        }

        [Fact]
        public void SelectProductRefusesShortMoneySoldOutAndUnknownSlots()
        {
            Vending_Machine machine = new Vending_Machine();
            Transaction transaction = new Transaction();
            transaction.FeedMoney(1m);

            Assert.Contains("Please enter more money!", Select(machine, transaction, "A1"));
            // 1 is below the 3.05 price, so nothing is charged.
            Assert.Equal(1m, transaction.currentAmount);

            transaction.FeedMoney(10m);
            // The balance is now 11; five D1 sales at 0.85 use up the slot's 5 and leave 11 - 4.25
            // = 6.75, so the sixth try is sold out and charges nothing.
            for (int sale = 0; sale < 5; sale++) Select(machine, transaction, "D1");
            Assert.Contains("Sorry that item is SOLD OUT!", Select(machine, transaction, "D1"));
            Assert.Equal(11m - 5 * 0.85m, transaction.currentAmount);

            Assert.Contains("That item is not in the machine", Select(machine, transaction, "Z9"));
            Assert.Equal(11m - 5 * 0.85m, transaction.currentAmount);
        }

        [Fact]
        public void FinishTransactionGivesCoinsAndZeroesBalance()
        {
            Vending_Machine machine = new Vending_Machine();
            Transaction transaction = new Transaction();
            transaction.FeedMoney(2m);
            Select(machine, transaction, "D1");

            string change = Output(() => transaction.FinishTransaction());

            // 2.00 - 0.85 leaves 1.15, paid as 4 quarters (1.00), 1 dime and 1 nickel.
            Assert.Contains("4 #Quarters 1 #Dimes 1 #Nickels returned", change);
            Assert.Equal(0m, transaction.currentAmount);
        }

        [Fact]
        public void SalesReportListsItemsSoldAndTotal()
        {
            // Clearing earlier reports lets Single below find exactly the report this test writes.
            foreach (string old in Directory.GetFiles(".", "*Sales.txt")) File.Delete(old);
            Vending_Machine machine = new Vending_Machine();
            Transaction transaction = new Transaction();
            transaction.FeedMoney(10m);
            Select(machine, transaction, "A1");
            Select(machine, transaction, "D1");

            // A1 at 3.05 plus D1 at 0.85 gives the 3.90 total, which the expected line formats
            // with the current culture's currency format.
            Logging.LogSalesPrice(machine.ItemSoldInfo(), machine.TotalSalesPrice());

            string[] report = File.ReadAllLines(Directory.GetFiles(".", "*Sales.txt").Single());
            Assert.Contains("Potato Crisps|1", report);
            Assert.Contains("U-Chews|1", report);
            Assert.Contains($"Total sales made {3.90m:c2}", report);
        }

        [Fact]
        public void FeedIsLoggedWhenLogIsMissing()
        {
            // With Log.txt gone, the feed has to create the log itself.
            File.Delete("Log.txt");

            new Transaction().FeedMoney(5m);

            Assert.Contains("Feed Money:", File.ReadAllText("Log.txt"));
        }

        [Fact]
        public void ChangeIsDatedWhenGivenWithoutFeed()
        {
            File.Delete("Log.txt");
            // The start time is taken a second early so a stamp without fractions of a second
            // still compares as not earlier.
            DateTime before = DateTime.UtcNow.AddSeconds(-1);

            Output(() => new Transaction().FinishTransaction());

            string line = File.ReadAllLines("Log.txt").Single();
            // The stamp is everything before " Give Change:", and the whole line serves as the
            // failure message.
            string stamp = line.Substring(0, line.IndexOf(" Give Change:"));
            Assert.True(DateTime.Parse(stamp) >= before, line);
        }
    }
}
