/*
 * Describes a receipt payload as nested JSON types. Rootobject holds overall totals, merchant, POS
 * and branch identifiers, a list of Receipt entries and a list of Payment entries. Each Receipt
 * carries its own totals, tax type and a list of Item lines with quantity, unit price and per-line
 * tax amounts. The outer EBarimtItems class only groups these types, so its nested Item is reached
 * as EBarimtItems.Item and is separate from Welledor.Item.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Welledor
{
    public class EBarimtItems
    {
        public class Rootobject
        {
            /// <summary>
            /// Amounts use decimal so money sums stay exact in base ten; nothing in these types
            /// checks that a total equals the sum of its receipts or items.
            /// </summary>
            [JsonProperty("totalAmount")]
            public decimal TotalAmount { get; set; }

            [JsonProperty("totalVAT")]
            public decimal TotalVAT { get; set; }

            [JsonProperty("totalCityTax")]
            public decimal TotalCityTax { get; set; }

            [JsonProperty("districtCode")]
            public string DistrictCode { get; set; }

            [JsonProperty("merchantTin")]
            public string MerchantTin { get; set; }

            [JsonProperty("posNo")]
            public string PosNo { get; set; }

            /// <summary>
            /// Typed as object, so on deserialization it holds whatever token arrives (a string, a
            /// number, null or a JObject), and callers must check its runtime type before use.
            /// </summary>
            [JsonProperty("customerTin")]
            public object CustomerTin { get; set; }

            [JsonProperty("consumerNo")]
            public string ConsumerNo { get; set; }

            [JsonProperty("branchNo")]
            public string BranchNo { get; set; }

            [JsonProperty("type")]
            public string Type { get; set; }

            /// <summary>
            /// Same object typing as CustomerTin; a null value is written as JSON null under
            /// default serializer settings.
            /// </summary>
            [JsonProperty("inactiveId")]
            public object InactiveId { get; set; }

            /// <summary>
            /// Object-typed like InactiveId, so any JSON value shape is accepted here.
            /// </summary>
            [JsonProperty("reportMonth")]
            public object ReportMonth { get; set; }

            /// <summary>
            /// Null, not empty, when the JSON omits receipts, since Newtonsoft.Json leaves missing
            /// members at their defaults.
            /// </summary>
            [JsonProperty("receipts")]
            public List<Receipt> Receipts { get; set; }

            /// <summary>
            /// Same null-when-missing rule as Receipts applies to payments.
            /// </summary>
            [JsonProperty("payments")]
            public List<Payment> Payments { get; set; }
        }

        public class Receipt
        {
            [JsonProperty("totalAmount")]
            public decimal TotalAmount { get; set; }

            [JsonProperty("taxType")]
            public string TaxType { get; set; }

            [JsonProperty("bankAccountNo")]
            public string BankAccountNo { get; set; }

            [JsonProperty("merchantTin")]
            public string MerchantTin { get; set; }

            [JsonProperty("customerTin")]
            public object CustomerTin { get; set; }

            [JsonProperty("totalVAT")]
            public decimal TotalVAT { get; set; }

            [JsonProperty("totalCityTax")]
            public decimal TotalCityTax { get; set; }

            [JsonProperty("items")]
            public List<Item> Items { get; set; }
        }

        public class Item
        {
            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("barCode")]
            public string BarCode { get; set; }

            [JsonProperty("barCodeType")]
            public string BarCodeType { get; set; }

            [JsonProperty("classificationCode")]
            public string ClassificationCode { get; set; }

            [JsonProperty("measureUnit")]
            public string MeasureUnit { get; set; }

            /// <summary>
            /// Nothing here ties TotalAmount to Qty times UnitPrice; for example qty 2 at 1500
            /// gives 3000 only if the producer fills it that way.
            /// </summary>
            [JsonProperty("qty")]
            public decimal Qty { get; set; }

            [JsonProperty("unitPrice")]
            public decimal UnitPrice { get; set; }

            [JsonProperty("totalVAT")]
            public decimal TotalVAT { get; set; }

            [JsonProperty("totalCityTax")]
            public decimal TotalCityTax { get; set; }

            [JsonProperty("totalAmount")]
            public decimal TotalAmount { get; set; }
        }

        public class Payment
        {
            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }

            /// <summary>
            /// Status is a string, so payment state comparisons are plain text matches.
            /// </summary>
            [JsonProperty("paidAmount")]
            public decimal PaidAmount { get; set; }
        }
    }
}
