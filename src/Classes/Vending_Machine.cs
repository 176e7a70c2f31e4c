/*
 * Models the machine's stock: it loads items keyed by slot from the stock file, tracks the units
 * left in each slot and records sales totals. A purchase is split between PrintMessage, which
 * describes the outcome, and DispenseItem, which applies it, so callers must call PrintMessage
 * first. Both check that the slot exists, has stock and is affordable, and they parse the price
 * from the item's string each time. Sales are counted by item name and added to a running total
 * for the sales report.
 */
using System;
using System.Collections.Generic;
using Capstone.Classes;


namespace Capstone.Classes
{
    public class Vending_Machine
    {
        /// <summary>
        /// Every slot starts with this many units, and nothing here restocks it.
        /// </summary>
        private const int maximumQuantity = 5;
        decimal totalSalePrice = 0.0m;
        /// <summary>
        /// Maps slot to item; itemsQuantity, below, maps slot to the units left.
        /// </summary>
        Dictionary<string, Item> vendingMachine = new Dictionary<string, Item>();
        Dictionary<string, int> itemsQuantity = new Dictionary<string, int>();
        /// <summary>
        /// Units sold per item name; items sharing a name share one count.
        /// </summary>
        Dictionary<string, int> itemsQuantitySold = new Dictionary<string, int>();


        public Vending_Machine()
        {
            // Throws if the stock file is missing or malformed, because FullItemInfo passes its
            // exceptions on.
            vendingMachine = Logging.FullItemInfo();

            foreach (string key in vendingMachine.Keys)
            {

                itemsQuantity.Add(key, maximumQuantity);

            }

        }
        /// <summary>
        /// Returns the price charged, or 0 when nothing is sold.
        /// </summary>
        public decimal DispenseItem(decimal currentAmount, string selectedItem)
        {
            decimal itemPrice = 0.0m;
            if (vendingMachine.ContainsKey(selectedItem))
            {
                // Checks run in the order exists, in stock, affordable, and nothing changes unless
                // all three pass; only the unknown-slot case prints a message here, and
                // PrintMessage reports the others.
                if (!IsOutOfStock(selectedItem))
                {
                    if (HasEnoughMoney(currentAmount, selectedItem))
                    {
                        RemovePurchasedItem(selectedItem);
                       itemPrice = GetItemPrice(selectedItem);
                        totalSalePrice += itemPrice;
                        
                        if (itemsQuantitySold.ContainsKey(vendingMachine[selectedItem].Name))
                        {
                            itemsQuantitySold[vendingMachine[selectedItem].Name] = itemsQuantitySold[vendingMachine[selectedItem].Name] + 1;
                        }
                        else
                        {
                            itemsQuantitySold.Add(vendingMachine[selectedItem].Name, 1);
                        }

                        // Logs the item name, the slot, and the balance before and after the price
                        // is taken off.
                        Logging.LogTransactionElement(DateTime.UtcNow, vendingMachine[selectedItem].Name, selectedItem, currentAmount, currentAmount - itemPrice);
                    }
                }

            }
            else
            {
                Console.WriteLine("That item is not in the machine");
            }
            return itemPrice;
        }

        public bool DisplayVendingMachineItems()
        {
            try
            {
                // Re-reads the stock file on every display; a read failure, or a slot missing from
                // itemsQuantity, lands in the catch and returns false.
                Dictionary<string, Item> outputDictionary = Logging.FullItemInfo();

                foreach (KeyValuePair<string,Item> kvp in outputDictionary)
                {
                    // Each line shows the slot in parentheses, then the name, the price text, the
                    // type and the units left.
                    Console.WriteLine($"({kvp.Key}) {kvp.Value.Name} {kvp.Value.Price}  {kvp.Value.Type} {itemsQuantity[kvp.Key]}");
                }
                return true;
            }
            catch(Exception)
            {
                return false;
            }

        }

        public bool IsOutOfStock(string selectedItem)
        {
            // An unknown slot throws KeyNotFoundException here, so callers check ContainsKey
            // first.
            if (itemsQuantity[selectedItem] == 0)
            {
                return true;
            }
            return false;
        }
        public bool RemovePurchasedItem(string selectedItem)
        {
            if (itemsQuantity[selectedItem] > 0)
            {
                itemsQuantity[selectedItem] -= 1;
                return true;
            }
            return false;
        }
        public bool HasEnoughMoney(decimal currentAmount, string selection)
        {
            // Paying the exact price counts as enough; a price that isn't a number makes
            // decimal.Parse throw.
            if (currentAmount >= decimal.Parse(vendingMachine[selection].Price))
            {
                return true;
            }
            return false;
        }
        public decimal GetItemPrice(string selectedItem)
        {

            return decimal.Parse(vendingMachine[selectedItem].Price);

        }
        public string PrintMessage(decimal currentAmount, string selectedItem)
        {
            string finalMessage = "";
            // An unknown slot returns an empty string; DispenseItem prints its own message for
            // that case.
            if (vendingMachine.ContainsKey(selectedItem))
            {
                if (itemsQuantity[selectedItem] == 0)
                {
                    finalMessage = "Sorry that item is SOLD OUT!";
                }
                else if (currentAmount >= decimal.Parse(vendingMachine[selectedItem].Price))
                {
                    string itemSound = "";


                    string typeOfItem = vendingMachine[selectedItem].Type;
                    string itemName = vendingMachine[selectedItem].Name;
                    string priceOfItem = vendingMachine[selectedItem].Price;

                    // A type not listed here leaves the sound empty.
                    switch (typeOfItem)
                    {
                        case "Chip":
                            itemSound = "Crunch";
                            break;
                        case "Drink":
                            itemSound = "Glug";
                            break;
                        case "Candy":
                            itemSound = "Munch";
                            break;
                        case "Gum":
                            itemSound = "Chew";
                            break;
                        default:
                            break;

                           
                    }
                    // For a Drink, this prints the name and price, then "Glug Glug, Yum!" on the
                    // next line.
                    finalMessage = $"{itemName} {priceOfItem}\n{itemSound} {itemSound}, Yum!";

                }
                else
                {
                    finalMessage = "Please enter more money!";
                }
            }
            return finalMessage;

        }
        public Dictionary<string, int> ItemSoldInfo()
        {
           
            // Returns the live dictionary, so later sales also change what the caller holds.
            return itemsQuantitySold;
        }
        public decimal TotalSalesPrice()
        {
            return totalSalePrice;
        }
    }
}
