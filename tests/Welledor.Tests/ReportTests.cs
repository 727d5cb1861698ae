/*
 * Checks the sales report and statistics tabs against a fixed data set: two sales today worth
 * 2,200 and 2,000, and one on an older day worth 1,100. The day report, its per-sale items and the
 * per-item search must count only today's rows. The month statistics group today's two sales into
 * one day and chart them by hour.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Welledor.Tests
{
    public class ReportTests : IClassFixture<KassFixture>
    {
        readonly Kass k;
        public ReportTests(KassFixture f) { k = f.Kass; }

        T F<T>(string name) => Harness.Field<T>(k, name);
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>Two sales today (at 09 and 14 o'clock) and one on another day.</summary>
        void Sold()
        {
            Harness.Shop();
            // Today's rows take their date from the @d parameter, so the data lands on the current
            // day on any run.
            Harness.Scalar(@"INSERT INTO Sales(SalesNo, WorkDate, Time, TotalQty, TotalAmounts, Cash, UpdateDate) VALUES
                (1, @d, '09:10:00', 2, 2200, 5000, @d || ' 09:10:00'), (2, @d, '14:00:00', 1, 2000, 2000, @d || ' 14:00:00'),
                (3, '2020-01-05', '10:00:00', 1, 1100, 1100, '2020-01-05 10:00:00')", ("@d", Today));
            Harness.Scalar(@"INSERT INTO SalesItem(SalesID, ItemID, BarCode, ItemName, Qty, Price, PriceAmounts, UpdateDate) VALUES
                (1, 1, '4901234567894', 'Ус', 2, 1100, 2200, @d || ' 09:10:00'), (2, 2, '8650000000028', 'Талх', 1, 2000, 2000, @d || ' 14:00:00'),
                (3, 1, '4901234567894', 'Ус', 1, 1100, 1100, '2020-01-05 10:00:00')", ("@d", Today));
        }

        [Fact]
        public void Sales_of_a_day_with_total_a_sales_items_and_an_items_sales_over_dates()
        {
            Sold();
            Modal.Run(() => Harness.Tab(k, "Борлуулалт"));
            // Starting ten days back brings both of today's sales into range and leaves the older
            // one out: 2 rows, 2,200 + 2,000 = 4,200.
            F<DateTimePicker>("DateTimePicker1").Value = DateTime.Now.AddDays(-10);
            var bills = F<DataGridView>("DGTolon");
            Assert.Equal((2, "4,200"), (bills.Rows.Count, F<Label>("txtBorlSum").Text));

            bills.CurrentCell = bills.Rows[0].Cells["SalesNo"];
            Harness.Click(k, "DGTolon_Click");
            Assert.Equal((1, "2,200"), (F<DataGridView>("DGVTItems").Rows.Count, F<Label>("lbTdun").Text));

            // This line for the older sale is dated tomorrow; the item search below still reports
            // only the 2 units for 2,200 sold today, so neither this line nor the older one is
            // counted.
            Harness.Scalar(@"INSERT INTO SalesItem(SalesID, ItemID, BarCode, ItemName, Qty, Price, PriceAmounts, UpdateDate)
                VALUES(3, 1, '4901234567894', 'Ус', 5, 1100, 5500, date('now','localtime','+1 day') || ' 00:00:00')");   // the next day
            F<TextBox>("TxtBBorluulalt").Text = "4901234567894";
            Harness.Key(k, "TxtBBorluulalt_KeyPress", '\r');
            Assert.Equal(("2 ш", "2,200"), (F<Label>("lbToo").Text, F<Label>("lbTdun").Text));
        }

        [Fact]
        public void Month_statistics_and_a_days_sales_by_hour()
        {
            Sold();
            Modal.Run(() => Harness.Tab(k, "Статистик"));
            F<NumericUpDown>("YearUpDown").Text = DateTime.Now.Year.ToString();
            F<NumericUpDown>("MonthUpDown").Text = DateTime.Now.Month.ToString();
            Harness.Click(k, "BtStfilter_Click");
            var days = F<DataGridView>("DGVs");
            Assert.Equal((1, "2", "4,200"), (days.Rows.Count, F<Label>("lbuToo").Text, F<Label>("lbOllsum").Text));

            days.CurrentCell = days.Rows[0].Cells[0];
            Harness.Click(k, "DGVs_Click");
            var chart = F<Chart>("chart1");
            Assert.True(chart.Visible);
            var hours = (System.Data.DataTable)chart.DataSource;
            // One chart row per hour with sales, 2,200 at nine and 2,000 at fourteen, read back
            // from the table as longs.
            Assert.Equal(new object[] { 2200L, 2000L }, hours.Rows.Cast<System.Data.DataRow>().Select(r => r["Orlogo"]).ToArray());
        }
    }
}
