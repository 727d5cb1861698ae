using System;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    public class PaymentTests
    {
        /// <summary>A sale grid with the columns of the main window's sale grid.</summary>
        static DataGridView Sale(params (int id, string code, string name, double price, double qty)[] rows)
        {
            var g = new DataGridView { AllowUserToAddRows = false };
            foreach (var c in new[] { "ID", "Code", "Baraa", "Une", "Qty", "VAT", "Amount", "Unit", "NXATdun", "ENXAT", "PriceType", "CType" })
                g.Columns.Add(c, c);
            foreach (var r in rows)
                g.Rows.Add(r.id, r.code, r.name, r.price, r.qty, 0, r.price * r.qty, "ш", 0, false, 1, "EAN_13");
            return g;
        }

        static int Item(string name, int price, string code, int stock)
        {
            Harness.Scalar("INSERT INTO Item(ItemName, Price) VALUES(@n, @p)", ("@n", name), ("@p", price));
            long id = (long)Harness.Scalar("SELECT MAX(ItemID) FROM Item");
            Harness.Scalar("INSERT INTO BarCode(BarCode, ItemID, CodeType) VALUES(@c, @i, 'EAN_13')", ("@c", code), ("@i", id));
            Harness.Scalar("INSERT INTO ActionHeader(ActionType, WorkDate) VALUES(1, '2026-12-01')");
            Harness.Scalar("INSERT INTO ActionItem(ActionID, ItemID, Qty) VALUES((SELECT MAX(ActionID) FROM ActionHeader), @i, @q)", ("@i", id), ("@q", stock));
            return (int)id;
        }

        static Tolbor Pay(DataGridView g, double sum, string cash, bool local)
        {
            var t = new Tolbor(g) { Bill_Name = "Дэлгүүр", MyTin = "37900846788", BAID = "2301", Bnot = true, LokHchek = local, Tolborsum = sum, DGRCount = g.Rows.Count };
            t.txtTolbor.Text = sum.ToString();
            Harness.Field<TextBox>(t, "txtBelen").Text = cash;
            return t;
        }

        [Fact]
        public void Payment_stores_the_sale_lowers_stock_and_issues_the_receipt()
        {
            Harness.FreshDb();
            int a = Item("Талх", 1500, "8650000000011", 10), b = Item("Сүү", 3000, "8650000000028", 5);
            var g = Sale((a, "8650000000011", "Талх", 1500, 2), (b, "8650000000028", "Сүү", 3000, 1));

            var low = Pay(g, 6000, "5000", true);
            Assert.Single(Modal.Run(() => Harness.Click(low, "BtOk_Click")));
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM Sales"));

            using (new PosApi())
            {
                var t = Pay(g, 6000, "10000", false);
                Modal.Run(() => Harness.Click(t, "BtOk_Click"));
                Assert.Equal((DialogResult.OK, "4,000", 0), (t.DialogResult, t.GetText, g.Rows.Count));
            }
            Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM SalesItem"));
            Assert.Equal(8.0, Harness.Scalar("SELECT Qty FROM Remainder WHERE ItemID=@i", ("@i", a)));
            Assert.Equal(4.0, Harness.Scalar("SELECT Qty FROM Remainder WHERE ItemID=@i", ("@i", b)));
            Assert.Equal(1L, Harness.Scalar("SELECT IsPaid FROM Sales"));
            Assert.NotNull(Harness.Scalar("SELECT BillID FROM SalesSent"));
        }

        [Fact]
        public void Without_PosAPI_the_sale_is_stored_unpaid_and_the_bills_window_issues_it_later()
        {
            Harness.FreshDb();
            int a = Item("Талх", 1500, "8650000000011", 10);
            var t = Pay(Sale((a, "8650000000011", "Талх", 1500, 1)), 1500, "1500", false);
            var boxes = Modal.Run(() => Harness.Click(t, "BtOk_Click"));
            Assert.Contains(boxes, m => m.Contains("Е-Баримт гараагүй"));
            Assert.Equal(0L, Harness.Scalar("SELECT IsPaid FROM Sales"));
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM SalesSent"));

            using (var bills = new Bill_Data { MyTin = "37900846788", BAID = "2301", Bnot = true })
            {
                bills.Show();
                Assert.Equal(1, Harness.Field<DataGridView>(bills, "dgBills").Rows.Count);
                Assert.Equal("Талх", Harness.Field<DataGridView>(bills, "dgItems").Rows[0].Cells["ItemName"].Value);
                Assert.Single(Modal.Run(() => Harness.Click(bills, "BtBarimt_Click")));
                Assert.Equal(0L, Harness.Scalar("SELECT IsPaid FROM Sales"));
                using (new PosApi())
                    Harness.Click(bills, "BtBarimt_Click");
                Assert.Equal(1L, Harness.Scalar("SELECT IsPaid FROM Sales"));
                Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM SalesSent"));
            }
        }
    }
}
