/*
 * Plain settable record pairing an item ID with one typed code.
 */
namespace Tohirgoo
{
    public class BaraaCode
    {
        public string CodeType { get; set; }
        public string ItemID { get; set; }
        public string BarCode { get; set; }
    }
}
