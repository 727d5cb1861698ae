/*
 * Plain item record holding an ID and name, Price, WholeQty and WholePrice, class and unit fields,
 * an update time and a boolean ENXAT flag.
 */
using System;

namespace Welledor
{
    public class Item
    {
        public int ItemID { get; set; }
        public string ItemName { get; set; }
        public decimal Price { get; set; }
        public decimal WholeQty { get; set; }
        public decimal WholePrice { get; set; }
        public int ClassID { get; set; }
        public int HylbarID { get; set; }
        public string Unit { get; set; }
        public DateTime UpdateDate { get; set; }
        public bool ENXAT { get; set; }
    }
}
