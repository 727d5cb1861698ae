/*
 * Exercises the sale screen of the main window: scanning, the quantity dialog with its wholesale
 * price, quick group buttons, row deletion, and payment and receipt issue with and without a
 * PosApi scope. Scan and Press feed the search box as a user would. Qty and Pay are modal handlers
 * that fill the quantity and payment windows, and Connected switches the program out of local mode
 * before a payment. The totals follow from unit prices of 1,100 and 2,000 for the two scanned
 * codes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    public class SaleTests : IClassFixture<KassFixture>
    {
        readonly Kass k;
        public SaleTests(KassFixture f) { k = f.Kass; }

        T F<T>(string name) => Harness.Field<T>(k, name);
        DataGridView Sale => F<DataGridView>("dataGridView1");

        void Shop()
        {
            Harness.Shop();
            Sale.Rows.Clear();
        }

        void Scan(string code)
        {
            F<TextBox>("TxtSearch").Text = code;
            Harness.Key(k, "TxtSearch_KeyPress", '\r');
        }

        [Fact]
        public void Scanning_adds_rows_raises_quantity_and_refuses_unknown_codes()
        {
            Shop();
            Scan("4901234567894");
            Scan("4901234567894");
            Scan("8650000000028");
            Assert.Equal(2, Sale.Rows.Count);
            Assert.Equal(2.0, Sale.Rows[0].Cells["Qty"].Value);
            Assert.Equal(2200.0, Sale.Rows[0].Cells["Amount"].Value);
            // The price includes 10% VAT: 2,200 − 2,200 / 1.1 = 200; rounding hides floating-point
            // noise.
            Assert.Equal(200.0, Math.Round((double)Sale.Rows[0].Cells["VAT"].Value, 6));
            // 1,100 × 2 + 2,000 = 4,200.
            Assert.Equal("4,200 ₮", F<Label>("txtSum").Text);
            Assert.Equal("2", F<Label>("RowCount").Text);

            Assert.Contains("Анхаар: Энэ код бүртгэлгүй байна", Modal.Run(() => Scan("123")));
            Assert.Equal(2, Sale.Rows.Count);
        }

        static Func<Form, bool> Qty(string q) => f =>
        {
            // Returns false for any other window so it is left to Modal.Run; otherwise it enters
            // the quantity and confirms.
            if (!(f is TooZas z)) return false;
            z.txtToo.Text = q;
            Harness.Click(z, "BtOk_Click");
            return true;
        };

        [Fact]
        public void F10_prints_the_current_slip_with_a_wholesale_row_to_the_default_printer()
        {
            Shop();
            Harness.Scalar("UPDATE Item SET Price = 1500, WholePrice = 1300 WHERE ItemID = 1");
            Scan("4901234567894");
            Modal.Run(() => Harness.Call(k, "TooZasah"), Qty("12"));
            // With a wholesale price of 1,300 set, twelve units are billed at it: 12 × 1,300 =
            // 15,600, and the price cell shows 1,300.
            Assert.Equal(("1,300", 15600.0), (Sale.Rows[0].Cells[3].Value, Sale.Rows[0].Cells["Amount"].Value));
            // Printing the slip raises no message and keeps the row.
            Assert.Empty(Modal.Run(() => Harness.Click(k, "БаримтХэвлэх_Click")));
            Assert.Equal(1, Sale.Rows.Count);
        }

        [Fact]
        public void Quick_group_buttons_add_their_items()
        {
            Shop();
            Harness.Call(k, "ListHylbar");
            F<ListBox>("ListBox1").SelectedIndex = 0;
            Harness.Call(k, "Hyl_Duud");
            var button = F<Panel>("PanHylbar").Controls.OfType<Button>().Single();
            Assert.StartsWith("Ус", button.Text);
            Harness.Call(k, "HylbarZar_Click", button, EventArgs.Empty);
            Assert.Equal("Ус", Sale.Rows.Cast<DataGridViewRow>().Single().Cells["Baraa"].Value);
        }

        [Fact]
        public void Quantity_dialog_gives_wholesale_price_and_delete_removes_a_row()
        {
            Shop();
            Scan("4901234567894");
            Scan("8650000000028");
            Sale.CurrentCell = Sale.Rows[0].Cells[1];
            Modal.Run(() => Harness.Call(k, "TooZasah"), Qty("3"));
            // Three units stay at the unit price, 3 × 1,100 = 3,300, with cell 10 reading 1.
            Assert.Equal(("1", 3300.0), (Sale.Rows[0].Cells[10].Value, Sale.Rows[0].Cells["Amount"].Value));

            Modal.Run(() => Harness.Call(k, "TooZasah"), Qty("10"));
            // Ten units switch cell 10 to 2 and bill at 900 each: 10 × 900 = 9,000, for a total of
            // 9,000 + 2,000 = 11,000.
            Assert.Equal(("2", 9000.0, "11,000 ₮"), (Sale.Rows[0].Cells[10].Value, Sale.Rows[0].Cells["Amount"].Value, F<Label>("txtSum").Text));
            Scan("4901234567894");   // one more at the row's price
            // 11 × 900 = 9,900.
            Assert.Equal((11.0, 9900.0), (Sale.Rows[0].Cells["Qty"].Value, Sale.Rows[0].Cells["Amount"].Value));

            Sale.CurrentCell = Sale.Rows[1].Cells[1];
            // Delete on the second row asks for confirmation; answering Yes leaves only the first
            // item.
            Modal.Run(() => Harness.Call(k, "DataGridView1_KeyUp", Sale, new KeyEventArgs(Keys.Delete)), Modal.Answer("Yes"));
            Assert.Equal("Ус", Sale.Rows.Cast<DataGridViewRow>().Single().Cells["Baraa"].Value);
        }

        static Func<Form, bool> Pay(string cash) => f =>
        {
            if (!(f is Tolbor t)) return false;
            Harness.Field<TextBox>(t, "txtBelen").Text = cash;
            // The OK click runs in its own Modal.Run so a message about too little cash is
            // absorbed; a dialog left open is then closed so the outer run can end.
            Modal.Run(() => Harness.Click(t, "BtOk_Click"));
            if (t.DialogResult != DialogResult.OK) t.Close();
            return true;
        };

        void Connected(bool posApi)
        {
            // Local is set to the opposite of posApi before the start-up routine reads it again.
            Welledor.Properties.Settings.Default.Local = !posApi;
            Harness.Call(k, "HandleRegistryFirstRunAndUser");
        }

        [Fact]
        public void F5_pays_stores_the_sale_and_issues_its_receipt()
        {
            Shop();
            Scan("4901234567894");
            Scan("8650000000028");
            // 3,000 is below the 3,100 total, so nothing is stored.
            Modal.Run(() => Harness.Click(k, "TolborF5ToolStripMenuItem_Click"), Pay("3000"));
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM Sales"));

            Connected(true);
            using (new PosApi())
                Modal.Run(() => Harness.Click(k, "TolborF5ToolStripMenuItem_Click"), Pay("5000"));
            // With PosApi present, 5,000 − 3,100 = 1,900 change; the sum label resets to 0 and the
            // grid empties.
            Assert.Equal(("1,900", "0", 0), (F<Label>("txthariu").Text, F<Label>("txtSum").Text, Sale.Rows.Count));
            Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM SalesItem"));
            // Each item's remaining stock drops by the one unit sold.
            Assert.Equal(19.0, Harness.Scalar("SELECT Qty FROM Remainder WHERE ItemID = 1"));
            Assert.Equal(4.0, Harness.Scalar("SELECT Qty FROM Remainder WHERE ItemID = 2"));
            Assert.Equal(1L, Harness.Scalar("SELECT IsPaid FROM Sales"));
        }

        /// <summary>A key press as the program receives it: WM_KEYDOWN through the focused scan box.</summary>
        void Press(Keys key)
        {
            var box = F<TextBox>("TxtSearch");
            // PreProcessMessage routes the message through the form's key handling rather than
            // straight to the box.
            var msg = Message.Create(box.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            box.PreProcessMessage(ref msg);
        }

        [Fact]
        public void Menu_keys_F5_and_F11_open_the_payment_and_settings_windows()
        {
            Shop();
            Scan("4901234567894");
            var opened = new System.Collections.Generic.List<Type>();
            using (new PosApi())
                foreach (var key in new[] { Keys.F5, Keys.F11 })
                    Modal.Run(() => Press(key), f => { opened.Add(f.GetType()); f.Close(); return true; });
            Assert.Equal(new[] { typeof(Tolbor), typeof(Tohirgoo) }, opened);
        }

        [Fact]
        public void Without_PosAPI_the_sale_stays_unpaid_and_F12_issues_it_later()
        {
            Shop();
            Scan("8650000000028");
            Connected(true);
            // No PosApi scope is open here, so the sale is stored unpaid and nothing is logged as
            // sent.
            Modal.Run(() => Harness.Click(k, "TolborF5ToolStripMenuItem_Click"), Pay("2000"));
            Assert.Equal(0L, Harness.Scalar("SELECT IsPaid FROM Sales"));
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM SalesSent"));

            Modal.Run(() => Harness.Click(k, "TolonPrint_Click"), f =>
            {
                if (!(f is Bill_Data bills)) return false;
                Assert.Equal(1, Harness.Field<DataGridView>(bills, "dgBills").Rows.Count);
                Assert.Equal("Талх", Harness.Field<DataGridView>(bills, "dgItems").Rows[0].Cells["ItemName"].Value);
                // Without PosApi the receipt attempt shows one message and the sale stays unpaid;
                // repeated inside a scope, it is paid and recorded in SalesSent.
                Assert.Single(Modal.Run(() => Harness.Click(bills, "BtBarimt_Click")));
                Assert.Equal(0L, Harness.Scalar("SELECT IsPaid FROM Sales"));
                using (new PosApi())
                    Harness.Click(bills, "BtBarimt_Click");
                bills.Close();
                return true;
            });
            Assert.Equal(1L, Harness.Scalar("SELECT IsPaid FROM Sales"));
            Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM SalesSent"));
        }
    }
}
