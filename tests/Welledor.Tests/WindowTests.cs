using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Welledor.Tests
{
    public class WindowTests
    {
        static int Item(string name, int price, int wholeQty = 0, int wholePrice = 0)
        {
            Harness.Scalar("INSERT INTO Item(ItemName, Price, WholeQty, WholePrice) VALUES(@n, @p, @q, @w)",
                ("@n", name), ("@p", price), ("@q", wholeQty), ("@w", wholePrice));
            return Convert.ToInt32(Harness.Scalar("SELECT MAX(ItemID) FROM Item"));
        }

        [Fact]
        public void TooZas_refuses_a_zero_quantity()
        {
            Harness.FreshDb();
            int id = Item("Ус", 1500, 10, 1200);
            var zero = new TooZas();
            zero.txtID.Text = id.ToString(); zero.txtUne.Text = "1500"; zero.txtToo.Text = "0";
            Assert.Single(Modal.Run(() => Harness.Click(zero, "BtOk_Click")));
            Assert.NotEqual(DialogResult.OK, zero.DialogResult);
        }

        [Fact]
        public void MonKeyboard_types_at_the_caret_of_the_bound_box()
        {
            using (var host = new Form())
            using (var kb = new MonKeyboard())
            {
                var box = new TextBox { Text = "ая" };
                host.Controls.Add(box);
                host.Show();
                box.SelectionStart = 1;
                kb.Bind(box);
                kb.Show();
                var key = Harness.Field<FlowLayoutPanel>(kb, "panelKeys").Controls.Cast<Button>().First(b => b.Text == "ө");
                Harness.Call(kb, "Key_Click", key, EventArgs.Empty);
                Assert.Equal("аөя", box.Text);
            }
        }

        [Fact]
        public void Zeel_lists_debts_with_their_total_and_Help_lists_the_menu_keys()
        {
            Harness.FreshDb();
            Harness.Scalar("INSERT INTO Borrower(BorrowerName, Zereglel, Ognoo) VALUES('Бат', '1', '2026-12-01')");
            Harness.Scalar("INSERT INTO Loanfacts(BorrowerID, WorkDate, Total) VALUES(1, '2026-12-01', 5000), (1, '2026-12-02', 2500)");
            using (var z = new Zeel())
            {
                z.Show();
                Assert.Equal(1, Harness.Field<DataGridView>(z, "dgZeel").Rows.Count);
                Assert.Equal("Нийт зээл: 7,500 ₮", Harness.Field<Label>(z, "lbTotal").Text);
            }
            using (var h = new Help())
            {
                var keys = Harness.Field<ListView>(h, "listKeys").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                foreach (var k in new[] { "Insert", "F5", "F9", "F10", "F12", "F1", "Ctrl+E", "Ctrl+Shift+E", "Ctrl+B", "Ctrl+U" })
                    Assert.Contains(k, keys);
            }
        }

        [Fact]
        public void Burtgel_saves_the_phone_as_user_id_and_refuses_an_empty_one()
        {
            Registry.CurrentUser.DeleteSubKey("AdvanceUser", false);
            int raised = 0;
            var b = new Burtgel { Usercom = "M-1", DayStart = 30 };
            b.OnUserBurtgelEdit += () => raised++;
            Harness.Field<TextBox>(b, "txtName").Text = "Болд";
            Assert.Single(Modal.Run(() => Harness.Click(b, "BtSave_Click")));
            Assert.Null(Registry.CurrentUser.OpenSubKey("AdvanceUser")?.GetValue("ChekValue"));

            Harness.Field<TextBox>(b, "txtPhone").Text = "99112233";
            Harness.Click(b, "BtSave_Click");
            Assert.Equal("99112233", Registry.CurrentUser.OpenSubKey("AdvanceUser").GetValue("ChekValue"));
            Assert.Equal(1, raised);
            Registry.CurrentUser.DeleteSubKey("AdvanceUser", false);
        }

        static int Pages(object printer)
        {
            var doc = (PrintDocument)Harness.Call(printer, "CreateDocument");
            var pc = new PreviewPrintController();
            doc.PrintController = pc;
            doc.Print();
            return pc.GetPreviewPageInfo().Length;
        }

        static DataGridView Labels(int n)
        {
            var g = new DataGridView { AllowUserToAddRows = false };
            g.Columns.Add("BarCode1", "");
            g.Columns.Add("ItemName1", "");
            g.Columns.Add("Price_percent", "");
            for (int i = 0; i < n; i++) g.Rows.Add("86500000" + i.ToString("D5"), "Бараа " + i, 1000 + i);
            return g;
        }

        [Fact]
        public void Label_printers_lay_out_their_pages()
        {
            Assert.Equal(1, Pages(new LabelPrintDocument(Labels(51))));
            Assert.Equal(2, Pages(new LabelPrintDocument(Labels(52))));
            Assert.Equal(1, Pages(new BarcodeLabelPrinter("Ус", "8650000000014")));
        }
    }
}
