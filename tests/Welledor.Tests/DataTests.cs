using System.Windows.Forms;
using Welledor.Class.Data;
using Xunit;

namespace Welledor.Tests
{
    public class DataTests
    {
        [Fact]
        public void Bootstrap_creates_schema_and_keeps_data_on_a_second_start()
        {
            Harness.FreshDb();
            foreach (var name in new[] { "AppConfig", "Item", "BarCode", "Sales", "SalesItem", "Loanfacts", "Income",
                                         "Baraa", "BillQuery", "Grafik", "LoanQuery", "Statist", "Remainder" })
                Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM sqlite_master WHERE name=@n", ("@n", name)));
            Harness.Scalar("INSERT INTO Item(ItemName, Price) VALUES('Талх', 1500)");

            Harness.Rebootstrap();

            Assert.Equal("Талх", Harness.Scalar("SELECT ItemName FROM Item"));
            Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM Class WHERE ID=0"));
        }

        [Fact]
        public void ClassHylbar_adds_renames_classes_and_adds_quick_groups()
        {
            Harness.FreshDb();
            using (var f = new ClassHylbar())
            {
                f.Show();
                var list = Harness.Field<ListBox>(f, "listBox1");
                var txt = Harness.Field<TextBox>(f, "txtAdd");
                Assert.Empty(list.Items);               // row 0 is not listed

                txt.Text = "Хүнс";
                Harness.Click(f, "BtSave_Click");
                Assert.Equal(new object[] { "Хүнс" }, list.Items.Cast());

                list.SelectedIndex = 0;
                Harness.Click(f, "ListBox1_Click");
                txt.Text = "Ундаа";
                Harness.Click(f, "BtSave_Click");
                Assert.Equal(new object[] { "Ундаа" }, list.Items.Cast());
                Assert.Equal(2L, Harness.Scalar("SELECT COUNT(*) FROM Class"));
            }
            using (var f = new ClassHylbar { b = true })
            {
                f.Show();
                Harness.Field<TextBox>(f, "txtAdd").Text = "Сүү";
                Harness.Click(f, "BtSave_Click");
                Assert.Equal(new object[] { "Сүү" }, Harness.Field<ListBox>(f, "listBox1").Items.Cast());
                Assert.Equal("Сүү", Harness.Scalar("SELECT HylbarName FROM Hylbar WHERE ID=1"));
            }
        }
    }

    static class ListExt
    {
        public static object[] Cast(this ListBox.ObjectCollection items)
        {
            var a = new object[items.Count];
            items.CopyTo(a, 0);
            return a;
        }
    }
}
