/*
 * Stores the vending machine's data as files in the current working directory. It reads the
 * pipe-delimited stock file into items keyed by slot, appends one line per money or purchase event
 * to a shared audit log, and writes a sales report to a file named after the current time. Every
 * method builds its path from Environment.CurrentDirectory, so the stock file must sit in the
 * folder the program runs from. Any I/O or parse failure is caught and thrown again, so callers
 * get the exception rather than a false or partial result.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Capstone.Classes
{
    public static class Logging
    {

        /// <summary>
        /// Audit log shared by both LogTransactionElement overloads; each call opens it in append
        /// mode, so entries build up across runs.
        /// </summary>
        const string OUTPUTFILENAME = "Log.txt";
        /// <summary>
        /// Stock file read by FullItemInfo; each line must hold slot|name|price|type.
        /// </summary>
        const string INPUTFILENAME = "vendingmachine12.csv";

        /*	LogSalesPrice Description: Method logs sales the VendingMachine did
         *  Parameters: sales - dictionary holding itemName and amount sold
         *              finalAmount - the total sales amount 
         *  Returns: bool
         */

        public static bool LogSalesPrice(Dictionary<string, int> sales, decimal finalAmount)
        {

            DateTime utcNow = DateTime.UtcNow;
            string currentDirectory = Environment.CurrentDirectory;
            string dateTimeString = utcNow.ToString();
            
            // The ':' and '/' in the culture-formatted time cannot appear in a file name, and '/'
            // would be read as a directory separator, so they are split out and the pieces are
            // rejoined with spaces.
            string[] splitStringList = dateTimeString.Split(new char[]{':', '/'});
            
            string timeString = string.Join(" ", splitStringList);
            
            // The name is the timestamp followed directly by Sales.txt; two reports in the same
            // second share one file, and the second is appended to it.
            string fileName = string.Concat(timeString, "Sales.txt");

            string filePath = Path.Combine(currentDirectory, fileName);

            try
            {
                using (StreamWriter outputFile = new StreamWriter(filePath, true))
                {
                    // One line per item name, written as name|count, in the dictionary's
                    // enumeration order.
                    foreach (KeyValuePair<string, int> kvp in sales)
                    {
                        outputFile.WriteLine($"{kvp.Key}|{kvp.Value}");
                    }
                    // A blank line separates the counts from the total, which is written in
                    // culture-dependent currency format with two decimals.
                    outputFile.WriteLine("");
                    outputFile.WriteLine($"Total sales made {finalAmount:c2}");
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return true;
        }
        /*	LogTransactionElement Description: Method logs transaction things with inputs
 *                                  dateTime, transactionName, location, amount, and finalAmount
 *
 *  Parameters:		dateTime, transactionName, location, amount, finalAmount
 *  Returns:		bool
 */
        public static bool LogTransactionElement(DateTime dateTime, string transactionName, string location, decimal amount, decimal finalAmount)
        {
            // Each call opens the log, appends one line and closes it, so nothing is buffered
            // between transactions.
            string currentDirectory = Environment.CurrentDirectory;
            string filePath = Path.Combine(currentDirectory, OUTPUTFILENAME);

            try
            {
                using (StreamWriter outputFile = new StreamWriter(filePath, true))
                {
                    // Fields are separated by spaces, and both amounts are in currency format;
                    // Vending_Machine passes the balance before and after a purchase as amount and
                    // finalAmount.
                    outputFile.WriteLine($"{dateTime} {transactionName} {location} {amount:C2} {finalAmount:C2}");
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return true;
        }
        /*	LogTransactionElement Description: Method logs transaction things with inputs
         *                                  dateTime, transactionName, amount, and finalAmount
         *
         *  Parameters:		dateTime, transactionName, amount, finalAmount
         *  Returns:		bool
         */
        public static bool LogTransactionElement(DateTime dateTime, string transactionName, decimal amount, decimal finalAmount)
        {
            string currentDirectory = Environment.CurrentDirectory;
            string filePath = Path.Combine(currentDirectory, OUTPUTFILENAME);
            try
            {
                using (StreamWriter outputFile = new StreamWriter(filePath, true))
                {
                    // Same layout without the location field; Transaction uses it for fed money
                    // (amount fed, new balance) and for change (balance, zero).
                    outputFile.WriteLine($"{dateTime} {transactionName} {amount:C2} {finalAmount:C2}");
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return true;
        }
            
        /*	FullItemInfo Description: Method which reads input INPUTFILENAME placed into a dictionary
         *
         *  Parameters:		none
         *  Returns:		dictionary of items keyed by slot
         */
        public static Dictionary<string, Item> FullItemInfo()
        {
            Dictionary<string, Item> info = new Dictionary<string, Item>();
            string currentDirectory = Environment.CurrentDirectory;
            string filePath = Path.Combine(currentDirectory, INPUTFILENAME);

            try
            {
                // A missing file throws here, and the catch below passes the exception on to the
                // caller.
                using (StreamReader inputFile = new StreamReader(filePath))
                {
                    while (!inputFile.EndOfStream)
                    {
                        Item newItem = new Item();
                        string lineOfInputFile = inputFile.ReadLine();
                        // A line with fewer than four '|' fields throws IndexOutOfRangeException,
                        // and a repeated slot makes Add throw; either one stops the whole load.
                        string[] arrItemInfo = lineOfInputFile.Split('|');
                        string key = arrItemInfo[0];
                        newItem.Name = arrItemInfo[1];
                        // Price stays a string; Vending_Machine parses it with decimal.Parse each
                        // time it needs it.
                        newItem.Price = arrItemInfo[2] ;
                        newItem.Type = arrItemInfo[3];
                        info.Add(key, newItem);
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return info;
        }
    }
}
