/*
 * Plain record pairing an action and item with a work date and quantity.
 */
namespace Welledor
{
    public class BUld
    {
        public int ActionID { get; set; }
        public string WorkDate { get; set; }
        public int ItemID { get; set; }
        public decimal Qty { get; set; }
    }
}
