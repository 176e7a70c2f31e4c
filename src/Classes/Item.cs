/*
 * Plain data record for one stock entry, with its price held as text.
 */
using System;

namespace Capstone.Classes
{
    public class Item
    {
        public string Name { get; set; }
        public string Price { get; set; }
        public string Type { get; set; }
    }
}
