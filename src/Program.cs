/*
 * Entry point: builds the menu, which loads stock, and runs it until exit.
 */
using Capstone.Classes;
namespace Capstone
{
    class Program
    {
        static void Main(string[] args)
        {
            Menu menu = new Menu();
            menu.MainMenu();

        }
    }
}
