/*
 * Drives the label tab of the main window. Barcodes typed into its search box collect rows, and
 * the open button toggles between an empty grid and the saved list. Each of three label layouts is
 * printed through the preview window, and delete clears both the grid and the table. Print nests
 * two modal handlers, one for the preview and one for the print dialog, and reads the target
 * printer from the document's EndPrint event.
 */
using System;
using System.Drawing.Printing;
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

        /// <summary>
        /// Runs BtPrint_Click with one printer chosen and presses the preview's own print button (the
        /// first of Mono's ToolBar), then OK in the print dialog; gives the printer the pages went to.
        /// </summary>
        string Print(string radio)
        {
            F<RadioButton>(radio).Checked = true;
            string printer = null;
            Modal.Run(() => Harness.Click(k, "BtPrint_Click"), f =>
            {
                if (!(f is PrintPreviewDialog p)) return false;
                // EndPrint also fires after the preview renders its pages; the IsPreview check
                // keeps only the real print, so the recorded printer is where the pages went.
                p.Document.EndPrint += (s, e) => { if (!p.Document.PrintController.IsPreview) printer = p.Document.PrinterSettings.PrinterName; };
                var bar = p.Controls.OfType<ToolBar>().Single();
                Modal.Run(() => Harness.Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons[0])), d =>
                {
                    var ok = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                    ok?.PerformClick();
                    // False tells Modal.Run that this window was not the print dialog.
                    return ok != null;
                });
                p.Close();
                return true;
            });
            return printer;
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
            // An unknown code adds no row and shows exactly one message.
            Assert.Single(Modal.Run(() => Collect("123")));

            // The first click empties the grid and the second reloads the two collected labels, so
            // the collection outlived the clear.
            Harness.Click(k, "BtOpen_Click");
            Assert.Equal(0, grid.Rows.Count);
            Harness.Click(k, "BtOpen_Click");
            Assert.Equal(2, grid.Rows.Count);

            string printer = new PrinterSettings().PrinterName;   // the default printer
            Assert.Equal(printer, Print("rbBig"));
            Assert.Equal(printer, Print("rbSmall"));
            grid.CurrentCell = grid.Rows[1].Cells[1];
            Assert.Equal(printer, Print("lbBar"));

            Harness.Click(k, "BtDel_Click");
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM Item WHERE Shoshigo = 1"));
            Assert.Equal(0, grid.Rows.Count);
        }
    }
}
