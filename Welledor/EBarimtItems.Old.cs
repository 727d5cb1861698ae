/*
 * Plain nested data classes describe a receipt document. A Rootobject carries overall totals,
 * merchant and point-of-sale identifiers, and lists of Receipt and Payment entries, and each
 * Receipt in turn lists its Items. There are no methods or checks, so nothing keeps the outer
 * totals equal to the sums of their receipts or items, and whatever fills these objects must do
 * that.
 */
using System.Collections.Generic;

namespace Welledor
{
    public class EBarimtItems
    {
        public EBarimtItems(){}

        public class Rootobject
        {
            public decimal totalAmount { get; set; }
            public decimal totalVAT { get; set; }
            public decimal totalCityTax { get; set; }
            public string districtCode { get; set; }
            public string merchantTin { get; set; }
            public string posNo { get; set; }
            /// <summary>
            /// Typed as object, so it accepts any value, including null, with no conversion.
            /// </summary>
            public object customerTin { get; set; }
            public string consumerNo { get; set; }
            public string branchNo { get; set; }
            public string type { get; set; }
            public object inactiveId { get; set; }
            public object reportMonth { get; set; }
            /// <summary>
            /// Both lists start as null because no constructor creates them, so callers must assign
            /// them before adding entries.
            /// </summary>
            public List<Receipt> receipts { get; set; }
            public List<Payment> payments { get; set; }
        }

        public class Receipt
        {
            public decimal totalAmount { get; set; }
            public string taxType { get; set; }
            public string bankAccountNo { get; set; }
            public string merchantTin { get; set; }
            public object customerTin { get; set; }
            public decimal totalVAT { get; set; }
            public decimal totalCityTax { get; set; }
            public List<Item> items { get; set; }
        }

        public class Item
        {
            public string name { get; set; }
            public string barCode { get; set; }
            public string barCodeType { get; set; }
            public string classificationCode { get; set; }
            public string measureUnit { get; set; }
            /// <summary>
            /// Quantities and amounts are decimal, which avoids binary floating-point rounding when
            /// money values are summed.
            /// </summary>
            public decimal qty { get; set; }
            public decimal unitPrice { get; set; }
            public decimal totalVAT { get; set; }
            public decimal totalCityTax { get; set; }
            public decimal totalAmount { get; set; }
        }

        public class Payment
        {
            public string code { get; set; }
            public string status { get; set; }
            public decimal paidAmount { get; set; }
        }

    }

}
