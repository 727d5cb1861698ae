using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welledor.Tests
{
    public class LabelTests : IClassFixture<KassFixture>
    {
        readonly Kass k;
        public LabelTests(KassFixture f) { k = f.Kass; }

        T F<T>(string name) => Harness.Field<T>(k, name);

        void Collect(string code)
        {
            F<TextBox>("txtShSearch").Text = code;
            Harness.Key(k, "TxtShSearch_KeyPress", '\r');
        }

        /// <summary>Runs BtPrint_Click with one printer chosen; gives the preview's page count.</summary>
        int Print(string radio)
        {
            F<RadioButton>(radio).Checked = true;
            int pages = -1;
            Modal.Run(() => Harness.Click(k, "BtPrint_Click"), f =>
            {
                if (!(f is PrintPreviewDialog p)) return false;
                var controller = new System.Drawing.Printing.PreviewPrintController();
                p.Document.PrintController = controller;
                p.Document.Print();
                pages = controller.GetPreviewPageInfo().Length;
                p.Close();
                return true;
            });
            return pages;
        }

        [Fact]
        public void Labels_are_collected_reopened_printed_and_cleared()
        {
            Harness.Shop();
            var grid = k.dataGridView5;
            grid.Rows.Clear();
            Collect("4901234567894");
            Collect("8650000000028");
            Assert.Equal(new object[] { "Ус", "Талх" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ItemName1"].Value).ToArray());
            Assert.Single(Modal.Run(() => Collect("123")));

            Harness.Click(k, "BtOpen_Click");
            Assert.Equal(0, grid.Rows.Count);
            Harness.Click(k, "BtOpen_Click");
            Assert.Equal(2, grid.Rows.Count);

            Assert.Equal(1, Print("rbBig"));
            Assert.Equal(1, Print("rbSmall"));
            grid.CurrentCell = grid.Rows[1].Cells[1];
            Assert.Equal(1, Print("lbBar"));

            Harness.Click(k, "BtDel_Click");
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM Item WHERE Shoshigo = 1"));
            Assert.Equal(0, grid.Rows.Count);
        }
    }
}
