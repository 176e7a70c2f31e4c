/*
 * Holds the customer's balance and changes it as money is fed, purchases are charged and change is
 * returned, logging fed money and change through Logging. The balance is a public field that Menu
 * reads for display and passes to Vending_Machine, and FinishTransaction is the only place that
 * resets it to zero.
 */
using System;

namespace Capstone.Classes
{
   public class Transaction
    {
        /// <summary>
        /// Time and label of the latest action, set just before the log call that uses them.
        /// </summary>
        private DateTime dateTime { get; set; }
        private string action { get; set; }
       public decimal currentAmount;


       public Transaction()
        {
        }
        public bool FinishTransaction()
      {
            // Change is worked out before the balance is zeroed, because ReturnChange also logs
            // the currentAmount field.
            int[] coinChange = ReturnChange(currentAmount);
            Console.WriteLine($"{coinChange[ 0]} #Quarters {coinChange[ 1]} #Dimes {coinChange[ 2]} #Nickels returned");
          currentAmount = 0.0m;

          return true;
      }
        public int[] ReturnChange(decimal returnChange)
        {
            int[] coins = new int[3];
            // A negative amount gives zero coins and writes no log entry.
            if (returnChange >= 0.0m)
            {
                action = "Give Change:";
                // Works in cents: for example, 0.65 becomes 65, which gives 2 quarters (15 left),
                // 1 dime (5 left) and 1 nickel.
                returnChange = returnChange * 100;
                coins[0] = ((int)returnChange / 25);
                returnChange = returnChange % 25;
                coins[1] = ((int)returnChange / 10);
                returnChange = returnChange % 10;
                coins[2]=((int)returnChange / 5);
                // Any remainder below 5 cents is not paid out in coins.
                returnChange = returnChange % 5;
                // Logs the currentAmount field rather than the parameter, with 0 as the resulting
                // balance.
                Logging.LogTransactionElement(DateTime.UtcNow, action, currentAmount, 0.0m);

            }
            return coins;

        }
        public decimal FeedMoney(decimal feedAmount)
        { 
            action = "Feed Money:";
            dateTime = DateTime.UtcNow;
            bool isWorking = true;
            // Only 1, 2, 5 and 10 are accepted; any other amount prints a message, leaves the
            // balance unchanged and is not logged.
            switch (feedAmount)
            {
                case 1:
                    currentAmount += feedAmount;
                    break;
                case 2:
                    currentAmount += feedAmount;
                    break;
                case 5:
                    currentAmount += feedAmount;
                    break;
                case 10:
                    currentAmount += feedAmount;
                    break;
                default:
                    Console.WriteLine("Please enter either $1 $2 $5 or $10");
                    isWorking = false;
                    break;

            }
            if (isWorking)
            {
                // Logs the amount fed and the new balance.
                Logging.LogTransactionElement(dateTime, action, feedAmount, currentAmount);

            }
            return currentAmount;
        }
        public bool ChargeCustomer(decimal itemPrice)
        {
            // Nothing checks the balance here; Menu passes only a price that DispenseItem has
            // already confirmed is affordable, or 0.
            currentAmount -= itemPrice;
            
            return true;
        }
    }

   

   
}
