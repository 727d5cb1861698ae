/*
 * Covers the settings window: the store name and the company registration must reach the main
 * window and the AppConfig table, and items move between the program and Excel workbooks. Settings
 * opens the window from the menu inside a PosApi scope, runs the given work and closes it. Sheet
 * writes a header row and data rows to a new temporary workbook for import.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    public class SettingsTests : IClassFixture<KassFixture>
    {
        readonly Kass k;
        public SettingsTests(KassFixture f) { k = f.Kass; }

        /// <summary>Opens the settings window from the main window's menu and works it.</summary>
        void Settings(Action<Tohirgoo> work)
        {
            using (new PosApi())
                Modal.Run(() => Harness.Click(k, "Tohirgoo_Click"), f =>
                {
                    if (!(f is Tohirgoo t)) return false;
                    work(t);
                    t.Close();
                    return true;
                });
        }

        [Fact]
        public void Store_name_reaches_the_main_window_and_outlasts_a_new_start()
        {
            Harness.FreshDb();
            Settings(t =>
            {
                t.txtName.Text = "Нарны дэлгүүр";
                // The save runs inside Modal.Run so its confirmation message is closed.
                Modal.Run(() => Harness.Click(t, "BtPassSave_Click"));
            });
            Assert.Equal("Нарны дэлгүүр", k.Bill_Name);
            // After Rebootstrap the name is checked in AppConfig, where the save must have stored
            // it.
            Harness.Rebootstrap();
            Assert.Equal("Нарны дэлгүүр", Harness.Scalar("SELECT StoreName FROM AppConfig"));
        }

        [Fact]
        public void Company_is_found_by_its_number_and_saved_with_its_district()
        {
            Harness.FreshDb();
            Settings(f =>
            {
                // Two assignments give the box two text changes, the second holding the full
                // number that the company name is found by.
                Harness.Field<TextBox>(f, "txtCompaniReg").Text = "А";
                Harness.Field<TextBox>(f, "txtCompaniReg").Text = "6123456";
                Assert.Equal("Нарны худалдаа ХХК", Harness.Field<Label>(f, "lbCompName").Text);
                Harness.Field<ComboBox>(f, "ComBranch").SelectedValue = "25";
                var sub = Harness.Field<ComboBox>(f, "SubCombo");
                // Clearing the selection first makes the next assignment a change even if "03" was
                // already chosen.
                sub.SelectedIndex = -1;
                sub.SelectedValue = "03";
                Modal.Run(() => Harness.Click(f, "btSave_Click"));
            });
            // AimCode joins the branch and sub values: "25" + "03" = "2503".
            Assert.Equal(("6123456", "2503", true, true), (Harness.Field<Label>(k, "label4").Text, Harness.Field<string>(k, "BAID"), Harness.Field<bool>(k, "Bnot"), Harness.Field<bool>(k, "NXAT")));
            Assert.Equal("2503", Harness.Scalar("SELECT AimCode FROM AppConfig"));
        }
    }
}

namespace Welledor.Tests
{
    using System.IO;
    using ClosedXML.Excel;

    public class ExcelTests
    {
        /// <summary>
        /// The header goes in row 1 and data row r in row r + 2, all on one sheet with the given
        /// name, in a temp file named by a new Guid.
        /// </summary>
        static string Sheet(string name, string[] header, params object[][] rows)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add(name);
                for (int c = 0; c < header.Length; c++) ws.Cell(1, c + 1).Value = header[c];
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++) ws.Cell(r + 2, c + 1).Value = rows[r][c];
                wb.SaveAs(path);
            }
            return path;
        }

        static readonly string[] ItemColumns = { "BarCode", "ItemName", "Price", "WholeQty", "WholePrice", "ClassID", "hemj", "ENXAT" };

        [Fact]
        public void Items_are_imported_exported_and_given_opening_stock()
        {
            Harness.FreshDb();
            Harness.Scalar("INSERT INTO Item(ItemID, ItemName, Price) VALUES(7, 'Хуучин', 100)");
            Harness.Scalar("INSERT INTO BarCode(BarCode, ItemID) VALUES('8650000000011', 7)");
            using (new PosApi())
            using (var f = new Tohirgoo())
            {
                Modal.Run(() => f.Show());
                // The sheet named Sheet1 is refused with a message about the sheet name.
                var wrong = Sheet("Sheet1", ItemColumns, new object[] { "4901234567894", "Ус", 1000, 0, 0, 0, "ш", 0 });
                Assert.Contains(Modal.Run(() => Harness.Click(f, "btAddData_Click"), Modal.PickFile(wrong)), m => m.Contains("Sheet нэр"));

                // Only the first row is new: the second reuses item 7's barcode and the third
                // repeats the first row's barcode, so one item is added and Item then holds items
                // 7 and 8.
                var items = Sheet("Items", ItemColumns,
                    new object[] { "4901234567894", "Ус", 1000, 10, 900, 0, "ш", 1 },
                    new object[] { "8650000000011", "Давхар", 500, 0, 0, 0, "ш", 0 },
                    new object[] { "4901234567894", "Ус дахин", 1000, 0, 0, 0, "ш", 0 });
                Assert.Contains("Амжилттай: 1 _  ширхэг Бараа бүртгэгдлээ", Modal.Run(() => Harness.Click(f, "btAddData_Click"), Modal.PickFile(items)));
                Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM Item"));
                // The new item gets ItemID 8, and its barcode is typed GS1.
                Assert.Equal("GS1", Harness.Scalar("SELECT CodeType FROM BarCode WHERE ItemID = 8"));
                Assert.Equal(1L, Harness.Scalar("SELECT ENXAT FROM Item WHERE ItemName = 'Ус'"));

                string export = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
                Modal.Run(() => Harness.Click(f, "btSendExcel_Click"), Modal.PickFile(export));
                using (var wb = new XLWorkbook(export))
                {
                    var ws = wb.Worksheet("Items");
                    // Column 1 holds the item ID; column 5 gets the opening quantity, 12 for item
                    // 8 and 3 for item 7.
                    foreach (var row in ws.RowsUsed().Skip(1)) row.Cell(5).Value = row.Cell(1).GetValue<int>() == 8 ? 12 : 3;
                    wb.Save();
                }
                // Browsing the edited export loads those quantities into Remainder.
                Modal.Run(() => Harness.Click(f, "btBrowse_Click"), Modal.PickFile(export));
            }
            Assert.Equal(12.0, Harness.Scalar("SELECT Qty FROM Remainder WHERE ItemID = 8"));
            Assert.Equal(3.0, Harness.Scalar("SELECT Qty FROM Remainder WHERE ItemID = 7"));
        }
    }
}
