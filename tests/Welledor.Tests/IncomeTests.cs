/*
 * Drives the income and outgo tab on the Shop database. Scanning a barcode, entering a quantity
 * and saving the invoice must add to or take from the item's stock. Only income writes an Income
 * row, and income rows are listed by date range. Line fills the search box and the quantity box
 * and commits each with Enter.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    public class IncomeTests : IClassFixture<KassFixture>
    {
        readonly Kass k;
        public IncomeTests(KassFixture f) { k = f.Kass; }

        T F<T>(string name) => Harness.Field<T>(k, name);

        void Line(string code, string qty)
        {
            F<TextBox>("TxtOsearch").Text = code;
            Harness.Key(k, "TxtOsearch_KeyPress", '\r');
            F<TextBox>("TxtOToo").Text = qty;
            Harness.Key(k, "TxtOToo_KeyPress", '\r');
        }

        /// <summary>
        /// Stock is the sum of every ActionItem quantity for the item, read back as a double.
        /// </summary>
        double Stock(int id) => (double)Harness.Scalar("SELECT SUM(Qty) FROM ActionItem WHERE ItemID = @i", ("@i", id));

        [Fact]
        public void Income_and_outgo_change_stock_and_income_is_filtered_by_dates()
        {
            Harness.Shop();
            F<RadioButton>("RbIncome").Checked = true;
            Line("4901234567894", "5");
            // 5 of Ус at its cost of 800 gives 4,000; after the save its stock is 20 + 5 = 25.
            Assert.Equal("4,000", F<Label>("OZDun").Text);
            Harness.Click(k, "BtInvise_Click");
            Assert.Equal(25.0, Stock(1));
            Assert.Equal(4000L, Harness.Scalar("SELECT PriceAmounts FROM Income"));

            F<RadioButton>("rbOutcome").Checked = true;
            Line("8650000000028", "2");
            Harness.Click(k, "BtInvise_Click");
            // Outgo of 2 Талх brings its stock to 5 − 2 = 3 and adds no Income row.
            Assert.Equal(3.0, Stock(2));
            Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM Income"));

            F<DateTimePicker>("dateTimeOZ1").Value = DateTime.Today;
            F<DateTimePicker>("dateTimeOZ2").Value = DateTime.Today;
            Harness.Click(k, "BtOFilter_Click");
            Assert.Equal(1, F<DataGridView>("OfilterDGV").Rows.Count);
            F<DateTimePicker>("dateTimeOZ1").Value = DateTime.Now.AddDays(-9);
            F<DateTimePicker>("dateTimeOZ2").Value = DateTime.Now.AddDays(-2);
            Harness.Click(k, "BtOFilter_Click");
            // A range that ends two days ago leaves out the entry made today.
            Assert.Equal(0, F<DataGridView>("OfilterDGV").Rows.Count);

            // A price with a fraction (pasted into the price box).
            F<RadioButton>("RbIncome").Checked = true;
            F<TextBox>("TxtOsearch").Text = "8650000000028";
            Harness.Key(k, "TxtOsearch_KeyPress", '\r');
            F<TextBox>("txtOUne").Text = "1500.25";
            F<TextBox>("TxtOToo").Text = "1";
            Harness.Key(k, "TxtOToo_KeyPress", '\r');
            // The price 1500.25 is shown and stored as the whole number 1,500.
            Assert.Equal("1,500", F<Label>("OZDun").Text);
            Harness.Click(k, "BtInvise_Click");
            Assert.Equal(1500L, Harness.Scalar("SELECT PriceAmounts FROM Income WHERE ItemID = 2"));
        }
    }
}
