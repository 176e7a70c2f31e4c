/*
 * Drives the console interface: the main menu shows stock or opens the purchase menu, and the
 * purchase menu feeds money into a Transaction, sells items through Vending_Machine and returns
 * change. One Vending_Machine and one Transaction live for the whole Menu, so stock, sales totals
 * and the customer's balance carry over between visits to the purchase menu. Input is read one key
 * at a time with Console.ReadKey, and any key the menu doesn't recognise just redraws it.
 */
using System;
using Capstone.Classes;

namespace Capstone.Classes
{
    public class Menu
    {
        /// <summary>
        /// Built together with the Menu, so the stock file is read here and any load failure
        /// escapes the Menu constructor.
        /// </summary>
        Vending_Machine vending_Machine = new Vending_Machine();
        Transaction transaction = new Transaction();
        public Menu()
        {

        }

        public void MainMenu()
        {
            bool isValid = true;

            do
            {
                Console.WriteLine("Vendo-Matic 800");
                Console.WriteLine("(1) Display Vending Machine Items");
                Console.WriteLine("(2) Purchase");
                Console.WriteLine("(3) Exit");

                // ReadKey echoes the key without a newline, so the WriteLine below moves later
                // output to a fresh line.
                ConsoleKeyInfo consoleKey = Console.ReadKey();
                Console.WriteLine("");

                if (consoleKey.KeyChar == '1')
                {
                    Console.Clear();
                    vending_Machine.DisplayVendingMachineItems();
                    Console.WriteLine("");
                    Console.WriteLine("Press Any Key To Continue");
                    // Uses ReadLine, not ReadKey, so the user must press Enter to continue.
                    Console.ReadLine();
                    Console.Clear();

                }
                else if (consoleKey.KeyChar == '2')
                {
                    Console.Clear();
                    PurchaseMenu();
                }
                else if (consoleKey.KeyChar == '3')
                {
                    isValid = false;
                }
                else if(consoleKey.KeyChar == '4')
                {
                    Logging.LogSalesPrice(vending_Machine.ItemSoldInfo(), vending_Machine.TotalSalesPrice());
                }
                else
                {
                    isValid = true;
                }
            } while (isValid);

        }

        /// <summary>
        /// Only key 3 leaves this loop, so the customer can only return to the main menu through
        /// FinishTransaction, which gives change.
        /// </summary>
        private bool PurchaseMenu()
        {
            bool isValid = true;
            do
            {
                Console.WriteLine("(1) Feed Money");
                Console.WriteLine("(2) Select Product");
                Console.WriteLine("(3) Finish Transaction");
                Console.WriteLine("");
                Console.WriteLine($"Current Money Provided: ${transaction.currentAmount} ");
                ConsoleKeyInfo consoleKey = Console.ReadKey();

                Console.WriteLine("");
                if (consoleKey.KeyChar == '1')
                {
                    Console.WriteLine("Enter whole dollar amount ($1 $2 $5 $10)");
                    try
                    {
                        // Input that isn't a number makes decimal.Parse throw; the empty catch
                        // swallows the exception, and the menu redraws with the balance unchanged.
                        decimal feedMoney = decimal.Parse(Console.ReadLine());
                        transaction.FeedMoney(feedMoney);
                        // Waits for Enter so that FeedMoney's rejection message, if any, stays on
                        // screen before it is cleared.
                        Console.ReadLine();
                        Console.Clear();
                    }
                    catch (Exception)
                    {

                    }

                }
                else if (consoleKey.KeyChar == '2')
                {
                    string selection ="";
                    Console.Clear();
                    vending_Machine.DisplayVendingMachineItems();
                    Console.WriteLine("");
                     selection = Console.ReadLine();
                    // The input is upper-cased, so it matches only a slot key stored in upper
                    // case.
                    selection = selection.ToUpper();
                     Console.Clear();

                    // PrintMessage must run before DispenseItem because it reads the stock count;
                    // after the last unit was dispensed, it would report SOLD OUT instead of the
                    // item.
                    Console.WriteLine(vending_Machine.PrintMessage(transaction.currentAmount, selection));
                    // DispenseItem returns 0 when the slot is unknown, sold out or not affordable,
                    // so the charge below leaves the balance unchanged in those cases.
                    decimal amountCharged = vending_Machine.DispenseItem(transaction.currentAmount, selection);
                    transaction.ChargeCustomer(amountCharged);
                    Console.WriteLine($"Remaining Amount: ${transaction.currentAmount}");
                    Console.ReadLine();
                    Console.Clear();
                }
                else if (consoleKey.KeyChar == '3')
                {
                    Console.Clear();

                    // Prints the coin breakdown, logs it and sets the balance to zero; the break
                    // then returns to the main menu.
                    transaction.FinishTransaction();

                    Console.WriteLine($"Remaining Amount: ${transaction.currentAmount}");
                    Console.ReadLine();
                    Console.Clear();
                    break;
                }
                else
                {
                    isValid = true;
                }

            } while (isValid);
            return true;
        }
    }
}
