/*
 * Exercises the item list tab on the Shop database. Name, class and barcode filters each narrow
 * DGItem to one row. A clicked row shows its stock, stock value and profit, and a double click
 * adds the item to the sale grid. The right-click menu opens the item form, the item's sales and
 * the income form. The stock report is saved as an Excel file through a file dialog that
 * Modal.PickFile answers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Welledor.Tests
{
    public class ItemTabTests : IClassFixture<KassFixture>
    {
        readonly Kass k;
        public ItemTabTests(KassFixture f) { k = f.Kass; }

        T F<T>(string name) => Harness.Field<T>(k, name);
        DataGridView Items => F<DataGridView>("DGItem");

        [Fact]
        public void Items_are_filtered_by_name_class_and_barcode_and_a_row_shows_stock_and_adds_to_the_sale()
        {
            Harness.Shop();
            // ClassTasag loads the Shop's class into FilterClass. The sale grid is emptied so the
            // double click below leaves exactly one row in it.
            Harness.Call(k, "ClassTasag");
            k.dataGridView1.Rows.Clear();

            F<TextBox>("txtFilter").Text = "Талх";
            Assert.Equal("Талх", Items.Rows.Cast<DataGridViewRow>().Single().Cells["ItemName"].Value);

            // Choosing the class replaces the name filter: Ус is the only item in class 1.
            F<ComboBox>("FilterClass").SelectedIndex = 0;
            Assert.Equal("Ус", Items.Rows.Cast<DataGridViewRow>().Single().Cells["ItemName"].Value);

            F<TextBox>("TxtBarCode").Text = "8650000000028";
            Harness.Key(k, "TxtBarCode_KeyPress", '\r');
            Assert.Equal("Талх", Items.Rows.Cast<DataGridViewRow>().Single().Cells["ItemName"].Value);
            F<TextBox>("TxtBarCode").Text = "999";
            // An unknown barcode opens exactly one message box.
            Assert.Single(Modal.Run(() => Harness.Key(k, "TxtBarCode_KeyPress", '\r')));

            F<TextBox>("TxtBarCode").Text = "4901234567894";
            Harness.Key(k, "TxtBarCode_KeyPress", '\r');
            Items.CurrentCell = Items.Rows[0].Cells[2];
            Harness.Click(k, "DGItem_Click");
            // For Ус: 20 in stock, a value of 20 × 800 = 16,000, and a profit of 20 × (1100 − 800)
            // = 6,000.
            Assert.Equal(("20", "16,000 ₮", "6,000 ₮"), (F<Label>("lbUld").Text, F<Label>("lbAvDun").Text, F<Label>("lbAshig").Text));

            Harness.Call(k, "DGItem_MouseDoubleClick", Items, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Equal("Ус", k.dataGridView1.Rows.Cast<DataGridViewRow>().Single().Cells["Baraa"].Value);
        }

        [Fact]
        public void The_right_click_menu_opens_the_item_form_its_sales_and_the_income_form()
        {
            Harness.Shop();
            Harness.Scalar("INSERT INTO Sales(SalesNo, WorkDate, Time, TotalAmounts, Cash) VALUES(1, date('now','localtime'), '10:00:00', 1100, 2000)");
            Harness.Scalar("INSERT INTO SalesItem(SalesID, ItemID, BarCode, ItemName, Qty, Price, PriceAmounts) VALUES(1, 1, '4901234567894', 'Ус', 1, 1100, 1100)");
            F<TextBox>("TxtBarCode").Text = "4901234567894";
            Harness.Key(k, "TxtBarCode_KeyPress", '\r');
            // Builds the event the context menu raises; ItemEdit is given only the clicked item's
            // Name to tell the entries apart.
            void Menu(string item) =>
                Harness.Call(k, "ItemEdit", null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem { Name = item }));

            Menu("Edit");
            Assert.Equal(("1", "1100"), (F<Label>("txtID").Text, F<TextBox>("txtPrice").Text));
            Menu("Filter");
            Assert.Equal(1, F<DataGridView>("DGVTItems").Rows.Count);
            F<RadioButton>("rbOutcome").Checked = true;
            Menu("Income");
            Assert.Equal(("1", "Ус", "1100"), (F<Label>("OID").Text, F<TextBox>("OName").Text, F<TextBox>("txtOUne").Text));
            F<RadioButton>("RbIncome").Checked = true;
            // Switching to income replaces the sale price 1100 with the item's cost, 800.
            Assert.Equal("800", F<TextBox>("txtOUne").Text);   // the item's cost
        }

        [Fact]
        public void Stock_report_is_written_to_an_Excel_file()
        {
            Harness.Shop();
            Harness.Scalar("INSERT INTO BarCode(BarCode, ItemID) VALUES('12345670', 1)");   // Ус has two codes
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            Modal.Run(() => Harness.Click(k, "BtSendExcel_Click"), Modal.PickFile(path));
            using (var wb = new XLWorkbook(path))
            {
                var ws = wb.Worksheet("Items");
                Assert.Equal("Ус", ws.Cell(2, 3).GetString());
                Assert.Equal(20, ws.Cell(2, 5).GetValue<int>());
                // A second barcode for Ус is added before the report. Cell (2,7) must equal price
                // times stock summed over both items: 22,000 + 10,000 = 32,000.
                Assert.Equal(1100 * 20 + 2000 * 5, ws.Cell(2, 7).GetValue<int>());
            }
        }
    }
}
